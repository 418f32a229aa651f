/*
 * Sets up the app: loads its XAML, registers the photo store and the share service with
 * DependencyService, then shows the Shell.
 */
using com.cydavia.handbags_designs.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]
namespace com.cydavia.handbags_designs
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            DependencyService.Register<PhotoDataStore>();
            DependencyService.Register<IShare, ShareService>();
            MainPage = new AppShell();
        }
    }
}

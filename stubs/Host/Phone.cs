// Stand-in for what Forms.Init, LoadApplication and the renderers do on a phone, and no more.
using com.cydavia.handbags_designs;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public static class Phone
    {
        public static App Load()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.Register<IDeserializer, PropertiesFile>();

            var app = new App();
            var shell = (Shell)app.MainPage;
            shell.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Shell.CurrentState))
                    ShowCurrentContent(shell);
            };
            ShowCurrentContent(shell);
            ((IPageController)shell).SendAppearing();
            return app;
        }

        // Shell creates the pages it pushes, but a top-level ShellContent's page only when a
        // renderer shows it.
        static void ShowCurrentContent(Shell shell)
        {
            ((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
        }
    }
}

/*
 * The list page for both gallery and favorites; it keeps one ItemsViewModel and has it reload the
 * photos each time the page appears.
 */
using com.cydavia.handbags_designs.ViewModels;
using Xamarin.Forms;

namespace com.cydavia.handbags_designs.Views
{
    public partial class ItemsPage : ContentPage
    {
        readonly ItemsViewModel _viewModel;

        public ItemsPage()
        {
            InitializeComponent();
            BindingContext = _viewModel = new ItemsViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _viewModel.OnAppearing();
        }
    }
}

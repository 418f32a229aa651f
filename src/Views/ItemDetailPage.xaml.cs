/*
 * The photo detail page; each instance gets a new ItemDetailViewModel as its binding context.
 */
using com.cydavia.handbags_designs.ViewModels;
using Xamarin.Forms;

namespace com.cydavia.handbags_designs.Views
{
    public partial class ItemDetailPage : ContentPage
    {
        public ItemDetailPage()
        {
            InitializeComponent();
            BindingContext = new ItemDetailViewModel();
        }
    }
}

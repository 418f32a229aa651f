/*
 * A page that only loads its XAML.
 */
using Xamarin.Forms;

namespace com.cydavia.handbags_designs.Views
{
    public partial class NewItemPage : ContentPage
    {
        public NewItemPage()
        {
            InitializeComponent();
        }
    }
}

/*
 * A page whose login button goes to the MainPage route as an absolute Shell location, which
 * replaces the current navigation stack.
 */
using System;
using Xamarin.Forms;

namespace com.cydavia.handbags_designs.Views
{
    public partial class LoginPage : ContentPage
    {
        public LoginPage()
        {
            InitializeComponent();
        }

        async void OnLoginClicked(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync($"//{nameof(MainPage)}");
        }
    }
}

/*
 * Shell that sets the app's name, registers two page routes, hides the tab bar, and handles menu
 * taps that return to the login page or open the privacy policy link.
 */
using com.cydavia.handbags_designs.Helpers;
using com.cydavia.handbags_designs.Views;
using System;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace com.cydavia.handbags_designs
{
    public partial class AppShell : Xamarin.Forms.Shell
    {
        public string AppName { get; set; }

        public AppShell()
        {
            this.InitializeComponent();
            AppName = "Girls Handbags";

            // Registering these routes lets pages outside the shell's visual hierarchy be opened
            // by name through GoToAsync.
            Routing.RegisterRoute(nameof(ItemDetailPage), typeof(ItemDetailPage));
            Routing.RegisterRoute(nameof(NewItemPage), typeof(NewItemPage));

            Shell.SetTabBarIsVisible(this, false);

        }

        async void OnMenuItemClicked(object sender, EventArgs e)
        {
            // The leading double slash makes this an absolute route, so it replaces the current
            // navigation stack instead of pushing onto it.
            await Current.GoToAsync("//LoginPage");
        }

        async void OnPrivacyPolicyClicked(object sender, EventArgs e)
        {
            await Launcher.OpenAsync(new Uri(AppConstants.PrivacyPolicyUrl));
        }
    }
}

/*
 * Opens the app's store page through the launcher; callers cannot await it.
 */
using System;
using Xamarin.Essentials;

namespace com.cydavia.handbags_designs.Helpers
{
    public class AppRating
    {
        public async void RateApp()
        {
            await Launcher.OpenAsync(new Uri(AppConstants.AppStoreUrl));
        }
    }
}

/*
 * Serves as the home screen: it binds to itself and turns a tapped option string into navigation
 * to the gallery, favorites, a slide show or an external link. Before navigating it writes gallery
 * mode and slide show flags into Application.Current.Properties. The constructor runs the launch
 * counting and rating prompt once per page construction. OnAppearing pops Shell navigation to its
 * root and then trims the remaining navigation stack.
 */
using System;
using System.Windows.Input;
using Acr.UserDialogs;
using com.cydavia.handbags_designs.Enums;
using com.cydavia.handbags_designs.Helpers;
using com.cydavia.handbags_designs.Services;
using com.cydavia.handbags_designs.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace com.cydavia.handbags_designs.Views
{
    public partial class MainPage : ContentPage
    {
        private readonly AppRating appRating = new AppRating();

        public ICommand UserSelectionCommand { get; private set; }
        public string WelcomeMessage { get; } = AppConstants.WelcomeMessage;

        public MainPage()
        {
            InitializeComponent();
            UserSelectionCommand = new Command(OnUserSelection_Tapped);
            // The page is its own binding context, so the XAML binds directly to
            // UserSelectionCommand and WelcomeMessage.
            BindingContext = this;
            Shell.SetTabBarIsVisible(this, false);

            CheckForRating();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await Shell.Current.Navigation.PopToRootAsync();

            var pages = Navigation.NavigationStack;
            // The bound stops before the last entry, so the top of the stack is never removed.
            for (int i = 0; i < pages.Count - 1; i++)
            {
                Navigation.RemovePage(pages[i]);
            }
        }

        private async void OnUserSelection_Tapped(object obj)
        {
            try
            {
                // The command parameter is cast to a string, so a non-string parameter throws, and
                // the catch block turns that into a toast and a log entry.
                UserSelectionOptionEnum userSelection = HelperMethods.ParseEnum<UserSelectionOptionEnum>((string)obj);

                switch (userSelection)
                {
                    case UserSelectionOptionEnum.Gallery:
                        // The mode is stored before navigating, so it is already set when
                        // ItemsPage loads.
                        Application.Current.Properties[AppConstants.GalleryMode] = GalleryModeEnum.Normal.ToString();
                        // The absolute "//" route switches to the ItemsPage route rather than
                        // pushing onto the current stack.
                        await Shell.Current.GoToAsync("//" + nameof(ItemsPage));
                        break;
                    case UserSelectionOptionEnum.Favorites:
                        Application.Current.Properties[AppConstants.GalleryMode] = GalleryModeEnum.Favorite.ToString();
                        await Shell.Current.GoToAsync("//" + nameof(ItemsPage));
                        break;
                    case UserSelectionOptionEnum.SlideShow:
                        // Both flags are stored before navigation, so they are in place before the
                        // detail page is created.
                        Application.Current.Properties[AppConstants.SlideShowToggle] = true;
                        Application.Current.Properties[AppConstants.GalleryMode] = GalleryModeEnum.Normal.ToString();
                        // The relative route pushes the detail page, at the first photo, onto the
                        // stack.
                        await Shell.Current.GoToAsync($"{nameof(ItemDetailPage)}?ItemId=0");
                        break;
                    case UserSelectionOptionEnum.OurApps:
                        await Launcher.OpenAsync(new Uri(AppConstants.OurWorkUrl));
                        break;
                }
            }
            catch (Exception ex)
            {
                HelperMethods.Toast("Oops. Something went wrong..");
                HelperMethods.WriteLog(ex.Message);
            }
        }

        private async void CheckForRating()
        {
            // On a first launch neither key exists, so the count is seeded at 1 and the rating
            // flag at false, with no prompt.
            if (!Application.Current.Properties.ContainsKey(AppConstants.AppUseCount)
                && !Application.Current.Properties.ContainsKey(AppConstants.RatingGiven))
            {
                Application.Current.Properties[AppConstants.AppUseCount] = 1;
                Application.Current.Properties[AppConstants.RatingGiven] = false;
            }
            else
            {
                int appUseCount = Convert.ToInt32(Application.Current.Properties[AppConstants.AppUseCount]);

                appUseCount++;

                // For example, if CheckForRatingAfterAttempts were 5, the prompt would show on the
                // 5th, 10th, 15th launch and so on. A launch count of 2 or less never prompts.
                if ((appUseCount % AppConstants.CheckForRatingAfterAttempts) == 0
                    && !Convert.ToBoolean(Application.Current.Properties[AppConstants.RatingGiven])
                    && appUseCount > 2)
                {
                    var isUserLoved = await UserDialogs.Instance.ConfirmAsync(
                        new ConfirmConfig {
                            Message = "Thanks for using our application. Would you mind rate us 5 stars?",
                            OkText = "Yes sure",
                            CancelText = "Later",
                            Title = "RATE US"
                        });

                    // Only "Yes sure" sets RatingGiven. After "Later", the prompt comes back at
                    // the next multiple of the interval.
                    if (isUserLoved)
                    {
                        appRating.RateApp();

                        Application.Current.Properties[AppConstants.RatingGiven] = true;
                    }
                    else
                    {
                        HelperMethods.Toast("Ok. Thank you.");
                    }
                }

                // The incremented count is saved whether or not the prompt was shown, and only
                // after any dialog has been closed.
                Application.Current.Properties[AppConstants.AppUseCount] = appUseCount;
            }
        }
    }
}

/*
 * Shared values for the app: the keys for its state in Application.Current.Properties, the texts
 * users see, two timings and the outside links.
 */
namespace com.cydavia.handbags_designs.Helpers
{
    public static class AppConstants
    {
        // Keys in Application.Current.Properties
        public const string FavoriteImages = "FavoriteImages";
        /// <summary>
        /// Compared only as the string "Favorite"; any other value, or no value, shows the full
        /// gallery.
        /// </summary>
        public const string GalleryMode = "GalleryMode";
        public const string SlideShowToggle = "SlideShowToggle";
        public const string AppUseCount = "AppUseCount";
        public const string RatingGiven = "RatingGiven";

        public const string GalleryTitle = "Gallery";
        public const string WelcomeMessage = "Welcome to Girls Handbags";
        public const string AddFavorite = "Add to favorites";
        public const string RemoveFavorite = "Remove from favorites";
        public const string FavoritePreferenceSuccess = "Favorites updated";
        public const string GenericError = "Something went wrong. Please try again.";

        /// <summary>
        /// In the rating test the prompt comes at start 5 and again at start 10, until the user
        /// accepts.
        /// </summary>
        public const int CheckForRatingAfterAttempts = 5;
        /// <summary>
        /// Seconds between slides; the tests wait this long plus two seconds for each step.
        /// </summary>
        public const int SlideShowTimeInSeconds = 3;

        // Placeholders: the publisher's own addresses are not part of this repository.
        public const string AppStoreUrl = "https://example.com/store/handbags-designs";
        public const string OurWorkUrl = "https://example.com/our-apps";
        public const string PrivacyPolicyUrl = "https://example.com/privacy-policy";
    }
}

/*
 * Backs a photo detail page. The navigation query sets ItemId, whose setter loads the matching
 * ImageInfo from DataStore into Photo. Turning SlideShowActive on starts a device timer that steps
 * the numeric id through PhotosList, wrapping to zero, and reloads Photo on each tick until the
 * flag is cleared. The slideshow toggle setting and the favorite ids live in
 * Application.Current.Properties: the constructor reads the toggle setting, and the favorite
 * command rewrites the favorite ids.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using com.cydavia.handbags_designs.Helpers;
using com.cydavia.handbags_designs.Models;
using com.cydavia.handbags_designs.Services;
using Xamarin.Forms;

namespace com.cydavia.handbags_designs.ViewModels
{
    /// <summary>
    /// Shell navigation copies the ItemId query parameter into the ItemId property of the same
    /// name.
    /// </summary>
    [QueryProperty(nameof(ItemId), nameof(ItemId))]
    public class ItemDetailViewModel : BaseViewModel
    {
        string itemId;
        ImageInfo _selectedPhoto;
        private bool _slideShowActivated;
        /// <summary>
        /// True while a started timer has not yet returned false, so that a second timer is not
        /// started.
        /// </summary>
        private bool _slideShowTimerRunning;
        private string _slideShowMode;
        private bool _shouldSlideShowToggleButtonVisible;

        public ObservableCollection<ImageInfo> PhotosList { get; set; }
        public Command ShareCommand { get; }
        public Command FavoriteCommand { get; }

        public string ItemId
        {
            get => itemId;
            set
            {
                itemId = value;
                // This call is not awaited, so the setter returns before Photo changes, and load
                // failures surface only through LoadItemId's logging and toast.
                LoadItemId(value);
            }
        }

        public ImageInfo Photo
        {
            get => _selectedPhoto;
            set => SetProperty(ref _selectedPhoto, value);
        }

        public string SlideshowMode
        {
            get => _slideShowMode;
            set => SetProperty(ref _slideShowMode, value);
        }

        public bool ShouldSlideShowToggleButtonVisible
        {
            get => _shouldSlideShowToggleButtonVisible;
            set => SetProperty(ref _shouldSlideShowToggleButtonVisible, value);
        }

        public bool SlideShowActive
        {
            get => _slideShowActivated;
            set
            {
                SetProperty(ref _slideShowActivated, value);
                // This runs after SetProperty so that the mode label reflects the new flag value.
                SetSlideShowMode();
                // One timer at a time: it stops by returning false once the flag is off, so turning
                // the show off and on within one interval, or on again, keeps the running timer.
                if (!_slideShowActivated || _slideShowTimerRunning)
                    return;
                _slideShowTimerRunning = true;
                Device.StartTimer(TimeSpan.FromSeconds(AppConstants.SlideShowTimeInSeconds), () =>
                {
                    if (_slideShowActivated)
                    {
                        // Ids are treated as positions 0 to Count-1 in PhotosList. For example,
                        // with 5 photos, id "4" becomes 5, which is not below Count, so the show
                        // wraps to "0".
                        var photoId = Convert.ToInt32(ItemId);
                        photoId++;
                        HelperMethods.WriteLog(photoId.ToString());
                        if (photoId >= PhotosList.Count)
                        {
                            // The code writes the backing field rather than ItemId so that the
                            // setter does not trigger a load; the explicit LoadItemId call below
                            // does the single load.
                            itemId = "0";
                        }
                        else
                        {
                            itemId = photoId.ToString();
                        }

                        LoadItemId(itemId);
                    }

                    // Returning false ends the timer, and clearing the running flag at the same
                    // moment lets a later activation start a fresh timer.
                    _slideShowTimerRunning = _slideShowActivated;
                    return _slideShowTimerRunning;
                });
            }
        }

        /// <summary>
        /// Because this method is async void, callers cannot await it; Photo is assigned only when
        /// the lookup completes.
        /// </summary>
        public async void LoadItemId(string itemId)
        {
            try
            {
                Photo = await DataStore.GetItemAsync(itemId);
            }
            catch (Exception e)
            {
                HelperMethods.WriteException(e, "LoadItemId");
                HelperMethods.Toast(AppConstants.GenericError);
            }
        }

        public ItemDetailViewModel()
        {
            try
            {
                Title = AppConstants.GalleryTitle;
                PhotosList = DataStore.GetItems(false);
                // The stored value is converted to bool through its string form, and a missing key
                // leaves the toggle button hidden.
                ShouldSlideShowToggleButtonVisible = Application.Current.Properties.ContainsKey(AppConstants.SlideShowToggle) ? Convert.ToBoolean(Application.Current.Properties[AppConstants.SlideShowToggle].ToString()) : false;
                SetSlideShowMode();
                ShareCommand = new Command(OnShareItemCommand);
                FavoriteCommand = new Command(OnFavoriteItemCommand);
            }
            catch (Exception e)
            {
                HelperMethods.WriteException(e, "ItemDetailViewModel.ctor()");
                HelperMethods.Toast(AppConstants.GenericError);
            }
        }

        async void OnShareItemCommand(object obj)
        {
            await DependencyService.Get<IShare>().ShareApp();
        }

        /// <summary>
        /// Toggles the photo's id in the favorites list. Adding the id sets FavoriteText to the
        /// remove label, and removing it sets the add label. When no list is stored yet, a new one
        /// is started with this id.
        /// </summary>
        async void OnFavoriteItemCommand(object selectedImage)
        {
            var photo = (ImageInfo)selectedImage;
            var photoId = Convert.ToInt32(photo.Id);
            var favoriteImages = new List<int>();
            if (Application.Current.Properties.ContainsKey(AppConstants.FavoriteImages))
            {
                favoriteImages = (List<int>)Application.Current.Properties[AppConstants.FavoriteImages];
                if (!favoriteImages.Contains(photoId))
                {
                    favoriteImages.Add(photoId);
                    photo.FavoriteText = AppConstants.RemoveFavorite;
                }
                else
                {
                    favoriteImages.Remove(photoId);
                    photo.FavoriteText = AppConstants.AddFavorite;
                }
            }
            else
            {
                favoriteImages.Add(photoId);
                photo.FavoriteText = AppConstants.RemoveFavorite;
            }

            // Storing the list under the key is what saves a newly created list. The same success
            // toast shows whether the id was added or removed.
            Application.Current.Properties[AppConstants.FavoriteImages] = favoriteImages;
            HelperMethods.Toast(AppConstants.FavoritePreferenceSuccess);
        }

        private void SetSlideShowMode()
        {
            // The label text follows the current flag, so it is refreshed both at construction and
            // after each toggle.
            SlideshowMode = SlideShowActive ? " (ON) " : " (OFF) ";
        }
    }
}

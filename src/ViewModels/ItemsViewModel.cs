/*
 * Backs the list page, which shows either every photo or only the favorites. Each time the page
 * appears, it reads the gallery mode from Application Properties and replaces Items with a new
 * list from the store. Tapping a photo navigates by Shell route to the detail page and passes the
 * photo's Id as the ItemId query.
 */
using System;
using System.Collections.ObjectModel;
using com.cydavia.handbags_designs.Enums;
using com.cydavia.handbags_designs.Helpers;
using com.cydavia.handbags_designs.Models;
using com.cydavia.handbags_designs.Views;
using Xamarin.Forms;

namespace com.cydavia.handbags_designs.ViewModels
{
    public class ItemsViewModel : BaseViewModel
    {
        ObservableCollection<ImageInfo> items;

        public ObservableCollection<ImageInfo> Items
        {
            get => items;
            set => SetProperty(ref items, value);
        }

        public Command<ImageInfo> ItemTapped { get; }

        public ItemsViewModel()
        {
            Title = AppConstants.GalleryTitle;
            ItemTapped = new Command<ImageInfo>(OnItemSelected);
        }

        /// <summary>
        /// The page is created once for both Gallery and Favorites, so the mode is read each
        /// time it appears.
        /// </summary>
        public void OnAppearing()
        {
            Application.Current.Properties.TryGetValue(AppConstants.GalleryMode, out var galleryMode);
            // string.Equals(object) is true only for the stored string "Favorite"; a missing key
            // leaves galleryMode null, which shows the full gallery.
            Items = DataStore.GetItems(GalleryModeEnum.Favorite.ToString().Equals(galleryMode));
        }

        async void OnItemSelected(ImageInfo item)
        {
            try
            {
                // For example, photo 2 goes to ItemDetailPage?ItemId=2; a failure is logged and
                // shown as a toast instead of escaping this async void method.
                await Shell.Current.GoToAsync($"{nameof(ItemDetailPage)}?{nameof(ItemDetailViewModel.ItemId)}={item.Id}");
            }
            catch (Exception e)
            {
                HelperMethods.WriteException(e, "OnItemSelected");
                HelperMethods.Toast(AppConstants.GenericError);
            }
        }
    }
}

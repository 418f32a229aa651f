/*
 * Runs the photo features as a user would: listing the gallery, opening a photo, marking and
 * unmarking favorites, sharing, and the slide show. Each test starts on empty Properties and
 * reaches a list through Gallery. Gallery returns to Home before tapping an option, so ItemsPage
 * appears again and reloads its photos in the mode that was chosen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using com.cydavia.handbags_designs.Helpers;
using com.cydavia.handbags_designs.ViewModels;
using com.cydavia.handbags_designs.Views;
using Xamarin.Forms;
using Xunit;

namespace Tests
{
    public class GalleryTests : AppTest
    {
        // Back from a photo page, then Home from the flyout, then the option.
        async Task<ItemsViewModel> Gallery(string option)
        {
            // Leaves the detail page first, so the next jump starts from the list.
            if (Shell.CurrentPage is ItemDetailPage)
                await Shell.GoToAsync("..");
            await Shell.GoToAsync("//MainPage");
            return (ItemsViewModel)(await Tap<ItemsPage>(option)).BindingContext;
        }

        [Fact]
        public async Task GalleryListsEveryPhoto()
        {
            Start();
            var gallery = await Gallery("Gallery");

            // Five embedded photos, in sorted-name order.
            Assert.Equal(new[] { "0", "1", "2", "3", "4" }, gallery.Items.Select(photo => photo.Id));
        }

        [Fact]
        public async Task OpeningAPhotoFromTheGalleryShowsIt()
        {
            Start();
            var photoPage = await OpenPhoto(await Gallery("Gallery"), 2);

            Assert.Equal("2", photoPage.Photo.Id);
            // A photo that is not yet marked offers to add it.
            Assert.Equal(AppConstants.AddFavorite, photoPage.Photo.FavoriteText);
        }

        [Fact]
        public async Task FavoritesListOnlyThePhotosMarkedOnThePhotoPage()
        {
            Start();
            // Empty because Start used a new data folder.
            Assert.Empty((await Gallery("Favorites")).Items);

            var photoPage = await OpenPhoto(await Gallery("Gallery"), 3);
            // Marks photo 3; the same command is used below to unmark it.
            photoPage.FavoriteCommand.Execute(photoPage.Photo);
            Assert.Equal(AppConstants.RemoveFavorite, photoPage.Photo.FavoriteText);

            var favorites = await Gallery("Favorites");
            Assert.Equal(new[] { "3" }, favorites.Items.Select(photo => photo.Id));
            // The favorites list builds its text from the same stored Ids, so it offers removal.
            Assert.Equal(AppConstants.RemoveFavorite, favorites.Items[0].FavoriteText);

            photoPage = await OpenPhoto(favorites, 0);
            photoPage.FavoriteCommand.Execute(photoPage.Photo);
            Assert.Equal(AppConstants.AddFavorite, photoPage.Photo.FavoriteText);
            // One success message for each change: the mark and the unmark.
            Assert.Equal(2, ShownCount(AppConstants.FavoritePreferenceSuccess));
            // Once the last photo is removed, the key still holds a list, empty rather than gone.
            Assert.Empty((List<int>)App.Properties[AppConstants.FavoriteImages]);
            Assert.Empty((await Gallery("Favorites")).Items);
        }

        [Fact]
        public async Task ShareHandsTheAppLinkToTheShareSheet()
        {
            Start();
            var photoPage = await OpenPhoto(await Gallery("Gallery"), 0);

            photoPage.ShareCommand.Execute(null);

            // Waits for the share line, since the command may finish after Execute returns.
            await Until(() => ShownCount("[share]") == 1);
            Assert.Equal(1, ShownCount(AppConstants.AppStoreUrl));
        }

        [Fact]
        public async Task SlideShowMovesOnEachIntervalAndWrapsToTheFirstPhoto()
        {
            Start();
            // SlideShow opens the detail page directly, starting at photo 0 with the switch off.
            var slideShow = (ItemDetailViewModel)(await Tap<ItemDetailPage>("SlideShow")).BindingContext;
            await Until(() => slideShow.Photo?.Id == "0");
            Assert.True(slideShow.ShouldSlideShowToggleButtonVisible);
            Assert.Equal(" (OFF) ", slideShow.SlideshowMode);

            // Starts from the last photo, so the first step shows the wrap back to 0.
            slideShow.ItemId = "4";
            var slideShowSwitch = Shell.CurrentPage.FindByName<Switch>("SlideShowSwitch");
            slideShowSwitch.IsToggled = true;
            Assert.Equal(" (ON) ", slideShow.SlideshowMode);
            // A step can take up to one interval; the extra two seconds cover timer and polling
            // delays.
            await Until(() => slideShow.Photo.Id == "0", AppConstants.SlideShowTimeInSeconds + 2);
            await Until(() => slideShow.Photo.Id == "1", AppConstants.SlideShowTimeInSeconds + 2);

            // Off and on again within one interval, and on again from code: still one step each interval.
            slideShowSwitch.IsToggled = false;
            slideShowSwitch.IsToggled = true;
            slideShow.SlideShowActive = true;
            await Until(() => slideShow.Photo.Id == "2", AppConstants.SlideShowTimeInSeconds + 2);
            // One more second without a step shows that no second timer fired right after the
            // first.
            await Task.Delay(1000);
            Assert.Equal("2", slideShow.Photo.Id);
            // Turned off so no timer keeps changing photos after the test ends.
            slideShow.SlideShowActive = false;
        }
    }
}

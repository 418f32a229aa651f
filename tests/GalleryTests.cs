using System.Linq;
using System.Threading.Tasks;
using com.cydavia.handbags_designs.Helpers;
using com.cydavia.handbags_designs.ViewModels;
using com.cydavia.handbags_designs.Views;
using Xunit;

namespace Tests
{
    public class GalleryTests : AppTest
    {
        const int ShippedPhotos = 5;

        [Fact]
        public async Task GalleryListsEveryPhoto()
        {
            Start();
            var gallery = await Tap<ItemsPage>("Gallery");

            var photos = ((ItemsViewModel)gallery.BindingContext).Items;
            Assert.Equal(new[] { "0", "1", "2", "3", "4" }, photos.Select(photo => photo.Id));
        }

        [Fact]
        public async Task OpeningAPhotoFromTheGalleryShowsIt()
        {
            Start();
            var gallery = (ItemsViewModel)(await Tap<ItemsPage>("Gallery")).BindingContext;

            gallery.ItemTapped.Execute(gallery.Items[2]);

            await Until(() => Shell.CurrentPage is ItemDetailPage);
            var detail = (ItemDetailViewModel)Shell.CurrentPage.BindingContext;
            await Until(() => detail.Photo != null);
            Assert.Equal("2", detail.Photo.Id);
            Assert.Equal(AppConstants.AddFavorite, detail.Photo.FavoriteText);
        }
    }
}

/*
 * Serves the photos from the assembly's embedded .png resources and marks each one as a favorite
 * or not from the Id list kept in Application Properties. The resource names are sorted once, so
 * an Id is an index into that array: with five photos the Ids run from "0" to "4". GetItems builds
 * a new collection on each call and can filter it to favorites, while GetItemAsync builds a single
 * photo.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using com.cydavia.handbags_designs.Helpers;
using com.cydavia.handbags_designs.Models;
using Xamarin.Forms;

namespace com.cydavia.handbags_designs.Services
{
    /// <summary>
    /// The photos shipped as embedded resources (Images/*.png), in name order; a photo's Id is its
    /// position.
    /// </summary>
    public class PhotoDataStore
    {
        /// <summary>
        /// An ordinal sort puts upper case before lower case, so "B.png" comes before "a.png".
        /// </summary>
        readonly string[] photoNames = typeof(PhotoDataStore).Assembly.GetManifestResourceNames()
            .Where(name => name.EndsWith(".png")).OrderBy(name => name, StringComparer.Ordinal).ToArray();

        public ObservableCollection<ImageInfo> GetItems(bool favoritesOnly)
        {
            // Read once per call, so the filter and each photo's text use the same list.
            var favorites = FavoriteIds();
            var photos = Enumerable.Range(0, photoNames.Length)
                .Where(id => !favoritesOnly || favorites.Contains(id))
                .Select(id => CreatePhoto(id, favorites));
            return new ObservableCollection<ImageInfo>(photos);
        }

        public Task<ImageInfo> GetItemAsync(string id)
        {
            // Convert.ToInt32 turns null into 0 and throws on text that is not a number; an Id
            // past the end, such as "99" with five photos, throws in CreatePhoto before any Task
            // exists.
            return Task.FromResult(CreatePhoto(Convert.ToInt32(id), FavoriteIds()));
        }

        ImageInfo CreatePhoto(int id, List<int> favorites)
        {
            return new ImageInfo
            {
                Id = id.ToString(),
                Image = ImageSource.FromResource(photoNames[id], typeof(PhotoDataStore).Assembly),
                FavoriteText = favorites.Contains(id) ? AppConstants.RemoveFavorite : AppConstants.AddFavorite
            };
        }

        static List<int> FavoriteIds()
        {
            // A cast does not copy the list: callers get the same object that is stored in
            // Properties, while a missing key gives a new empty list that is not stored.
            return Application.Current.Properties.TryGetValue(AppConstants.FavoriteImages, out var favorites)
                ? (List<int>)favorites : new List<int>();
        }
    }
}

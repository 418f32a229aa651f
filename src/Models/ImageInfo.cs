/*
 * One photo as pages bind to it: only FavoriteText raises change notices, so favoriting updates
 * the label, but a new Id or Image would not.
 */
using Xamarin.Forms;

namespace com.cydavia.handbags_designs.Models
{
    public class ImageInfo : BindableObject
    {
        string favoriteText;

        public string Id { get; set; }
        public ImageSource Image { get; set; }

        public string FavoriteText
        {
            get => favoriteText;
            set { favoriteText = value; OnPropertyChanged(); }
        }
    }
}

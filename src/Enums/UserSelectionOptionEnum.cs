/*
 * The home page's choices, named as the strings the tests send.
 */
namespace com.cydavia.handbags_designs.Enums
{
    public enum UserSelectionOptionEnum
    {
        Gallery,
        Favorites,
        SlideShow,
        OurApps
    }
}

/*
 * Which photos the list page shows: every photo, or favorites only.
 */
namespace com.cydavia.handbags_designs.Enums
{
    public enum GalleryModeEnum
    {
        Normal,
        Favorite
    }
}

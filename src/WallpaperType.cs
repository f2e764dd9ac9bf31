/*
 * Separates video wallpapers from HTML ones, as held in Wallpaper.Type.
 */
namespace Maker.Model
{
    public enum WallpaperType
    {
        Video,
        Html
    }
}

/*
 * Names three screen modes, Single, All and Compose, as plain values.
 */
namespace Maker.Model
{
    public enum ScreenMode
    {
        Single,
        All,
        Compose
    }
}

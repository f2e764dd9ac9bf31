/*
 * Enumerates the values DownFile.DownState can take, from Downing to Fail.
 */
namespace Maker.Model
{
    public enum DownState
    {
        Downing,
        Pause,
        Success,
        Fail
    }
}

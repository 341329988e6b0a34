/*
 * Four skip modes: button, instant, instant complete, any key.
 */
namespace Lovatto.SceneLoader
{
    public enum SceneSkipType
    {
        Button = 0,
        Instant = 1,
        InstantComplete = 2,
        AnyKey = 3
    }
}

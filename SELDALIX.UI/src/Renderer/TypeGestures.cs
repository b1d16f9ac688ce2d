/*
 * Names three gesture kinds, tap, pinch and pan, numbered zero to two.
 */
namespace SELDALIX.UI.Renderer
{
    public enum TypeGestures : int
    {
        Tap = 0,
        Pinch = 1,
        Pan = 2
    }
}

/*
 * Lists where an image sits beside other content, numbered zero to three.
 */
namespace SELDALIX.UI.Renderer
{
    public enum ImageOrientation : int
    {
        ImageToLeft = 0,
        ImageOnTop = 1,
        ImageToRight = 2,
        ImageOnBottom = 3
    }
}

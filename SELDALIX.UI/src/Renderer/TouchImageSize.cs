namespace SELDALIX.UI.Renderer
{
    /// <summary>
    /// Sent by a TouchImage under "Inflate" once it has a size: the width and height the picture
    /// is shown at.
    /// </summary>
    public class TouchImageSize
    {
        public double width;
        public double height;
    }
}

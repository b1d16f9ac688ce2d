namespace SELDALIX.UI.Renderer
{
    /// <summary>
    /// One touch or gesture on the floor plan. original is the touch in image coordinates,
    /// transform the same point on screen (original × scale + move); move and scale are the zoom
    /// container's offset and zoom when it was reported.
    /// </summary>
    public class ImageCoordsEvent
    {
        public float originalX;
        public float originalY;
        public float transformX;
        public float transformY;
        public float moveX;
        public float moveY;
        public float scale = 1;
        public TypeGestures type;
    }
}

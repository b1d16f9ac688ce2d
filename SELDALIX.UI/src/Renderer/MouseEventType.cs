namespace SELDALIX.UI.Renderer
{
    /// <summary>
    /// Touch kinds as ImageCoordsEvent.type carries them; a new touch comes as a tap (type 0).
    /// </summary>
    public static class MouseEventType
    {
        public const TypeGestures Down = TypeGestures.Tap;
    }
}

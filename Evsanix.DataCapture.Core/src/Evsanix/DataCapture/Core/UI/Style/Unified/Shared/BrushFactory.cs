namespace Evsanix.DataCapture.Core.UI.Style.Unified.Shared
{
    class BrushFactory
    {
        /// <summary>
        /// Wraps a native brush; both are registered against each other.
        /// </summary>
        public Brush Create(Style.Brush nativeBrush) => new Brush(nativeBrush);
    }
}

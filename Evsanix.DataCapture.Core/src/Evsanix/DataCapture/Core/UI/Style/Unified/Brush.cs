using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.UI.Style.Unified.Shared;

namespace Evsanix.DataCapture.Core.UI.Style.Unified
{
    /// <summary>
    /// How an overlay fills and outlines a shape; wraps a native brush.
    /// </summary>
    public class Brush
    {
        internal Brush(Style.Brush nativeBrush)
        {
            DependencyRegistry<Style.Brush>.Add(this, ArgumentValidation.RequireNotNull(nativeBrush, nameof(nativeBrush)));
            DependencyRegistry<Brush>.Add(nativeBrush, this);
        }

        internal static BrushFactory Factory { get; } = new BrushFactory();
    }
}

using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Unified.Implementation;

namespace Evsanix.DataCapture.Core.UI.Viewfinder.Unified
{
    /// <summary>
    /// Guides the user where to point the camera.
    /// </summary>
    public interface IViewfinder
    {
    }

    /// <summary>
    /// A rectangle over the preview; wraps a native one made with the same styles.
    /// </summary>
    public class RectangularViewfinder : IViewfinder
    {
        public RectangularViewfinder(RectangularViewfinderStyle style, RectangularViewfinderLineStyle lineStyle)
        {
            var nativeViewfinder = new Viewfinder.RectangularViewfinder(style.ToNative(), lineStyle.ToNative());
            DependencyRegistry<Viewfinder.IViewfinder>.Add(this, nativeViewfinder);
            DependencyRegistry<IViewfinder>.Add(nativeViewfinder, this);
        }
    }

    public enum RectangularViewfinderStyle
    {
        Rounded
    }

    public enum RectangularViewfinderLineStyle
    {
        Bold
    }

    /// <summary>
    /// A crosshair over the preview; wraps a native one.
    /// </summary>
    public class AimerViewfinder : IViewfinder
    {
        internal AimerViewfinder(Viewfinder.AimerViewfinder nativeViewfinder)
        {
            DependencyRegistry<Viewfinder.IViewfinder>.Add(this, ArgumentValidation.RequireNotNull(nativeViewfinder, nameof(nativeViewfinder)));
            DependencyRegistry<IViewfinder>.Add(nativeViewfinder, this);
        }
    }
}

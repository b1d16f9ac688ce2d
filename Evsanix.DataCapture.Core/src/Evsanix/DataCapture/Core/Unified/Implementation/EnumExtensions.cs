using System;
using Evsanix.DataCapture.Core.Source.Unified;
using Evsanix.DataCapture.Core.UI.Viewfinder.Unified;

namespace Evsanix.DataCapture.Core.Unified.Implementation
{
    /// <summary>
    /// Maps the Unified enums to the native enum objects.
    /// </summary>
    static class EnumExtensions
    {
        /// <summary>
        /// Only WorldFacing maps; any other value, including an undefined cast, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static Source.CameraPosition ToNative(this CameraPosition position) => position switch
        {
            CameraPosition.WorldFacing => Source.CameraPosition.WorldFacing,
            _ => throw new ArgumentOutOfRangeException(nameof(position))
        };

        /// <summary>
        /// Off and On are the only states mapped; any other value throws.
        /// </summary>
        public static Source.FrameSourceState ToNative(this FrameSourceState state) => state switch
        {
            FrameSourceState.Off => Source.FrameSourceState.Off,
            FrameSourceState.On => Source.FrameSourceState.On,
            _ => throw new ArgumentOutOfRangeException(nameof(state))
        };

        /// <summary>
        /// Rounded and Bold are the only styles mapped; a new Unified member needs its own case
        /// here, or it throws at run time.
        /// </summary>
        public static UI.Viewfinder.RectangularViewfinderStyle ToNative(this RectangularViewfinderStyle style) => style switch
        {
            RectangularViewfinderStyle.Rounded => UI.Viewfinder.RectangularViewfinderStyle.Rounded,
            _ => throw new ArgumentOutOfRangeException(nameof(style))
        };

        public static UI.Viewfinder.RectangularViewfinderLineStyle ToNative(this RectangularViewfinderLineStyle style) => style switch
        {
            RectangularViewfinderLineStyle.Bold => UI.Viewfinder.RectangularViewfinderLineStyle.Bold,
            _ => throw new ArgumentOutOfRangeException(nameof(style))
        };
    }
}

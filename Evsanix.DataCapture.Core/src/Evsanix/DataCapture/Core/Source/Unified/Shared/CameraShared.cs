using System;
using System.Threading.Tasks;
using Evsanix.DataCapture.Core.Source.Unified.Implementation;

namespace Evsanix.DataCapture.Core.Source.Unified.Shared
{
    abstract class CameraAbstract
    {
        public abstract Task ApplySettingsAsync(CameraSettings settings);

        public abstract Task SwitchToDesiredStateAsync(FrameSourceState state);
    }

    class CameraFactory
    {
        /// <summary>
        /// The creator is readonly and set by its initializer, so IsSupported is always true and
        /// Create never returns null through the null check.
        /// </summary>
        private static readonly Func<CameraPosition, Camera, CameraAbstract> creator =
            (position, camera) => new CameraImplementation(position, camera);

        public bool IsSupported => creator != null;

        public CameraAbstract Create(CameraPosition position, Camera camera)
        {
            return creator?.Invoke(position, camera);
        }
    }
}

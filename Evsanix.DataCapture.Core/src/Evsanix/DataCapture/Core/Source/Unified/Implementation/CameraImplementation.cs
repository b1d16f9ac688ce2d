using System.Threading.Tasks;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Source.Unified.Shared;
using Evsanix.DataCapture.Core.Unified.Implementation;

namespace Evsanix.DataCapture.Core.Source.Unified.Implementation
{
    class CameraImplementation : CameraAbstract
    {
        public Source.Camera PlatformImpl { get; private set; }

        /// <summary>
        /// The Unified camera stands for the native one wherever a frame source is expected.
        /// </summary>
        public CameraImplementation(CameraPosition position, Camera camera)
        {
            // The native camera must exist before the registry entry. Later lookups of this
            // Unified camera as a frame source then yield PlatformImpl.
            PlatformImpl = Source.Camera.GetCamera(position.ToNative());
            DependencyRegistry<Source.IFrameSource>.Add(camera, PlatformImpl);
        }

        public override Task ApplySettingsAsync(CameraSettings settings) =>
            PlatformImpl.ApplySettingsAsync(DependencyRegistry<Source.CameraSettings>.Get(settings));

        public override Task SwitchToDesiredStateAsync(FrameSourceState state) =>
            PlatformImpl.SwitchToDesiredStateAsync(state.ToNative());
    }
}

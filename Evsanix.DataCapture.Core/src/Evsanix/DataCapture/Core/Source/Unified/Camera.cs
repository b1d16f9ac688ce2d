using System.Threading.Tasks;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Source.Unified.Shared;

namespace Evsanix.DataCapture.Core.Source.Unified
{
    /// <summary>
    /// A device camera used as frame source. The tasks complete when the native camera reports the
    /// change done.
    /// </summary>
    public class Camera : IFrameSource
    {
        private readonly CameraAbstract implementation;

        internal Camera(CameraPosition position)
        {
            implementation = Factory.Create(position, this);
        }

        public static bool IsSupported => Factory.IsSupported;

        public static Camera GetCamera(CameraPosition position)
        {
            return new Camera(position);
        }

        public Task ApplySettingsAsync(CameraSettings settings) => Current.ApplySettingsAsync(settings);

        public Task SwitchToDesiredStateAsync(FrameSourceState state) => Current.SwitchToDesiredStateAsync(state);

        internal CameraAbstract Current => implementation ?? throw ArgumentValidation.NotImplementedInReferenceAssembly();

        internal static CameraFactory Factory { get; } = new CameraFactory();
    }

    public interface IFrameSource
    {
    }

    public enum CameraPosition
    {
        WorldFacing
    }

    public enum FrameSourceState
    {
        Off,
        On
    }

    /// <summary>
    /// Camera settings as a capture mode recommends them; they are applied through Camera.
    /// </summary>
    public class CameraSettings
    {
        internal CameraSettings(Source.CameraSettings nativeSettings)
        {
            DependencyRegistry<Source.CameraSettings>.Add(this, ArgumentValidation.RequireNotNull(nativeSettings, nameof(nativeSettings)));
        }
    }
}

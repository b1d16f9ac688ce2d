using System.Threading.Tasks;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Capture.Unified.Shared;
using Evsanix.DataCapture.Core.Source.Unified;

namespace Evsanix.DataCapture.Core.Capture.Unified
{
    /// <summary>
    /// Connects a frame source with the capture modes; the licence key given here is checked by the
    /// native engine, not in this wrapper.
    /// </summary>
    public class DataCaptureContext
    {
        private readonly DataCaptureContextAbstract implementation;

        internal DataCaptureContext(string licenseKey)
        {
            implementation = Factory.Create(licenseKey, this);
        }

        public static bool IsSupported => Factory.IsSupported;

        public static DataCaptureContext ForLicenseKey(string licenseKey)
        {
            return new DataCaptureContext(licenseKey);
        }

        public Task SetFrameSourceAsync(IFrameSource frameSource) => Current.SetFrameSourceAsync(frameSource);

        internal DataCaptureContextAbstract Current => implementation ?? throw ArgumentValidation.NotImplementedInReferenceAssembly();

        internal static DataCaptureContextFactory Factory { get; } = new DataCaptureContextFactory();
    }

    /// <summary>
    /// A capture mode, such as barcode capture, that a context feeds with frames.
    /// </summary>
    public interface IDataCaptureMode
    {
    }
}

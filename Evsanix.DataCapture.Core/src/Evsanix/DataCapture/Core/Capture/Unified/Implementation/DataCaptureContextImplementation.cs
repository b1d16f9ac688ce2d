using System.Threading.Tasks;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Capture.Unified.Shared;
using Evsanix.DataCapture.Core.Source.Unified;

namespace Evsanix.DataCapture.Core.Capture.Unified.Implementation
{
    class DataCaptureContextImplementation : DataCaptureContextAbstract
    {
        public Capture.DataCaptureContext PlatformImpl { get; private set; }

        /// <summary>
        /// Registers the pair so modes built on the Unified context find the native one.
        /// </summary>
        public DataCaptureContextImplementation(string licenseKey, DataCaptureContext context)
        {
            PlatformImpl = Capture.DataCaptureContext.ForLicenseKey(licenseKey);
            DependencyRegistry<Capture.DataCaptureContext>.Add(context, PlatformImpl);
            DependencyRegistry<DataCaptureContext>.Add(PlatformImpl, context);
        }

        /// <summary>
        /// Only frame sources made by this layer (such as Camera) have a native counterpart.
        /// </summary>
        public override Task SetFrameSourceAsync(IFrameSource frameSource) =>
            PlatformImpl.SetFrameSourceAsync(DependencyRegistry<Source.IFrameSource>.Get(frameSource));
    }
}

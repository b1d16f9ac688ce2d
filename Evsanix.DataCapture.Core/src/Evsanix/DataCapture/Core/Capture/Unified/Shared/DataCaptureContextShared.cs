using System;
using System.Threading.Tasks;
using Evsanix.DataCapture.Core.Capture.Unified.Implementation;
using Evsanix.DataCapture.Core.Source.Unified;

namespace Evsanix.DataCapture.Core.Capture.Unified.Shared
{
    abstract class DataCaptureContextAbstract
    {
        public abstract Task SetFrameSourceAsync(IFrameSource frameSource);
    }

    class DataCaptureContextFactory
    {
        /// <summary>
        /// The creator is readonly and set by its initializer, so IsSupported is always true and
        /// Create gets its result from that constructor.
        /// </summary>
        private static readonly Func<string, DataCaptureContext, DataCaptureContextAbstract> creator =
            (licenseKey, context) => new DataCaptureContextImplementation(licenseKey, context);

        public bool IsSupported => creator != null;

        public DataCaptureContextAbstract Create(string licenseKey, DataCaptureContext context)
        {
            return creator?.Invoke(licenseKey, context);
        }
    }
}

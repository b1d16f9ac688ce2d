using System;
using Evsanix.DataCapture.Core.UI.Overlay.Unified;
using Evsanix.DataCapture.Core.UI.Unified.Implementation;

namespace Evsanix.DataCapture.Core.UI.Unified.Shared
{
    abstract class DataCaptureViewAbstract
    {
        public abstract void AddOverlay(IDataCaptureOverlay overlay);

        public abstract void RemoveOverlay(IDataCaptureOverlay overlay);
    }

    class DataCaptureViewFactory
    {
        /// <summary>
        /// Each Create call builds a new implementation for the given view.
        /// </summary>
        private static readonly Func<DataCaptureView, DataCaptureViewAbstract> creator = view => new DataCaptureViewImplementation(view);

        /// <summary>
        /// Always true, because creator is a non-null lambda; Create therefore never returns null.
        /// </summary>
        public bool IsSupported => creator != null;

        public DataCaptureViewAbstract Create(DataCaptureView view)
        {
            return creator?.Invoke(view);
        }
    }
}

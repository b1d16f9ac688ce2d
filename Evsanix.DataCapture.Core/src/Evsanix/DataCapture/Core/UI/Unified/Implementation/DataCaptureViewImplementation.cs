using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.UI.Overlay.Unified;
using Evsanix.DataCapture.Core.UI.Unified.Shared;
using Xamarin.Forms;

namespace Evsanix.DataCapture.Core.UI.Unified.Implementation
{
    class DataCaptureViewImplementation : DataCaptureViewAbstract
    {
        private readonly DataCaptureView view;

        public DataCaptureViewImplementation(DataCaptureView view)
        {
            this.view = view;
        }

        /// <summary>
        /// The overlay becomes the view's child; it reaches the native view only when both have
        /// native counterparts registered.
        /// </summary>
        public override void AddOverlay(IDataCaptureOverlay overlay)
        {
            if (overlay is Element element)
                element.Parent = view;
            if (TryGetNative(overlay, out var nativeView, out var nativeOverlay))
                nativeView.AddOverlay(nativeOverlay);
        }

        public override void RemoveOverlay(IDataCaptureOverlay overlay)
        {
            // Clears the parent only if it is still this view, so an overlay that has since moved
            // to another view keeps its new parent.
            if (overlay is Element element && element.Parent == view)
                element.Parent = null;
            if (TryGetNative(overlay, out var nativeView, out var nativeOverlay))
                nativeView.RemoveOverlay(nativeOverlay);
        }

        private bool TryGetNative(IDataCaptureOverlay overlay, out UI.DataCaptureView nativeView, out Overlay.IDataCaptureOverlay nativeOverlay)
        {
            // Assigned first because the && below may skip the call that sets it.
            nativeOverlay = null;
            // True only when both the view and the overlay have registered native counterparts.
            return DependencyRegistry<UI.DataCaptureView>.TryGet(view, out nativeView)
                && DependencyRegistry<Overlay.IDataCaptureOverlay>.TryGet(overlay, out nativeOverlay);
        }
    }
}

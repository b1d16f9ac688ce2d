using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.UI.Overlay.Unified;
using Evsanix.DataCapture.Core.UI.Unified.Shared;
using Xamarin.Forms;

namespace Evsanix.DataCapture.Core.UI.Unified
{
    /// <summary>
    /// Xamarin.Forms view of the camera preview with its overlays. The native view is made by the
    /// platform's renderer, which registers it against this view.
    /// </summary>
    public class DataCaptureView : View
    {
        private readonly DataCaptureViewAbstract implementation;

        public DataCaptureView()
        {
            implementation = Factory.Create(this);
        }

        public static bool IsSupported => Factory.IsSupported;

        public void AddOverlay(IDataCaptureOverlay overlay) => Current.AddOverlay(overlay);

        public void RemoveOverlay(IDataCaptureOverlay overlay) => Current.RemoveOverlay(overlay);

        internal DataCaptureViewAbstract Current => implementation ?? throw ArgumentValidation.NotImplementedInReferenceAssembly();

        internal static DataCaptureViewFactory Factory { get; } = new DataCaptureViewFactory();
    }
}

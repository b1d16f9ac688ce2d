/*
 * Adds a Create overload that passes a null view to the two-argument factory.
 */
namespace Evsanix.DataCapture.Barcode.UI.Overlay
{
	public partial class BarcodeCaptureOverlay
	{
		public static BarcodeCaptureOverlay Create(Barcode.Capture.BarcodeCapture barcodeCapture)
		{
			return Create(barcodeCapture, null);
		}
	}
}

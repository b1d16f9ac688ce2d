namespace Evsanix.DataCapture.Barcode.Selection.UI.Unified
{
    /// <summary>
    /// Frame is the only member, so default(BarcodeSelectionBasicOverlayStyle) is Frame.
    /// </summary>
    public enum BarcodeSelectionBasicOverlayStyle
    {
        Frame
    }
}

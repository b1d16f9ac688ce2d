namespace Evsanix.DataCapture.Barcode.Selection.Capture.Unified
{
    public interface IBarcodeSelectionListener
    {
    }

    /// <summary>
    /// How an aimer selection picks among the barcodes it aims at.
    /// </summary>
    public interface IBarcodeSelectionStrategy
    {
    }

    /// <summary>
    /// How the user selects: by tapping or by aiming.
    /// </summary>
    public interface IBarcodeSelectionType
    {
    }

    /// <summary>
    /// Values follow the native declaration order.
    /// </summary>
    public enum BarcodeSelectionFreezeBehavior
    {
    }

    public enum BarcodeSelectionTapBehavior
    {
    }
}

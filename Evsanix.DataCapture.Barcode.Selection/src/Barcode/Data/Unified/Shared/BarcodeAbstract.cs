namespace Evsanix.DataCapture.Barcode.Data.Unified.Shared
{
    /// <summary>
    /// The platform side answers these by reading the native barcode on each access.
    /// </summary>
    abstract class BarcodeAbstract
    {
        public abstract string Data { get; }

        public abstract Symbology Symbology { get; }
    }
}

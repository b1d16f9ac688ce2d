using Evsanix.DataCapture.Barcode.Data.Unified.Shared;
using Evsanix.DataCapture.Barcode.Unified.Implementation;
using Evsanix.DataCapture.Core.Additions;

namespace Evsanix.DataCapture.Barcode.Data.Unified.Implementation
{
    /// <summary>
    /// Wraps one native barcode; a null barcode is rejected.
    /// </summary>
    class BarcodeImplementation : BarcodeAbstract
    {
        public Data.Barcode PlatformImpl { get; private set; }

        public BarcodeImplementation(Data.Barcode barcode)
        {
            PlatformImpl = ArgumentValidation.RequireNotNull(barcode, nameof(barcode));
        }

        public override string Data => PlatformImpl.Data;

        /// <summary>
        /// Converted on every read; symbologies other than Qr and DataMatrix throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override Symbology Symbology => PlatformImpl.Symbology.ToUnified();
    }
}

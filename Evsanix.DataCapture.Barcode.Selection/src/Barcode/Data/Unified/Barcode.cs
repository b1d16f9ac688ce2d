using Evsanix.DataCapture.Barcode.Data.Unified.Shared;
using Evsanix.DataCapture.Barcode.Unified.Implementation;
using Evsanix.DataCapture.Core.Additions;

namespace Evsanix.DataCapture.Barcode.Data.Unified
{
    /// <summary>
    /// A recognized barcode: its symbology and the data it holds.
    /// </summary>
    public class Barcode
    {
        private readonly BarcodeAbstract implementation;

        internal Barcode(BarcodeAbstract implementation)
        {
            this.implementation = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
        }

        public string Data => Current.Data;

        public Symbology Symbology => Current.Symbology;

        internal BarcodeAbstract Current => implementation ?? throw ArgumentValidation.NotImplementedInReferenceAssembly();
    }

    public enum Symbology
    {
        Qr,
        DataMatrix
    }

    /// <summary>
    /// Facts about one symbology, read from the native engine.
    /// </summary>
    public class SymbologyDescription
    {
        public SymbologyDescription(Symbology symbology)
        {
            DependencyRegistry<Data.SymbologyDescription>.Add(this, new Data.SymbologyDescription(symbology.ToNative()));
        }
    }
}

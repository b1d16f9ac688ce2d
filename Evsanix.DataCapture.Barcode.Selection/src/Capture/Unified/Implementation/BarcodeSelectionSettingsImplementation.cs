using System;
using System.Collections.Generic;
using System.Linq;
using Evsanix.DataCapture.Barcode.Capture.Unified;
using Evsanix.DataCapture.Barcode.Data.Unified;
using Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Shared;
using Evsanix.DataCapture.Barcode.Unified.Implementation;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Additions.Internal;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Implementation
{
    class BarcodeSelectionSettingsImplementation : BarcodeSelectionSettingsAbstract
    {
        public Barcode.Selection.Capture.BarcodeSelectionSettings PlatformImpl { get; private set; }

        public BarcodeSelectionSettingsImplementation(BarcodeSelectionSettings settings)
        {
            PlatformImpl = Barcode.Selection.Capture.BarcodeSelectionSettings.Create();
            // Keyed by the Unified settings so BarcodeSelectionImplementation and
            // ApplySettingsAsync can find the native settings.
            DependencyRegistry<Barcode.Selection.Capture.BarcodeSelectionSettings>.Add(settings, PlatformImpl);
        }

        public override TimeSpan CodeDuplicateFilter
        {
            // The native value is whole milliseconds, e.g. 1500 reads back as 1.5 seconds.
            get => TimeSpan.FromMilliseconds(PlatformImpl.CodeDuplicateFilter);
            // The cast drops fractional milliseconds toward zero, e.g. 2.7 ms is stored as 2.
            set => PlatformImpl.CodeDuplicateFilter = (long)value.TotalMilliseconds;
        }

        /// <summary>
        /// A new set on every read; changing it does not change the native settings.
        /// </summary>
        public override ICollection<Symbology> EnabledSymbologies => PlatformImpl.EnabledSymbologies.Select(s => s.ToUnified()).ToHashSet();

        /// <summary>
        /// Only selection types made by this layer have a counterpart to look up.
        /// </summary>
        public override IBarcodeSelectionType SelectionType
        {
            get => DependencyRegistry<IBarcodeSelectionType>.Get(PlatformImpl.SelectionType);
            set => PlatformImpl.SelectionType = DependencyRegistry<Barcode.Selection.Capture.IBarcodeSelectionType>.Get(value);
        }

        public override bool SingleBarcodeAutoDetection
        {
            get => PlatformImpl.SingleBarcodeAutoDetection;
            set => PlatformImpl.SingleBarcodeAutoDetection = value;
        }

        /// <summary>
        /// Every call makes a new SymbologySettings wrapper with its own registry entry.
        /// </summary>
        public override SymbologySettings GetSymbologySettings(Symbology symbology) =>
            new SymbologySettings(PlatformImpl.GetSymbologySettings(symbology.ToNative()));

        public override void EnableSymbologies(ICollection<Symbology> symbologies) =>
            PlatformImpl.EnableSymbologies(symbologies.Select(s => s.ToNative()).ToList());

        public override void EnableSymbology(Symbology symbology, bool enabled) =>
            PlatformImpl.EnableSymbology(symbology.ToNative(), enabled);

        /// <summary>
        /// The value is converted to a native type before it is stored.
        /// </summary>
        public override void SetProperty(string name, object value) =>
            PlatformImpl.SetProperty(name, AndroidTypeConversion.ConvertToNative(value));

        /// <summary>
        /// Returns the native object as is, unlike the generic overloads, which convert it.
        /// </summary>
        public override object GetProperty(string name) => PlatformImpl.GetProperty(name);

        public override T GetProperty<T>(string name) => AndroidTypeConversion.ConvertFromNative<T>(PlatformImpl.GetProperty(name));

        public override bool TryGetProperty<T>(string name, out T result) =>
            AndroidTypeConversion.TryConvertFromNative(PlatformImpl.GetProperty(name), out result);
    }
}

/*
 * Holds the configuration for BarcodeSelection: the duplicate-filter interval, which symbologies
 * are enabled and their per-symbology settings, single-barcode auto detection, the selection type
 * and free-form named properties. All state lives in a BarcodeSelectionSettingsAbstract from the
 * static Factory, and this class only forwards to it. A new instance starts with a tap selection
 * as its SelectionType.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Capture.Unified;
using Evsanix.DataCapture.Barcode.Data.Unified;
using Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Shared;
using Evsanix.DataCapture.Core.Additions;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Unified
{
    public class BarcodeSelectionSettings
    {
        private readonly BarcodeSelectionSettingsAbstract implementation;

        /// <summary>
        /// Indicates whether the given type is supported by the current platform (i.e. platform has a type
        /// that maps 1:1 to this).
        /// </summary>
        public static bool IsSupported => Factory.IsSupported;

        internal BarcodeSelectionSettings()
        {
            implementation = Factory.Create(this);
            // Assigned after implementation because the SelectionType setter reaches the backing
            // object through Current; swapping the two lines would throw during construction. To
            // change the default, assign an aimer selection after Create.
            SelectionType = BarcodeSelectionTapSelection.Create();
        }

        public static BarcodeSelectionSettings Create()
        {
            return new BarcodeSelectionSettings();
        }


        public SymbologySettings GetSymbologySettings(Symbology symbology)
        {
            return Current.GetSymbologySettings(symbology);
        }

        public TimeSpan CodeDuplicateFilter
        {
            get => Current.CodeDuplicateFilter;
            set => Current.CodeDuplicateFilter = value;
        }

        public ICollection<Symbology> EnabledSymbologies => Current.EnabledSymbologies;

        /// <summary>
        /// EnableSymbologies takes a whole collection in one call, while EnableSymbology switches a
        /// single symbology on or off according to its flag.
        /// </summary>
        public void EnableSymbologies(ICollection<Symbology> symbologies)
        {
            Current.EnableSymbologies(symbologies);
        }

        public void EnableSymbology(Symbology symbology, bool enabled)
        {
            Current.EnableSymbology(symbology, enabled);
        }

        public bool SingleBarcodeAutoDetection
        {
            get => Current.SingleBarcodeAutoDetection;
            set => Current.SingleBarcodeAutoDetection = value;
        }

        public IBarcodeSelectionType SelectionType
        {
            get => Current.SelectionType;
            set => Current.SelectionType = value;
        }

        public void SetProperty(string name, object value)
        {
            Current.SetProperty(name, value);
        }

        public object GetProperty(string name)
        {
            return Current.GetProperty(name);
        }

        /// <summary>
        /// The typed and untyped GetProperty overloads and TryGetProperty all read the same
        /// named-property store on the backing object. TryGetProperty reports through its bool
        /// result whether a value came back in result.
        /// </summary>
        public T GetProperty<T>(string name)
        {
            return Current.GetProperty<T>(name);
        }

        public bool TryGetProperty<T>(string name, out T result)
        {
            return Current.TryGetProperty(name, out result);
        }

        internal BarcodeSelectionSettingsAbstract Current => implementation ?? throw ArgumentValidation.NotImplementedInReferenceAssembly();

        internal static BarcodeSelectionSettingsFactory Factory { get; } = new BarcodeSelectionSettingsFactory();
    }
}

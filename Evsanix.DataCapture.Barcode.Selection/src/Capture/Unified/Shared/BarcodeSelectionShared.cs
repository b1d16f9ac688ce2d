using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evsanix.DataCapture.Barcode.Capture.Unified;
using Evsanix.DataCapture.Barcode.Data.Unified;
using Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Implementation;
using Evsanix.DataCapture.Barcode.Selection.Feedback.Unified;
using Evsanix.DataCapture.Core.Capture.Unified;
using Evsanix.DataCapture.Core.Common.Geometry.Unified;
using Evsanix.DataCapture.Core.Source.Unified;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Shared
{
    /// <summary>
    /// The seam between the public BarcodeSelection and the platform implementation.
    /// </summary>
    abstract class BarcodeSelectionAbstract
    {
        public abstract bool Enabled { get; set; }

        public abstract BarcodeSelectionFeedback Feedback { get; set; }

        public abstract DataCaptureContext Context { get; }

        public abstract PointWithUnit PointOfInterest { get; set; }

        public abstract Task ApplySettingsAsync(BarcodeSelectionSettings settings);

        public abstract void AddListener(IBarcodeSelectionListener listener);

        public abstract void RemoveListener(IBarcodeSelectionListener listener);

        public abstract void Reset();

        public abstract void UnfreezeCamera();

        /// <summary>
        /// Stays null until the factory's static constructor assigns it.
        /// </summary>
        public static Func<CameraSettings> RecommendedCameraSettings { get; set; }
    }

    class BarcodeSelectionFactory
    {
        private static readonly Func<DataCaptureContext, BarcodeSelectionSettings, BarcodeSelection, BarcodeSelectionAbstract> creator =
            (context, settings, barcodeSelection) => new BarcodeSelectionImplementation(context, settings, barcodeSelection);

        /// <summary>
        /// Runs before the first instance is made, so whatever creates this factory also sets
        /// RecommendedCameraSettings.
        /// </summary>
        static BarcodeSelectionFactory()
        {
            BarcodeSelectionAbstract.RecommendedCameraSettings = () => new CameraSettings(Capture.BarcodeSelection.RecommendedCameraSettings);
        }

        /// <summary>
        /// Reading this needs an instance, so the static constructor has run; both checks pass
        /// unless RecommendedCameraSettings was reset to null.
        /// </summary>
        public bool IsSupported => creator != null && BarcodeSelectionAbstract.RecommendedCameraSettings != null;

        public BarcodeSelectionAbstract Create(DataCaptureContext context, BarcodeSelectionSettings settings, BarcodeSelection barcodeSelection)
        {
            // Returns null only if creator is null.
            return creator?.Invoke(context, settings, barcodeSelection);
        }
    }

    abstract class BarcodeSelectionAimerSelectionAbstract
    {
        public abstract IBarcodeSelectionStrategy SelectionStrategy { get; set; }
    }

    class BarcodeSelectionAimerSelectionFactory
    {
        private static readonly Func<BarcodeSelectionAimerSelection, BarcodeSelectionAimerSelectionAbstract> creator =
            aimerSelection => new BarcodeSelectionAimerSelectionImplementation(aimerSelection);

        public bool IsSupported => creator != null;

        public BarcodeSelectionAimerSelectionAbstract Create(BarcodeSelectionAimerSelection aimerSelection)
        {
            return creator?.Invoke(aimerSelection);
        }
    }

    /// <summary>
    /// Holds no members; the implementation's constructor does all the work, registering the native
    /// strategy.
    /// </summary>
    abstract class BarcodeSelectionAutoSelectionStrategyAbstract
    {
    }

    class BarcodeSelectionAutoSelectionStrategyFactory
    {
        private static readonly Func<BarcodeSelectionAutoSelectionStrategy, BarcodeSelectionAutoSelectionStrategyAbstract> creator =
            strategy => new BarcodeSelectionAutoSelectionStrategyImplementation(strategy);

        public bool IsSupported => creator != null;

        public BarcodeSelectionAutoSelectionStrategyAbstract Create(BarcodeSelectionAutoSelectionStrategy strategy)
        {
            return creator?.Invoke(strategy);
        }
    }

    /// <summary>
    /// Holds no members for the same reason as the auto selection strategy.
    /// </summary>
    abstract class BarcodeSelectionManualSelectionStrategyAbstract
    {
    }

    class BarcodeSelectionManualSelectionStrategyFactory
    {
        private static readonly Func<BarcodeSelectionManualSelectionStrategy, BarcodeSelectionManualSelectionStrategyAbstract> creator =
            strategy => new BarcodeSelectionManualSelectionStrategyImplementation(strategy);

        public bool IsSupported => creator != null;

        public BarcodeSelectionManualSelectionStrategyAbstract Create(BarcodeSelectionManualSelectionStrategy strategy)
        {
            return creator?.Invoke(strategy);
        }
    }

    abstract class BarcodeSelectionSessionAbstract
    {
        public abstract IList<Barcode.Data.Unified.Barcode> NewlySelectedBarcodes { get; }

        public abstract IList<Barcode.Data.Unified.Barcode> NewlyUnselectedBarcodes { get; }

        public abstract IList<Barcode.Data.Unified.Barcode> SelectedBarcodes { get; }

        public abstract long FrameSequenceId { get; }

        public abstract int LastProcessedFrameId { get; }

        public abstract int GetCount(Barcode.Data.Unified.Barcode barcode);

        public abstract void Reset();
    }

    abstract class BarcodeSelectionSettingsAbstract
    {
        /// <summary>
        /// The implementation keeps only whole milliseconds of this value.
        /// </summary>
        public abstract TimeSpan CodeDuplicateFilter { get; set; }

        /// <summary>
        /// Read-only here; symbologies change through EnableSymbologies and EnableSymbology.
        /// </summary>
        public abstract ICollection<Symbology> EnabledSymbologies { get; }

        public abstract IBarcodeSelectionType SelectionType { get; set; }

        public abstract bool SingleBarcodeAutoDetection { get; set; }

        public abstract SymbologySettings GetSymbologySettings(Symbology symbology);

        public abstract void EnableSymbologies(ICollection<Symbology> symbologies);

        public abstract void EnableSymbology(Symbology symbology, bool enabled);

        public abstract void SetProperty(string name, object value);

        public abstract object GetProperty(string name);

        /// <summary>
        /// Converts the stored native value to T, unlike the object overload.
        /// </summary>
        public abstract T GetProperty<T>(string name);

        public abstract bool TryGetProperty<T>(string name, out T result);
    }

    class BarcodeSelectionSettingsFactory
    {
        private static readonly Func<BarcodeSelectionSettings, BarcodeSelectionSettingsAbstract> creator =
            settings => new BarcodeSelectionSettingsImplementation(settings);

        public bool IsSupported => creator != null;

        public BarcodeSelectionSettingsAbstract Create(BarcodeSelectionSettings settings)
        {
            return creator?.Invoke(settings);
        }
    }

    abstract class BarcodeSelectionTapSelectionAbstract
    {
        public abstract BarcodeSelectionFreezeBehavior FreezeBehavior { get; set; }

        public abstract BarcodeSelectionTapBehavior TapBehavior { get; set; }
    }

    class BarcodeSelectionTapSelectionFactory
    {
        private static readonly Func<BarcodeSelectionTapSelection, BarcodeSelectionTapSelectionAbstract> creator =
            tapSelection => new BarcodeSelectionTapSelectionImplementation(tapSelection);

        /// <summary>
        /// Object initializer assignments run after the constructor, so the pair is registered
        /// before either behaviour is set; a failing conversion leaves it registered.
        /// </summary>
        private static readonly Func<BarcodeSelectionFreezeBehavior, BarcodeSelectionTapBehavior, BarcodeSelectionTapSelection, BarcodeSelectionTapSelectionAbstract> creator_3 =
            (freezeBehavior, tapBehavior, tapSelection) => new BarcodeSelectionTapSelectionImplementation(tapSelection)
            {
                FreezeBehavior = freezeBehavior,
                TapBehavior = tapBehavior
            };

        /// <summary>
        /// True only when both constructors can be served.
        /// </summary>
        public bool IsSupported => creator != null && creator_3 != null;

        public BarcodeSelectionTapSelectionAbstract Create(BarcodeSelectionTapSelection tapSelection)
        {
            return creator?.Invoke(tapSelection);
        }

        public BarcodeSelectionTapSelectionAbstract Create(BarcodeSelectionFreezeBehavior freezeBehavior, BarcodeSelectionTapBehavior tapBehavior, BarcodeSelectionTapSelection tapSelection)
        {
            // Freeze behaviour is set before tap behaviour.
            return creator_3?.Invoke(freezeBehavior, tapBehavior, tapSelection);
        }
    }
}

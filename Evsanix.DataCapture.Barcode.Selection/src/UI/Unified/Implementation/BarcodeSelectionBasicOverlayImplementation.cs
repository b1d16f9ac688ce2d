/*
 * Connects the unified barcode-selection overlay to a native
 * `Overlay.BarcodeSelectionBasicOverlay`. The constructor creates the native overlay for a given
 * style and native view. For each of the four brushes, it keeps the unified brush unless that
 * brush is null or equal to the previous style's default, and otherwise replaces it with the new
 * native default. It then records the mappings between unified and native objects in
 * `DependencyRegistry`. Brush and viewfinder accessors translate between the two sides through
 * that registry. The default brushes of each style come from throwaway native overlays kept in a
 * static per-style cache.
 */
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Selection.Capture.Unified;
using Evsanix.DataCapture.Barcode.Selection.UI.Overlay;
using Evsanix.DataCapture.Barcode.Selection.UI.Unified.Shared;
using Evsanix.DataCapture.Barcode.Unified.Implementation;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.UI.Overlay;
using Evsanix.DataCapture.Core.UI.Style.Unified;
using Evsanix.DataCapture.Core.UI.Unified;
using Evsanix.DataCapture.Core.UI.Unified.Shared;
using Evsanix.DataCapture.Core.UI.Viewfinder.Unified;
using Evsanix.DataCapture.Core.UI.Viewfinder.Unified.Shared;


namespace Evsanix.DataCapture.Barcode.Selection.UI.Unified.Implementation
{
  internal class BarcodeSelectionBasicOverlayImplementation: BarcodeSelectionBasicOverlayAbstract
  {
    /// <summary>
    /// The native overlay that every property reads from and writes to; it is set once in the
    /// constructor.
    /// </summary>
    public Overlay.BarcodeSelectionBasicOverlay PlatformImpl { get; private set; }

    public BarcodeSelectionBasicOverlayImplementation(BarcodeSelection barcodeSelection, BarcodeSelectionBasicOverlay overlay)
    : this(barcodeSelection, null, BarcodeSelectionBasicOverlayStyle.Frame, BarcodeSelectionBasicOverlayStyle.Frame, overlay) {}
    
    public BarcodeSelectionBasicOverlayImplementation(BarcodeSelection barcodeSelection, DataCaptureView? view, BarcodeSelectionBasicOverlay overlay)
    : this(barcodeSelection, view, BarcodeSelectionBasicOverlayStyle.Frame, BarcodeSelectionBasicOverlayStyle.Frame, overlay) {}

    public BarcodeSelectionBasicOverlayImplementation(BarcodeSelection barcodeSelection, DataCaptureView? view,
      BarcodeSelectionBasicOverlayStyle style, BarcodeSelectionBasicOverlayStyle previousStyle, BarcodeSelectionBasicOverlay overlay)
    {
      // Checked before anything else, because the native overlay is built from the selection's
      // native counterpart.
      if (barcodeSelection == null) throw new System.InvalidOperationException("BarcodeSelection cannot be null");
      DependencyRegistry<Core.UI.DataCaptureView>.TryGet(view, out var dataCaptureView);
      // The cast requires `barcodeSelection.Current` to be a `BarcodeSelectionImplementation`; any
      // other type causes an `InvalidCastException`.
      PlatformImpl =
        Overlay.BarcodeSelectionBasicOverlay.Create(
          ((Capture.Unified.Implementation.BarcodeSelectionImplementation)barcodeSelection.Current).PlatformImpl,
          dataCaptureView, style.ToNative());
      // Runs before the registrations. Each brush that is null or still equal to `previousStyle`'s
      // default is replaced by a wrapper of the new native overlay's brush, which is that style's
      // default; brushes the user changed stay as they are.
      if (ShouldUseDefaultTrackedBrush(overlay, previousStyle))
      {
        overlay.TrackedBrush = Brush.Factory.Create(PlatformImpl.TrackedBrush);
      }
      if (ShouldUseDefaultAimedBrush(overlay, previousStyle))
      {
        overlay.AimedBrush = Brush.Factory.Create(PlatformImpl.AimedBrush);
      }
      if (ShouldUseDefaultSelectedBrush(overlay, previousStyle))
      {
        overlay.SelectedBrush = Brush.Factory.Create(PlatformImpl.SelectedBrush);
      }
      if (ShouldUseDefaultSelectingBrush(overlay, previousStyle))
      {
        overlay.SelectingBrush = Brush.Factory.Create(PlatformImpl.SelectingBrush);
      }
      // Records the mapping in both directions, so native callbacks can find the unified overlay
      // and the view can find the native overlay.
      DependencyRegistry<BarcodeSelectionBasicOverlay>.Add(PlatformImpl, overlay);
      DependencyRegistry<Core.UI.Overlay.IDataCaptureOverlay>.Add(overlay, PlatformImpl);
      // With a null view the overlay is created but not attached to anything.
      view?.AddOverlay(overlay);
    }

    public override bool ShouldShowScanAreaGuides
    {
      get => PlatformImpl.ShouldShowScanAreaGuides;
      set => PlatformImpl.ShouldShowScanAreaGuides = value;
    }

    public override bool ShouldShowHints
    {
      get => PlatformImpl.ShouldShowHints;
      set => PlatformImpl.ShouldShowHints = value;
    }

    public override IViewfinder? Viewfinder
    {
      get
      {
        // A registered unified viewfinder is returned as it is. An unregistered `AimerViewfinder`
        // gets a new wrapper; any other unregistered type returns whatever the failed lookup
        // produced.
        if (!DependencyRegistry<IViewfinder>.TryGet(PlatformImpl.Viewfinder, out var viewfinder))
        {
          if (PlatformImpl.Viewfinder is Evsanix.DataCapture.Core.UI.Viewfinder.AimerViewfinder aimerViewfinderPlatform)
          {
            viewfinder = AimerViewfinderFactory.Create(aimerViewfinderPlatform);
          }
        }
        return viewfinder;
      }
    }

    public override Core.UI.Style.Unified.Brush TrackedBrush
    {
      get
      {
        // A native brush with no registered unified brush gets a new wrapper, which is not
        // registered, so repeated reads can return different instances. The other three brush
        // getters work the same way.
        if (!DependencyRegistry<global::Evsanix.DataCapture.Core.UI.Style.Unified.Brush>.TryGet(PlatformImpl.TrackedBrush, out var brush))
        {
          brush = Core.UI.Style.Unified.Brush.Factory.Create(PlatformImpl.TrackedBrush);
        }
        return brush;
      }
      set
      {
        // Resolves the native brush for the unified value, assigns it, then registers native to
        // unified so later reads return this same unified instance.
        PlatformImpl.TrackedBrush = DependencyRegistry<Core.UI.Style.Brush>.Get(value);
        DependencyRegistry<Core.UI.Style.Unified.Brush>.Add(PlatformImpl.TrackedBrush, value);
      }
    }

    /// <summary>
    /// Returns true when the brush is null. It also returns true when the unified brush maps to a
    /// native brush whose fill color, stroke color and stroke width all equal the previous style's
    /// default. An unregistered brush, or any field that differs, returns false, and the brush is
    /// kept.
    /// </summary>
    private static bool ShouldUseDefaultTrackedBrush(BarcodeSelectionBasicOverlay overlay, BarcodeSelectionBasicOverlayStyle previousStyle)
    {
      bool result = false;
      if (overlay.TrackedBrush == null)
      {
        result = true;
      }
      else {
        if (DependencyRegistry<Core.UI.Style.Brush>.TryGet(overlay.TrackedBrush, out var brush))
        {
          if (brush.FillColor == DefaultTrackedBrush(previousStyle).FillColor &&
            brush.StrokeColor == DefaultTrackedBrush(previousStyle).StrokeColor &&
            brush.StrokeWidth == DefaultTrackedBrush(previousStyle).StrokeWidth)
          {
            result = true;
          }
        }
      }
      return result;
    }

    public override Core.UI.Style.Unified.Brush AimedBrush
    {
      get
      {
        if (!DependencyRegistry<Core.UI.Style.Unified.Brush>.TryGet(PlatformImpl.AimedBrush, out var brush))
        {
          brush = Core.UI.Style.Unified.Brush.Factory.Create(PlatformImpl.AimedBrush);
        }
        return brush;
      }
      set
      {
        PlatformImpl.AimedBrush = DependencyRegistry<Core.UI.Style.Brush>.Get(value);
        DependencyRegistry<Core.UI.Style.Unified.Brush>.Add(PlatformImpl.AimedBrush, value);
      }
    }

    private static bool ShouldUseDefaultAimedBrush(BarcodeSelectionBasicOverlay overlay, BarcodeSelectionBasicOverlayStyle previousStyle)
    {
      bool result = false;
      if (overlay.AimedBrush == null)
      {
        result = true;
      }
      else {
        if (DependencyRegistry<Core.UI.Style.Brush>.TryGet(overlay.AimedBrush, out var brush))
        {
          if (brush.FillColor == DefaultAimedBrush(previousStyle).FillColor &&
            brush.StrokeColor == DefaultAimedBrush(previousStyle).StrokeColor &&
            brush.StrokeWidth == DefaultAimedBrush(previousStyle).StrokeWidth)
          {
            result = true;
          }
        }
      }
      return result;
    }

    public override Core.UI.Style.Unified.Brush SelectedBrush
    {
      get
      {
        if (!DependencyRegistry<Core.UI.Style.Unified.Brush>.TryGet(PlatformImpl.SelectedBrush, out var brush))
        {
          brush = Core.UI.Style.Unified.Brush.Factory.Create(PlatformImpl.SelectedBrush);
        }
        return brush;
      }
      set
      {
        PlatformImpl.SelectedBrush = DependencyRegistry<Core.UI.Style.Brush>.Get(value);
        DependencyRegistry<Core.UI.Style.Unified.Brush>.Add(PlatformImpl.SelectedBrush, value);
      }
    }

    private static bool ShouldUseDefaultSelectedBrush(BarcodeSelectionBasicOverlay overlay, BarcodeSelectionBasicOverlayStyle previousStyle)
    {
      bool result = false;
      if (overlay.SelectedBrush == null)
      {
        result = true;
      }
      else {
        if (DependencyRegistry<Core.UI.Style.Brush>.TryGet(overlay.SelectedBrush, out var brush))
        {
          if (brush.FillColor == DefaultSelectedBrush(previousStyle).FillColor &&
            brush.StrokeColor == DefaultSelectedBrush(previousStyle).StrokeColor &&
            brush.StrokeWidth == DefaultSelectedBrush(previousStyle).StrokeWidth)
          {
            result = true;
          }
        }
      }
      return result;
    }

    public override Core.UI.Style.Unified.Brush SelectingBrush
    {
      get
      {
        if (!DependencyRegistry<Core.UI.Style.Unified.Brush>.TryGet(PlatformImpl.SelectingBrush, out var brush))
        {
          brush = Core.UI.Style.Unified.Brush.Factory.Create(PlatformImpl.SelectingBrush);
        }
        return brush;
      }
      set
      {
        PlatformImpl.SelectingBrush = DependencyRegistry<Core.UI.Style.Brush>.Get(value);
        DependencyRegistry<Core.UI.Style.Unified.Brush>.Add(PlatformImpl.SelectingBrush, value);
      }
    }

    private static bool ShouldUseDefaultSelectingBrush(BarcodeSelectionBasicOverlay overlay, BarcodeSelectionBasicOverlayStyle previousStyle)
    {
      bool result = false;
      if (overlay.SelectingBrush == null)
      {
        result = true;
      }
      else {
        if ( DependencyRegistry<Core.UI.Style.Brush>.TryGet(overlay.SelectingBrush, out var brush))
        {
          if (brush.FillColor == DefaultSelectingBrush(previousStyle).FillColor &&
            brush.StrokeColor == DefaultSelectingBrush(previousStyle).StrokeColor &&
            brush.StrokeWidth == DefaultSelectingBrush(previousStyle).StrokeWidth)
          {
            result = true;
          }
        }
      }
      return result;
    }

    /// <summary>
    /// These four helpers read one brush from the cached overlay for `style`, so calling them again
    /// in the comparisons does not build anything new.
    /// </summary>
    private static Core.UI.Style.Brush DefaultTrackedBrush(BarcodeSelectionBasicOverlayStyle style)
    {
      return GetOverlay(style).TrackedBrush;
    }

    private static Core.UI.Style.Brush DefaultAimedBrush(BarcodeSelectionBasicOverlayStyle style)
    {
      return GetOverlay(style).AimedBrush;
    }

    private static Core.UI.Style.Brush DefaultSelectedBrush(BarcodeSelectionBasicOverlayStyle style)
    {
      return GetOverlay(style).SelectedBrush;
    }

    private static Core.UI.Style.Brush DefaultSelectingBrush(BarcodeSelectionBasicOverlayStyle style)
    {
      return GetOverlay(style).SelectingBrush;
    }

    /// <summary>
    /// On the first call for a style, builds a native overlay on a fresh native `BarcodeSelection`
    /// with default settings and a null context and view, and caches it. Later calls return the
    /// cached overlay, and only its brush properties are read.
    /// </summary>
    private static Overlay.BarcodeSelectionBasicOverlay GetOverlay(BarcodeSelectionBasicOverlayStyle style)
    {
      if (!overlayStyleCache.TryGetValue(style, out var overlay))
      {
        overlay = Overlay.BarcodeSelectionBasicOverlay.Create(Evsanix.DataCapture.Barcode.Selection.Capture
          .BarcodeSelection.Create(null!, Evsanix.DataCapture.Barcode.Selection.Capture.BarcodeSelectionSettings.Create()), null!,
          style.ToNative());
        overlayStyleCache[style] = overlay;
      }

      return overlay;
    }
    /// <summary>
    /// Static, so there is at most one template overlay per style for the whole process.
    /// </summary>
    private static readonly Dictionary<BarcodeSelectionBasicOverlayStyle, Overlay.BarcodeSelectionBasicOverlay>
      overlayStyleCache = new Dictionary<BarcodeSelectionBasicOverlayStyle, Overlay.BarcodeSelectionBasicOverlay>();
  }
}

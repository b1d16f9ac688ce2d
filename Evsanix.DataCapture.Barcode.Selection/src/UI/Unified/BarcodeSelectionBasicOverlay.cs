/*
 * A Xamarin.Forms view that exposes a barcode-selection overlay through bindable properties and
 * passes each change to a native-backed implementation held in `implementation`. Brush changes are
 * applied straight to that implementation. A new `BarcodeSelection` or `Style` instead rebuilds
 * it: the overlay is taken off its parent `DataCaptureView`, a new implementation is made through
 * `Factory`, the brushes are applied again and the two show flags are restored. The internal
 * constructors build the implementation at once. The public parameterless one waits for an
 * "InitializeOverlay" message from a `DataCaptureView` and builds it then. Until an implementation
 * exists, any member that goes through `Current` throws.
 */
using System;
using Evsanix.DataCapture.Barcode.Selection.Capture.Unified;
using Evsanix.DataCapture.Barcode.Selection.UI.Unified.Shared;
using Evsanix.DataCapture.Barcode.Unified.Implementation;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.UI.Overlay.Unified;
using Evsanix.DataCapture.Core.UI.Style.Unified;
using Evsanix.DataCapture.Core.UI.Unified;
using Evsanix.DataCapture.Core.UI.Viewfinder.Unified;
using Evsanix.DataCapture.Core.UI.Viewfinder.Unified.Shared;
using Xamarin.Forms;
using Brush = Evsanix.DataCapture.Core.UI.Style.Unified.Brush;

namespace Evsanix.DataCapture.Barcode.Selection.UI.Unified
{
  public class BarcodeSelectionBasicOverlay: View, IDataCaptureOverlay
  {
    /// <summary>
    /// Shares the factory's support flag, and the static Default*BrushForStyle methods throw when
    /// it is false.
    /// </summary>
    public static bool IsSupported => Factory.IsSupported;

    public static readonly BindableProperty BarcodeSelectionProperty =
      BindableProperty.Create(nameof(BarcodeSelection), typeof(BarcodeSelection), typeof(BarcodeSelectionBasicOverlay), null,
        propertyChanged: HandleBarcodeSelectionChanged);

    public BarcodeSelection? BarcodeSelection
    {
      get => GetValue(BarcodeSelectionProperty) as BarcodeSelection;
      set => SetValue(BarcodeSelectionProperty, value);
    }

    /// <summary>
    /// Does nothing until an implementation exists; before that the new selection is only stored,
    /// and `InitializeOverlay` picks it up. Passing `Style` as both the new and the previous style
    /// means that brushes equal to this style's defaults are fetched again from the new native
    /// overlay, while custom brushes are kept.
    /// </summary>
    private static void HandleBarcodeSelectionChanged(
      BindableObject bindable, object oldValue, object newValue)
    {
      if (bindable is BarcodeSelectionBasicOverlay overlay)
      {
        if (newValue is BarcodeSelection selection && overlay.implementation != null)
        {
          // If `Parent` is not a `DataCaptureView`, `view` is null, so nothing is removed and the
          // new implementation is not attached to any view; otherwise the implementation
          // constructor adds the overlay back to the same view.
          var view = overlay.Parent as DataCaptureView;
          view?.RemoveOverlay(overlay);
          // The flags are read before the rebuild, because `Current` then still points at the old
          // native overlay.
          var showGuides = overlay.Current.ShouldShowScanAreaGuides;
          var showHints = overlay.Current.ShouldShowHints;
          // While this call runs, `implementation` still refers to the old object, so default
          // brushes that the constructor writes into the bindable properties reach the old native
          // overlay through the change handlers.
          overlay.implementation = Factory.Create(selection, view, overlay.Style, overlay.Style, overlay);
          // Reapplies the bindable brushes to the fresh native overlay; the flags are copied from
          // the old one.
          overlay.InitializeOverlay(view);
          overlay.Current.ShouldShowScanAreaGuides = showGuides;
          overlay.Current.ShouldShowHints = showHints;
        }
      }
    }

    public static readonly BindableProperty TrackedBrushProperty =
      BindableProperty.Create(nameof(TrackedBrush), typeof(Brush), typeof(BarcodeSelectionBasicOverlay), null,
        propertyChanged: HandleTrackedBrushChanged);

    public Brush TrackedBrush
    {
      get => (Brush)GetValue(TrackedBrushProperty);
      set => SetValue(TrackedBrushProperty, value);
    }

    /// <summary>
    /// A null brush is ignored. Before an implementation exists the value is only stored, and
    /// `InitializeOverlay` applies it later. The Aimed, Selected and Selecting handlers below
    /// follow the same pattern.
    /// </summary>
    private static void HandleTrackedBrushChanged(
      BindableObject bindable, object oldValue, object newValue)
    {
      if (bindable is BarcodeSelectionBasicOverlay overlay)
      {
        if (newValue is Brush brush && overlay.implementation != null)
        {
          overlay.Current.TrackedBrush = brush;
        }
      }
    }

    /// <summary>
    /// Gives the default brush for a style without needing an overlay instance, and throws when
    /// `IsSupported` is false. The three matching methods below behave the same way.
    /// </summary>
    public static Brush DefaultTrackedBrushForStyle(BarcodeSelectionBasicOverlayStyle style)
    {
      if (!IsSupported) throw ArgumentValidation.NotImplementedInReferenceAssembly();
      return BarcodeSelectionBasicOverlayAbstract.DefaultTrackedBrushForStyle(style);
    }

    public static readonly BindableProperty AimedBrushProperty =
      BindableProperty.Create(nameof(AimedBrush), typeof(Brush), typeof(BarcodeSelectionBasicOverlay), null,
        propertyChanged: HandleAimedBrushChanged);

    public Brush AimedBrush
    {
      get => (Brush)GetValue(AimedBrushProperty);
      set => SetValue(AimedBrushProperty, value);
    }

    private static void HandleAimedBrushChanged(
      BindableObject bindable, object oldValue, object newValue)
    {
      if (bindable is BarcodeSelectionBasicOverlay overlay)
      {
        if (newValue is Brush brush && overlay.implementation != null)
        {
          overlay.Current.AimedBrush = brush;
        }
      }
    }

    public static Brush DefaultAimedBrushForStyle(BarcodeSelectionBasicOverlayStyle style)
    {
      if (!IsSupported) throw ArgumentValidation.NotImplementedInReferenceAssembly();
      return BarcodeSelectionBasicOverlayAbstract.DefaultAimedBrushForStyle(style);
    }

    public static readonly BindableProperty SelectedBrushProperty =
      BindableProperty.Create(nameof(SelectedBrush), typeof(Brush), typeof(BarcodeSelectionBasicOverlay), null,
        propertyChanged: HandleSelectedBrushChanged);

    public Brush SelectedBrush
    {
      get => (Brush)GetValue(SelectedBrushProperty);
      set => SetValue(SelectedBrushProperty, value);
    }

    private static void HandleSelectedBrushChanged(
      BindableObject bindable, object oldValue, object newValue)
    {
      if (bindable is BarcodeSelectionBasicOverlay overlay)
      {
        if (newValue is Brush brush && overlay.implementation != null)
        {
          overlay.Current.SelectedBrush = brush;
        }
      }
    }

    public static Brush DefaultSelectedBrushForStyle(BarcodeSelectionBasicOverlayStyle style)
    {
      if (!IsSupported) throw ArgumentValidation.NotImplementedInReferenceAssembly();
      return BarcodeSelectionBasicOverlayAbstract.DefaultSelectedBrushForStyle(style);
    }

    public static readonly BindableProperty SelectingBrushProperty =
      BindableProperty.Create(nameof(SelectingBrush), typeof(Brush), typeof(BarcodeSelectionBasicOverlay), null,
        propertyChanged: HandleSelectingBrushChanged);

    public Brush SelectingBrush
    {
      get => (Brush)GetValue(SelectingBrushProperty);
      set => SetValue(SelectingBrushProperty, value);
    }

    private static void HandleSelectingBrushChanged(
      BindableObject bindable, object oldValue, object newValue)
    {
      if (bindable is BarcodeSelectionBasicOverlay overlay)
      {
        if (newValue is Brush brush && overlay.implementation != null)
        {
          overlay.Current.SelectingBrush = brush;
        }
      }
    }

    public static Brush DefaultSelectingBrushForStyle(BarcodeSelectionBasicOverlayStyle style)
    {
      if (!IsSupported) throw ArgumentValidation.NotImplementedInReferenceAssembly();
      return BarcodeSelectionBasicOverlayAbstract.DefaultSelectingBrushForStyle(style);
    }

    /// <summary>
    /// Not a bindable property: both accessors go straight to the native overlay, so they throw
    /// through `Current` until an implementation exists.
    /// </summary>
    public bool ShouldShowScanAreaGuides
    {
      get => Current.ShouldShowScanAreaGuides;
      set => Current.ShouldShowScanAreaGuides = value;
    }

    public bool ShouldShowHints
    {
      get => Current.ShouldShowHints;
      set => Current.ShouldShowHints = value;
    }

    public IViewfinder? Viewfinder => Current.Viewfinder;

    public BarcodeSelectionBasicOverlayStyle Style
    {
      get => (BarcodeSelectionBasicOverlayStyle) GetValue(StyleProperty);
      set => SetValue(StyleProperty, value);
    }
    
    /// <summary>
    /// The default is `Frame`, so assigning `Frame` to a new instance does not raise the change
    /// handler.
    /// </summary>
    public static readonly BindableProperty StyleProperty =
      BindableProperty.Create(nameof(Style), typeof(BarcodeSelectionBasicOverlayStyle), typeof(BarcodeSelectionBasicOverlay), 
        BarcodeSelectionBasicOverlayStyle.Frame, propertyChanged: HandleStyleChanged);

    private static void HandleStyleChanged(BindableObject bindable, object oldValue, object newValue)
    {
      if (bindable is BarcodeSelectionBasicOverlay overlay)
      {
        if (newValue is BarcodeSelectionBasicOverlayStyle style)
        {
          if (overlay.implementation != null)
          {
            var view = overlay.Parent as DataCaptureView;
            view?.RemoveOverlay(overlay);
            var showGuides = overlay.Current.ShouldShowScanAreaGuides;
            var showHints = overlay.Current.ShouldShowHints;
            // The old style is passed as the previous style so the implementation can tell default
            // brushes from custom ones. For example, when switching away from `Frame`, a tracked
            // brush that still equals `Frame`'s default is replaced by the new style's default,
            // while one the user changed is kept.
            overlay.implementation =
              Factory.Create(overlay.BarcodeSelection, view, style, (BarcodeSelectionBasicOverlayStyle) oldValue, overlay);
            overlay.InitializeOverlay(view);
            overlay.Current.ShouldShowScanAreaGuides = showGuides;
            overlay.Current.ShouldShowHints = showHints;
          }
        }
      }
    }
    
    /// <summary>
    /// A single static factory creates the implementations for every instance.
    /// </summary>
    internal static BarcodeSelectionBasicOverlayFactory Factory { get; } = new BarcodeSelectionBasicOverlayFactory();
    
    /// <summary>
    /// The `SetValue` calls run before `implementation` is assigned, so their change handlers see
    /// null and do not rebuild anything.
    /// </summary>
    internal BarcodeSelectionBasicOverlay(BarcodeSelection barcodeSelection, DataCaptureView view, BarcodeSelectionBasicOverlayStyle style)
    {
      SetValue(BarcodeSelectionProperty, barcodeSelection);
      SetValue(StyleProperty, style);
      implementation = Factory.Create(barcodeSelection, view, style, style, this);
    }
    
    internal BarcodeSelectionBasicOverlay(BarcodeSelection barcodeSelection, DataCaptureView view)
    {
      SetValue(BarcodeSelectionProperty, barcodeSelection);
      implementation = Factory.Create(barcodeSelection, view, this);
    }

    internal BarcodeSelectionBasicOverlay(BarcodeSelection barcodeSelection)
    {
      SetValue(BarcodeSelectionProperty, barcodeSelection);
      implementation = Factory.Create(barcodeSelection, this);
    }

    /// <summary>
    /// Builds no implementation here. One is created when any `DataCaptureView` sends
    /// "InitializeOverlay", using whatever `BarcodeSelection` and `Style` have been set by then.
    /// </summary>
    public BarcodeSelectionBasicOverlay()
    {
      MessagingCenter.Subscribe<DataCaptureView>(this, "InitializeOverlay", InitializeOverlay);
    }

    public static BarcodeSelectionBasicOverlay Create(BarcodeSelection barcodeSelection) =>
      new BarcodeSelectionBasicOverlay(barcodeSelection);
    
    public static BarcodeSelectionBasicOverlay Create(BarcodeSelection barcodeSelection, DataCaptureView view) =>
      new BarcodeSelectionBasicOverlay(barcodeSelection, view);
    
    public static BarcodeSelectionBasicOverlay Create(BarcodeSelection barcodeSelection, DataCaptureView view, BarcodeSelectionBasicOverlayStyle style) =>
      new BarcodeSelectionBasicOverlay(barcodeSelection, view, style);

    /// <summary>
    /// Creates the implementation if it is missing, then pushes every bindable brush into it. This
    /// is also how brushes reach a newly rebuilt implementation.
    /// </summary>
    protected void InitializeOverlay(DataCaptureView view)
    {
      if (implementation == null)
      {
        implementation = Factory.Create(BarcodeSelection, view, Style, Style, this);
      }

      Current.TrackedBrush = TrackedBrush;
      Current.AimedBrush = AimedBrush;
      Current.SelectedBrush = SelectedBrush;
      Current.SelectingBrush = SelectingBrush;
      Current.ShouldShowScanAreaGuides = ShouldShowScanAreaGuides;
      Current.ShouldShowHints = ShouldShowHints;
    }

    /// <summary>
    /// Every forwarding member goes through here, so it throws `NotImplementedInReferenceAssembly`
    /// whenever no implementation has been created.
    /// </summary>
    internal BarcodeSelectionBasicOverlayAbstract Current =>
      implementation ?? throw ArgumentValidation.NotImplementedInReferenceAssembly();

    private BarcodeSelectionBasicOverlayAbstract? implementation;
  }
}

/*
 * Draws marker images for monitored locations and gateways over a floor plan image and keeps them
 * aligned while the user zooms and pans. The constructor loads the plan through the view model and
 * CreateCenter. Callers then pass locations into OnAppearing, Reset or ShowHeatMap; each of these
 * clears the old markers, waits until the reference image has a size, and calls SetPreviewAssets.
 * SetPreviewAssets fits the bitmap into the view and places each marker from its fractional
 * position. Zoom events from cvZoom reach ImgFloorPlan_ImageViewTouched, which moves the existing
 * markers using the scale and pan reported. Heat map mode changes which location list and marker
 * pictures are used, and tapping any marker raises MonitorSelected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELDALIX.Core.ViewModel;
using FreshMvvm;
using System.Windows.Input;
using SELDALIX.UI.Extensions;
using SELDALIX.UI.Renderer;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.UI.Core;
using SELDALIX.Core.Util;
using SELDALIX.Core.Model;

namespace SELDALIX.UI.Pages
{
    public partial class FloorPlanWithDetails : ContentView
    {
        private static readonly string TAG = "FloorPlanWithDetails";

        /// <summary>
        /// Rendered width and height of imgFloor, captured in SetPreviewAssets and reused when zoom
        /// events move the markers.
        /// </summary>
        private double picWidth;
        private double picHeight;

        /// <summary>
        /// Holds the bitmap size from the first Inflate message until SetPreviewAssets overwrites
        /// it with the size of the image as fitted inside the view.
        /// </summary>
        private double picOriWidth;
        private double picOriHeight;

        /// <summary>
        /// Pan offset in view units. SetPreviewAssets derives it from the scale, and zoom events
        /// replace it with their own values.
        /// </summary>
        private float moveX;
        private float moveY;

        private FloorPlanWithDetailsViewModel vm;

		/// <summary>
		/// The normal and heat map views each keep their own list, and heatmapmode picks which one
		/// is read and written.
		/// </summary>
		private List<MonitoredLocation> _monitoredlocations;
        private List<MonitoredLocation> _monitoredlocationsHeatmap;
        private List<GatewayInArea> _gateways;

        /// <summary>
        /// A single recognizer is shared by every marker, so the handler tells markers apart by the
        /// sender.
        /// </summary>
        private TapGestureRecognizer tapGesture;

        /// <summary>
        /// Base marker size in view units, which grows with the zoom scale.
        /// </summary>
        private readonly int monitorsize = 12;
		private float actualscale = 1.0f;

        private bool heatmapmode = false;
		/// <summary>
		/// Setting the mode does not redraw anything. The new value takes effect on the next
		/// OnAppearing, Reset, ShowHeatMap or zoom event.
		/// </summary>
		public bool HeatMapMode { get => heatmapmode; set => heatmapmode = value; }

        /// <summary>
        /// Raised once per item a tapped marker carries. A marker holding both a location and a
        /// gateway state raises it twice.
        /// </summary>
        public event EventHandler<MonitorSelectedEventArgs> MonitorSelected;

        /// <summary>
        /// Issue whose marker is animated after drawing. OnAppearing sets it, and clears it when
        /// called without one.
        /// </summary>
        private Issue issue;
        /// <summary>
        /// Throws ArgumentNullException when areaid is null or empty, but only after the message
        /// subscription and the tap handler are already set up.
        /// </summary>
        public FloorPlanWithDetails(string areaid)
        {
            Log.Debug(TAG, ".ctor");
            try
            {
                InitializeComponent();
			}
			catch(Exception ex)
			{
                // Errors from loading the XAML are only logged, and construction continues.
                Log.Debug(TAG, ex.Message);
            }

            picOriWidth = 0;
            picOriHeight = 0;

            // Later Inflate messages are ignored while either field is non-zero, so the fitted
            // size written by SetPreviewAssets is not replaced.
            MessagingCenter.Subscribe<TouchImageSize>(this, "Inflate", (e) =>
            {
                if(picOriWidth == 0 && picOriHeight == 0)
                {
                    picOriWidth = e.width;
                    picOriHeight = e.height;
                }
            });

            tapGesture = new TapGestureRecognizer ();
			tapGesture.Tapped += (sender, e) => 
			{
                MonitorSelectedEventArgs args;
                // A MonitorImage can carry a location, a gateway state or both, and each one
                // present is reported in its own event.
                if (sender is MonitorImage)
                {

                    MonitorImage buf = (MonitorImage)sender;
                    if(buf.location != null && MonitorSelected != null)
                    {
                        args = new MonitorSelectedEventArgs();
                        args.location = buf.location;
                        MonitorSelected(this, args);
					}
                
                    if (buf.gatewayinarea != null && MonitorSelected != null)
                    {
                        args = new MonitorSelectedEventArgs();
                        args.gatewayinarea = buf.gatewayinarea;
                        MonitorSelected(this, args);
                    }
				}

                // For HeatMapIndicator senders, only the location is reported.
                if(sender is HeatMapIndicator)
                {
                    HeatMapIndicator buf = (HeatMapIndicator)sender;
                    if (buf.location != null && MonitorSelected != null)
                    {
                        args = new MonitorSelectedEventArgs();
                        args.location = buf.location;
                        MonitorSelected(this, args);
                    }

                }
            };

            if (string.IsNullOrEmpty(areaid))
            {
                throw new ArgumentNullException(nameof(areaid));
            }
            vm = new FloorPlanWithDetailsViewModel(areaid);

            BindingContext = vm;

            // CreateCenter is async void, so the constructor can return before a stored image has
            // finished loading.
            CreateCenter();
        }

        /// <summary>
        /// Resets zoom and pan to scale 1 with no offset, reloads the plan and redraws with the
        /// list for the current mode. The gateways passed here decide the gateway marker pictures.
        /// </summary>
        public void Reset(List<GatewayInArea> lsgtws)
		{
            _gateways = lsgtws;
			actualscale = 1.0f;

            moveX = 0.0f;
            moveY = 0.0f;
            cvZoom.Reset();

            CreateCenter();
            OnAppearing(heatmapmode ? _monitoredlocationsHeatmap : _monitoredlocations, _gateways);

		}

        /// <summary>
        /// Stores the heat map list and redraws without gateways, so _gateways becomes null.
        /// OnAppearing stores its argument according to heatmapmode, so the list is read back as
        /// heat map data only when that mode is on.
        /// </summary>
        public void ShowHeatMap(List<MonitoredLocation> ls)
		{
            _monitoredlocationsHeatmap = ls;
            actualscale = 1.0f;

            moveX = 0.0f;
            moveY = 0.0f;
            cvZoom.Reset();

            CreateCenter();
            OnAppearing(_monitoredlocationsHeatmap);
        }
        /// <summary>
        /// Callers cannot await this method, so the markers appear only after the polling below has
        /// finished.
        /// </summary>
        public async void OnAppearing(List<MonitoredLocation> ls, List<GatewayInArea> lsgtws = null, Issue _issue = null)
        {
            Log.Debug(TAG, ".OnAppearing");
            if(heatmapmode)
            {
                _monitoredlocationsHeatmap = ls;
            }
            else
            {
                _monitoredlocations = ls;
            }
            _gateways = lsgtws;
            issue = _issue;
            // Clears the markers from the previous draw, keeping the floor image at index 0.
            ImageDeleteChildrens();
            vm.UpdatePreviewAssets();

            // Polls every 100 ms until the reference image is laid out. The loop stops as soon as
            // either its width or its height reaches 1.
            while (imgReference.Width < 1 && imgReference.Height < 1) { await Task.Delay(100); }

            SetPreviewAssets();
        }

		/// <summary>
		/// Adds nothing to the base behaviour, and marker positions are not recomputed on resize.
		/// </summary>
		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);
		}

        /// <summary>
        /// Needs picOriWidth and picOriHeight from an Inflate message first. With zeros, the ratios
        /// below divide by zero.
        /// </summary>
        private void SetPreviewAssets()
        {
            string buf = "";
            Log.Debug(TAG, ".SetPreviewAssets");
            picWidth = imgFloor.Width;
            picHeight = imgFloor.Height;

            // Marker size grows with zoom: at scale 1 it is 12 + 2 = 14 on a phone and 12 + 6 = 18
            // on a tablet. Heat map markers use a fixed size instead.
            double monitorsize = this.monitorsize + (actualscale * ((Device.Idiom == TargetIdiom.Tablet) ? 6: 2));
            if(heatmapmode)
            {
                monitorsize = (Device.Idiom == TargetIdiom.Tablet) ? 94 : 47;
            }

            double centerX = 0.0f;
            double centerY = 0.0f;

            double nRatio = picOriWidth / picOriHeight;
            double widthRatio = picWidth / picOriWidth;
            double heightRatio = picHeight / picOriHeight;

            // Aspect fit: the smaller ratio makes the whole bitmap fit. For example, a 1000 by 500
            // bitmap in a 400 by 400 view gives ratios 0.4 and 0.8, so the fitted size is 400 by
            // 200.
            double scaleFactor = Math.Min(widthRatio, heightRatio);

            double scaleWidth = picOriWidth * scaleFactor;
            double scaleHeight = picOriHeight * scaleFactor;

            // These two checks clamp the fitted size to the view if it still exceeds it, keeping
            // the aspect ratio.
            if(scaleWidth > picWidth)
            {
                scaleWidth = picWidth;
                scaleHeight = scaleWidth / nRatio;
            }

            if (scaleHeight > picHeight)
            {
                nRatio = scaleWidth / scaleHeight;
                scaleHeight = picHeight;
                scaleWidth = scaleHeight * nRatio;
            }

            // From here on these fields hold the fitted size, so later calls and the zoom handler
            // compute from it rather than from the bitmap size.
            picOriWidth = scaleWidth;
            picOriHeight = scaleHeight;

            // Letterbox offsets. In the example above, centerX is 0 and centerY is (400 - 200) / 2
            // = 100.
            centerX = (picWidth - picOriWidth) / 2;
            centerY = (picHeight - picOriHeight) / 2;

            moveX = 0;
            moveY = 0;

            // When zoomed in, the pan keeps the scaled image centred on the fitted image. For
            // example, width 400 at scale 2 gives moveX = (400 - 800) / 2 = -200.
            if (actualscale > 1)
            {
                moveX = (1 * (float)picOriWidth) - (actualscale * (float)picOriWidth);
                moveY = (1 * (float)picOriHeight) - (actualscale * (float)picOriHeight);

                moveX /= 2;
                moveY /= 2;

            }

            if (heatmapmode)
            {
                // Heat map markers load their picture by file name, not from the embedded
                // resources used in the normal view.
                foreach (var item in _monitoredlocationsHeatmap)
                {
                    MonitorImage indicator = new MonitorImage()
                    {
                        AutomationId = item.Id,

                        location = item
                    };

                    indicator.GestureRecognizers.Add(tapGesture);
                    buf = GetHeatMapColor(item.RelativeToMaximum) + ".png";
                    indicator.Source = buf;

                    // FloorPlanPosition is a fraction of the fitted size. For example, X 0.5 on a
                    // 400-wide image at scale 1 with no offsets lands at 200.
                    double newX = item.FloorPlanPosition.X * picOriWidth * actualscale + moveX + centerX;
                    double newY = item.FloorPlanPosition.Y * picOriHeight * actualscale + moveY + centerY;

                    // The constraints centre the marker on its point using its measured size. The
                    // zero-duration LayoutTo below then sets the centred bounds directly from
                    // monitorsize.
                    floorPlan.Children.Add(indicator,
                                   Constraint.RelativeToParent((RelativeLayout parent) =>
                                       {
                                           return newX - indicator.Width / 2;
                                       }),
                                   Constraint.RelativeToParent((RelativeLayout parent) =>
                                       {
                                           return newY - indicator.Height / 2;
                                       }),
                                   Constraint.Constant(monitorsize),
                                   Constraint.Constant(monitorsize));

                    Rectangle rect = indicator.Bounds;
                    rect.X = (newX - (monitorsize / 2));
                    rect.Y = (newY - (monitorsize / 2));
                    rect.Width = monitorsize;
                    rect.Height = monitorsize;
                    indicator.LayoutTo(rect, 0, null);

                    Log.Debug(TAG, string.Format("{0}: {1}, {2}", item.Name, newX, newY));
                }
            }
            else
            {
                foreach (var item in _monitoredlocations)
                {
                    MonitorImage existingTrap = new MonitorImage()
                    {
                        AutomationId = item.Id,
                        location = item
                    };
                    existingTrap.GestureRecognizers.Add(tapGesture);

                    // The picture name is built from AggregatedStatus, with a mismatch prefix when
                    // the sensor mode differs. Inactive locations ignore the status entirely.
                    if (item.Active)
                    {
                        if (item.HasSensorModeMismatch)
                        {
                            buf = "monitormismatch" + item.AggregatedStatus;
                        }
                        else
                        {
                            buf = "monitor" + item.AggregatedStatus;
                        }
                    }
                    else
                    {
                        buf = "monitorInactive";
                    }


                    existingTrap.Source = ImageSource.FromResource("SELDALIX.UI.Images." + buf + ".png");

                    double newX = item.FloorPlanPosition.X * picOriWidth * actualscale + moveX + centerX;
                    double newY = item.FloorPlanPosition.Y * picOriHeight * actualscale + moveY + centerY;

                    floorPlan.Children.Add(existingTrap,
                                  Constraint.RelativeToParent((RelativeLayout parent) =>
                                      {
                                          return newX - existingTrap.Width / 2;
                                      }),
                                  Constraint.RelativeToParent((RelativeLayout parent) =>
                                      {
                                          return newY - existingTrap.Height / 2;
                                      }),
                                  Constraint.Constant(monitorsize),
                                  Constraint.Constant(monitorsize));

                    Log.Debug(TAG, string.Format("{0}: {1}, {2}", item.Name, newX, newY));

                }

                // Gateways come from the view model. The list passed in only supplies connection
                // state.
                foreach (var gateway in vm.AreaGateways)
                {
                    MonitorImage existingTrap = new MonitorImage() { 
                        gateway = gateway
                    };
                    // Only gateways found in _gateways get the tap handler and a green or red mark
                    // by connection. All others get the old-gateway mark and ignore taps.
                    if (_gateways != null)
                    {
                        GatewayInArea buf_gtwi = _gateways.Where(x => x.gatewayId == gateway.GatewayId).FirstOrDefault();
                        if (buf_gtwi != null)
                        {
                            existingTrap.gatewayinarea = buf_gtwi;
                            existingTrap.GestureRecognizers.Add(tapGesture);

                            if (buf_gtwi.connected)
                            {
                                existingTrap.Source = ImageSource.FromResource("SELDALIX.UI.Images.markGatewayGREEN.png");
                            }
                            else
                            {
                                existingTrap.Source = ImageSource.FromResource("SELDALIX.UI.Images.markGatewayRED.png");
                            }
                        }
                        else
                        {
                            existingTrap.Source = ImageSource.FromResource("SELDALIX.UI.Images.markOldGateway.png");
                        }

                    }
                    else
                    {
                        existingTrap.Source = ImageSource.FromResource("SELDALIX.UI.Images.markOldGateway.png");
                    }
                    // Gateway X and Y use the same fractional scheme as location positions.
                    double newX = gateway.X * picOriWidth * actualscale + moveX + centerX;
                    double newY = gateway.Y * picOriHeight * actualscale + moveY + centerY;

                    floorPlan.Children.Add(existingTrap,
                                 Constraint.RelativeToParent((RelativeLayout parent) =>
                                     {
                                         return newX - existingTrap.Width / 2;
                                     }),
                                 Constraint.RelativeToParent((RelativeLayout parent) =>
                                     {
                                         return newY - existingTrap.Height / 2;
                                     }),
                                 Constraint.Constant(monitorsize),
                                 Constraint.Constant(monitorsize));
				}
			}

			// Highlighting runs after all markers exist, because Animatemonitor searches the
			// layout children.
			if (issue != null)
			{
				Animatemonitor();
			}
        }

		/// <summary>
		/// Reloads the plan image and attaches the zoom handler. It is called from the constructor,
		/// Reset and ShowHeatMap.
		/// </summary>
		private async void CreateCenter()
		{
			if (vm.floorPlan != null && vm.FloorPlanPath != null)
			{
                // A stored image is read into bytes once. Each source factory wraps them in a new
                // stream, so the image can be decoded again whenever the source is read.
                if(Native.Instance.StoreData.ImageExist(vm.FloorPlanPath))
				{
                    var imageByteArray = Native.Instance.StoreData.LoadFile(Native.Instance.StoreData.GetImagePath(vm.FloorPlanPath));
                    imgReference.Source = ImageSource.FromStream(() => new System.IO.MemoryStream(imageByteArray));
                    imgFloor.Source = ImageSource.FromStream(() => new System.IO.MemoryStream(imageByteArray));

                    await Task.Delay(250);
                }

			}
			else
			{
                // When the view model has no floor plan or no path, the path is used as an
                // embedded resource name, and only imgFloor receives it.
                imgFloor.Source = ImageSource.FromResource(vm.FloorPlanPath);

			}

			// Removing before adding keeps a single subscription however often CreateCenter runs.
			cvZoom.ImageViewTouched -= ImgFloorPlan_ImageViewTouched;
			cvZoom.ImageViewTouched += ImgFloorPlan_ImageViewTouched;


		}

        /// <summary>
        /// Removes every child after the first. With five children the loop runs four times, each
        /// time removing index 1, leaving only index 0.
        /// </summary>
        private void ImageDeleteChildrens()
        {
            if (floorPlan.Children.Count > 1)
            {
                for (int i = floorPlan.Children.Count; i > 1; i--)
                {
                    floorPlan.Children.RemoveAt(1);
                }
            }
        }
    

        /// <summary>
        /// Maps a share of the maximum to a colour: above 0.66 up to 1 is red, above 0.33 is
        /// orange, and above 0 is yellow. Everything else, including 0, negatives, values above 1
        /// and NaN, is green. For example, 0.5 gives indicatorOrange.
        /// </summary>
        private string GetHeatMapColor(double relativeToMaximum)
        {
            if(relativeToMaximum > 0.66 && relativeToMaximum <= 1)
            {
                return "indicatorRed";
            }
            if(relativeToMaximum > 0.33 && relativeToMaximum <= 0.66)
            {
                return "indicatorOrange";
            }
            if (relativeToMaximum > 0 && relativeToMaximum <= 0.33)
            {
                return "indicatorYellow";
            }
            return "indicatorGreen";
        }

        /// <summary>
        /// Moves existing markers over 100 ms instead of recreating them. It saves the scale, so a
        /// later redraw sizes and places markers at that zoom.
        /// </summary>
        private void ImgFloorPlan_ImageViewTouched(ImageCoordsEvent e)
        {
            Log.Debug(TAG, "[ORIGINAL]: X:" + e.originalX.ToString() + " Y:" + e.originalY.ToString());
            Log.Debug(TAG, "[MOVE]: X:" + e.moveX.ToString() + " Y:" + e.moveY.ToString());
            Log.Debug(TAG, "[TRANSFORM]: X:" + e.transformX.ToString() + " Y:" + e.transformY.ToString());
            Log.Debug(TAG, "[SCALE]: X:" + e.scale.ToString());

            actualscale = e.scale;
            moveX = e.moveX;
            moveY = e.moveY;

            double centerX = 0.0f;
            double centerY = 0.0f;

            // Unlike in SetPreviewAssets, the letterbox offset is multiplied by the scale here.
            centerX = (picWidth - picOriWidth) / 2 * e.scale;
            centerY = (picHeight - picOriHeight) / 2 * e.scale;

            double monitorsize = this.monitorsize + (e.scale * ((Device.Idiom == TargetIdiom.Tablet) ? 6 : 2));
            if (heatmapmode)
            {
                monitorsize = (Device.Idiom == TargetIdiom.Tablet) ? 94 : 47;
            }

            // Only MonitorImage children move, and the floor image keeps its place. Heat map
            // markers are MonitorImage too, so they are moved here as well.
            foreach (View ex in floorPlan.Children)
            {
                if(ex is MonitorImage)
                {
                    if (((MonitorImage)ex).gateway != null)
                    {
                        // The gateway must still be in vm.AreaGateways. A missing id gives null,
                        // and the next line then throws.
                        var gateway = vm.AreaGateways.Where(x => x.GatewayId == ((MonitorImage)ex).gateway.GatewayId).FirstOrDefault();
                        double newX = gateway.X * picOriWidth * e.scale + e.moveX + centerX;
                        double newY = gateway.Y * picOriHeight * e.scale + e.moveY + centerY;
                        Rectangle rect = ex.Bounds;
                        rect.X = (newX - (monitorsize / 2));
                        rect.Y = (newY - (monitorsize / 2));
                        rect.Width = monitorsize;
                        rect.Height = monitorsize;
                        ex.LayoutTo(rect, 100, null);
                    }
                    else

                    {
                        // Monitor markers are looked up by id in the list for the current mode, so
                        // that list must hold every location that has a marker.
                        var location = (heatmapmode ? _monitoredlocationsHeatmap : _monitoredlocations).Where(x => x.Id == ((MonitorImage)ex).location.Id).FirstOrDefault();
                        // A marker flagged isWarning sits one marker width to the right of its
                        // point.
                        double newX = location.FloorPlanPosition.X * picOriWidth * e.scale + e.moveX + centerX + ( ((MonitorImage)ex).isWarning ? monitorsize : 0);
                        double newY = location.FloorPlanPosition.Y * picOriHeight * e.scale + e.moveY + centerY;
                        Rectangle rect = ex.Bounds;
                        rect.X = (newX - (monitorsize / 2));
                        rect.Y = (newY - (monitorsize / 2));
                        rect.Width = monitorsize;
                        rect.Height = monitorsize;
                        ex.LayoutTo(rect, 100, null);
                    }

                }
            }
            
        }

		/// <summary>
		/// Needs the issue field to be set. Starts the animation on each marker whose gateway id or
		/// location id equals the issue's MonitoredLocationId.
		/// </summary>
		public void Animatemonitor()
		{
			foreach (View ex in floorPlan.Children)
			{
				if (ex is MonitorImage)
				{

					if (((MonitorImage)ex).gateway != null)
					{
                        if (issue.MonitoredLocationId == ((MonitorImage)ex).gateway.GatewayId)
                        {
                            ((MonitorImage)ex).MakeAnimation();
						}
					}
					else
					{
                        if(issue.MonitoredLocationId == ((MonitorImage)ex).location.Id)
                        {
							((MonitorImage)ex).MakeAnimation();
						}
					}

				}
			}
		}


    }

    /// <summary>
    /// Carries either a location or a gateway state. The tap handler fills one property per event
    /// and leaves the other null.
    /// </summary>
    public class MonitorSelectedEventArgs : EventArgs
    {
        public MonitoredLocation location { get; set; }
        public GatewayInArea gatewayinarea { get; set; }
	}
}

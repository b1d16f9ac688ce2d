/*
 * Lets the user mark where a device goes in an area: on a zoomable floor-plan image, or by
 * dropping a pin on a map when the view model reports a map area. The constructor builds the view
 * model and, for floor plans, the image layout (CreateCenter), then wires the add button and the
 * change label. OnAppearing refreshes the preview data and either builds the map (CreateMap,
 * SetPreviewAssetsMap) or draws existing assets and gateways (SetPreviewAssets). Each touch on the
 * image clears the overlays and redraws every marker at its normalised position times image size,
 * zoom scale and pan offset. The chosen point is kept in imgFloorPlan.XEvent/YEvent or in the
 * selected map pin, and the add button reads it to build the asset and move on to a scan page or,
 * in an on-site survey, to a message popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Pages;
using SELDALIX.UI.Renderer;
using SELDALIX.UI.Extensions;

using Plugin.Geolocator;
using SELDALIX.UI.Core;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Position = Xamarin.Forms.Maps.Position;
using Distance = Xamarin.Forms.Maps.Distance;
using Map = Xamarin.Forms.Maps.Map;
using MapSpan = Xamarin.Forms.Maps.MapSpan;
using PinType = Xamarin.Forms.Maps.PinType;
using SELDALIX.UI.Resx;
using System.Threading.Tasks;

namespace SELDALIX.UI
{
	public partial class FloorPlanPage : ContentPage, ITapLock
	{
		private static readonly string TAG = "FloorPlanPage";

		/// <summary>
		/// Read-only flags fixed per instance; when true, existing assets (and, below, gateways)
		/// are drawn as old-style markers both on first display and after every touch redraw.
		/// </summary>
		private readonly bool ENABLE_PREV_ASSETS = true;
		private readonly bool ENABLE_PREV_GATEWAYS = true;

		/// <summary>
		/// Layout whose first child is the image container (the zoom container on Android, the
		/// image itself on iOS) and whose later children are all overlay markers;
		/// ImageDeleteChildrens depends on that order. It stays null for map areas.
		/// </summary>
		private RelativeLayout floorPlan;
		private TouchImage imgFloorPlan;
		/// <summary>
		/// The single marker for the chosen location; it is removed before each re-add, so at most
		/// one copy is in the layout.
		/// </summary>
		private Image mouseTrap;
		/// <summary>
		/// Layout coordinates of the chosen-location marker; its constraint lambdas read these
		/// fields at layout time, so updating them and re-adding the marker moves it.
		/// </summary>
		private float positionX;
		private float positionY;
		private FloorPlanViewModel vm;
		/// <summary>
		/// Current map position, overwritten in turn by the device location, the area address, the
		/// my-location button and map taps.
		/// </summary>
		private Position pos;
		/// <summary>
		/// Backend monitor list, fetched only while it is null or empty.
		/// </summary>
		private List<MonitoredLocation> monitoredLocations;
		/// <summary>
		/// Area details, fetched once in CreateMap and then reused on later appearances.
		/// </summary>
		private AreaAddress area;
		/// <summary>
		/// Last Android Down point in unscaled image coordinates; its default (0,0) means no Down
		/// has happened yet, so later move or zoom events are ignored.
		/// </summary>
		private Point currentPointTapped;

		private Survey _survey = null;
		private bool _isOnSiteSurvey = false;
		/// <summary>
		/// Survey popup; OnDisappearing forwards to it while it has not yet received a message.
		/// </summary>
		private SurveySensorMessagePopup awaitMessages;

		public FloorPlanPage(DeviceInstallationDetails deviceDetails, bool isOnSiteSurvey = false, Survey survey = null)
		{
			Log.Debug(TAG, ".ctor");

			InitializeComponent();

            _survey = survey;
            _isOnSiteSurvey = isOnSiteSurvey;

            if (isOnSiteSurvey) {
                lblChange.IsVisible = false;
            }
            

			// BarcodesCount comes from the device asset type and later decides the scan page: 2
			// leads to ScanSensorIdPage, any other value to ScanMonitorIdPage.
			deviceDetails.BarcodesCount = Repository.Instance.GetDeviceAssetType(deviceDetails.DeviceVariant).AmmountOfBarcodes;
			// A missing AreaId stops construction before the view model exists.
			if (deviceDetails.AreaId == null)
			{
				throw new ArgumentNullException("AreaId");
			}
			vm = new FloorPlanViewModel(deviceDetails);
			BindingContext = vm;

			Title = AppResources.FLOORPLANPAGE_TITLE;

			if (deviceDetails.BarcodesCount == 2)
			{
				lblTouchAssetLocation.Text = vm.DeviceDetails.MonitoredLocation == null ? AppResources.TOUCH_ASSET_LOCATION : AppResources.TOUCH_EDIT_ASSET_LOCATION + vm.DeviceDetails.MonitoredLocation.Name;
			}
			else
			{
				lblTouchAssetLocation.Text = AppResources.TOUCH_XIGNAL_LOCATION;
			}

			// Whichever branch ran above, the label text ends up built from the asset type's
			// Label.
			lblTouchAssetLocation.Text = "Tap the location of the "+ Repository.Instance.GetDeviceAssetType(deviceDetails.DeviceVariant).Label;

			// Map areas use the mapMonitor view from the page markup, so the image layout is only
			// built otherwise.
			if (!vm.IsMapArea)
			{
				CreateCenter();
			}

			// Created once and placed only after a touch, or in SetPreviewAssets when a monitored
			// location is already set.
			mouseTrap = new Image
			{
			    Source = ImageSource.FromResource("SELDALIX.UI.Images.mark.png")
			};

			btnAddAsset.Clicked += async(s, e) => {
				if (this.AquireTapLock()) {
					// Survey mode writes into the existing deviceDetails.Asset, so that asset must
					// already exist here.
					if (isOnSiteSurvey) {

						if (!vm.IsMapArea) {
							var confirmVM = new ConfirmDeviceDeploymentViewModel(deviceDetails);

							deviceDetails.Asset.MonitoredLocationName = confirmVM.MonitoredLocationName;
							if (vm.DeviceDetails.MonitoredLocation != null) {
								// A preset monitored location wins over any tap; its stored
								// position is already normalised.
								deviceDetails.Asset.X = vm.DeviceDetails.MonitoredLocation.FloorPlanPosition.X;
								deviceDetails.Asset.Y = vm.DeviceDetails.MonitoredLocation.FloorPlanPosition.Y;
							} else {
								// The raw tap is normalised to the image size and rounded to 4
								// decimals: XEvent 150 on a 600-wide image gives 0.25.
								deviceDetails.Asset.X = Math.Round(imgFloorPlan.XEvent / imgFloorPlan.Width, 4);
								deviceDetails.Asset.Y = Math.Round(imgFloorPlan.YEvent / imgFloorPlan.Height, 4);
							}
						}

						awaitMessages = new SurveySensorMessagePopup(deviceDetails.Asset, Navigation, _survey);

						// Closing the survey popup only dismisses the popup host; the page stays
						// where it is.
						awaitMessages.Close += (object sender, EventArgs eventh) => {
							popMessage.DismissPopup();
						};

						// Measures the popup inside the parent's size and returns its requested
						// height, used for both centring and height.
						Func<RelativeLayout, double> getLoadH = (RelativeLayout parent) => {
							return awaitMessages.Measure(parent.Width, parent.Height).Request.Height;
						};

						Func<RelativeLayout, double> getLoadW = (RelativeLayout parent) => {
							return awaitMessages.Measure(parent.Width, parent.Height).Request.Width;
						};

						// The x constraint works out to a constant 10 and the width to
						// parent.Width - 20, leaving a 10-unit margin each side: a 400-wide parent
						// gives x 10 and width 380.
						popMessage.ShowPopup(awaitMessages,
							Constraint.RelativeToParent(parent => {
							return parent.Width / 2 - (parent.Width - 20) / 2;
						}),
							Constraint.RelativeToParent(parent => {
							return parent.Height / 2 - getLoadH(parent) / 2; ;
						}),
							Constraint.RelativeToParent(parent => {
							return parent.Width - 20;
						}),
							Constraint.RelativeToParent(parent => {
							return getLoadH(parent);
						})
						);

						// The tap lock is released as soon as the popup is shown; the popup stays
						// up on its own.
						this.ReleaseTapLock();
						return;
					} else {
						// Outside a survey a new asset replaces any earlier one, tied to the area
						// and the device variant's text.
						var asset = new Asset {
							OwningAreaId = deviceDetails.AreaId,
							DeviceVariant = deviceDetails.DeviceVariant.ToString()
						};
						if (!vm.IsMapArea) {
							if (vm.DeviceDetails.MonitoredLocation != null) {
								asset.X = vm.DeviceDetails.MonitoredLocation.FloorPlanPosition.X;
								asset.Y = vm.DeviceDetails.MonitoredLocation.FloorPlanPosition.Y;
							} else {
								asset.X = Math.Round(imgFloorPlan.XEvent / imgFloorPlan.Width, 4);
								asset.Y = Math.Round(imgFloorPlan.YEvent / imgFloorPlan.Height, 4);
							}
						}

						if (vm.IsMapArea) {
							// The selected pin is the one dropped by the map tap handler; every
							// pin is cast to CustomPin. Without one, the asset gets coordinates
							// 0,0.
							var pin = mapMonitor.Pins.Where(x => ((CustomPin)x).isSelected).FirstOrDefault();
							if (pin != null) {
								asset.Latitude = pin.Position.Latitude;
								asset.Longitude = pin.Position.Longitude;
							} else {
								asset.Latitude = 0;
								asset.Longitude = 0;
							}
						}

						deviceDetails.Asset = asset;

						Log.Debug(TAG, string.Format("Touched at : {0} {1}", asset.X, asset.Y));
						// Only a variant with 2 barcodes goes to the sensor scan page.
						if (deviceDetails.BarcodesCount == 2) {
							await Navigation.PushAsync(new ScanSensorIdPage(deviceDetails));
						} else
							await Navigation.PushAsync(new ScanMonitorIdPage(deviceDetails));
						this.ReleaseTapLock();
					}
				}
			};

			// The Change label opens the installation type page under the same tap lock as the add
			// button.
			TapGestureRecognizer installTapGestureRecognizer = new TapGestureRecognizer();
			installTapGestureRecognizer.Tapped += async(s, e) => {
				Log.Debug(TAG, "Touched change");

                if (this.AquireTapLock()) {
                    await Navigation.PushAsync(new ChangeInstallationTypePage(vm.DeviceDetails));
                    this.ReleaseTapLock();
                }
			};
			lblChange.GestureRecognizers.Add(installTapGestureRecognizer);
		}

		#region ITapLock impl
		/// <summary>
		/// Backing storage for the ITapLock helpers; the explicit implementation keeps it out of
		/// the page's public members.
		/// </summary>
		TapLock ITapLock.TapLockVar { get; set; }
		#endregion

		/// <summary>
		/// Runs on every appearance, including returns from pushed pages, so the map or the
		/// overlays are set up again each time.
		/// </summary>
		protected override async void OnAppearing()
		{
			Log.Debug(TAG, ".OnAppearing");
			vm.UpdatePreviewAssets();
			if (vm.IsMapArea)
			{
				await CreateMap();
			}
			else
			{
				SetPreviewAssets();
			}

			if (_isOnSiteSurvey) {
				if (_survey != null && !vm.IsMapArea) {
					// Earlier survey messages are only drawn on floor plans, never on the map.
					LoadPeviousMessages(_survey);
				}
			}

			base.OnAppearing();
			if (!vm.IsMapArea)
			{
				// The image gets the layout's size as it stands at this point in the appearance.
				imgFloorPlan.FloorWidth = (float)floorPlan.Width;
				imgFloorPlan.FloorHeight = (float)floorPlan.Height;
			}

			// CreateMap sets up the map only after the installation type was chosen by the user,
			// so on a first visit the map stays unconfigured until this pushed page returns and
			// OnAppearing runs again.
			if (!vm.DeviceDetails.WasInstallationTypeSelectedByUser)
			{
				Log.Debug(TAG, ".OnAppearing Installation Type is not selected, popping up ChangeInstallationTypePage to do so.");
                if (this.AquireTapLock()) {
                    await Navigation.PushAsync(new ChangeInstallationTypePage(vm.DeviceDetails, false));
                    this.ReleaseTapLock();
                }
			}
		}

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Only a popup still waiting for a message gets its disappearing hook called.
            if (awaitMessages != null && !awaitMessages.messageReceived)
            {
                awaitMessages.OnDisappearing();
            }
        }

        /// <summary>
        /// Each earlier survey message gets a small old-style marker placed at its normalised X/Y
        /// on the image at the given zoom and pan, as the other overlays are.
        /// </summary>
        private void LoadPeviousMessages(Survey survey, float scale = 1, float moveX = 0, float moveY = 0)
        {
			// Refills vm.Messages from the survey; this runs on appearance and after each touch,
			// once ImageDeleteChildrens has cleared the older markers.
			vm.LoadSurveyData(survey);

			foreach (MessageSurvey ms in vm.Messages) {
                var marker = new Image() {
                    Source = ImageSource.FromResource("SELDALIX.UI.Images.markOld.png")
                };
                // The lambdas capture ms, scale and pan, so each 10x10 marker stays centred on its
                // point: X 0.5 on a 600-wide image at scale 2 with moveX -300 gives 300 minus half
                // the marker width.
                floorPlan.Children.Add(
                    marker,
                    Constraint.RelativeToParent((parent) => { return (ms.X * imgFloorPlan.Width * scale + moveX) - (marker.Width / 2); }),
                    Constraint.RelativeToParent((parent) => { return (ms.Y * imgFloorPlan.Height * scale + moveY) - (marker.Height / 2); }),
                    Constraint.Constant(10),
                    Constraint.Constant(10)                    
					);


			}
		}

		/// <summary>
		/// Builds the floor-plan view: an aspect-fit image aligned to the top-left, wrapped per
		/// platform and placed in a clipped layout that is added to mainStack.
		/// </summary>
		private void CreateCenter()
		{
			imgFloorPlan = new TouchImage()
			{
				Aspect = Aspect.AspectFit,
				VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.Start,
			};

			// A stored floor plan loads from the local image path; otherwise FloorPlanPath is used
			// as an embedded resource name.
			if (vm.floorPlan != null && vm.FloorPlanPath != null) {
				imgFloorPlan.Source = ImageSource.FromFile(Native.Instance.StoreData.GetImagePath(vm.FloorPlanPath));
			} else {
				imgFloorPlan.Source = ImageSource.FromResource(vm.FloorPlanPath);
			}

			//Add tapped event for the floorplanner
			imgFloorPlan.ImageViewTouched += ImgFloorPlan_ImageViewTouched;

			// Only Android lets the image ask for the overlays to be cleared.
			if (Device.OS == TargetPlatform.Android)
			{
				imgFloorPlan.ImageDeleteViews += ImageDeleteChildrens;
			}

			// Clipping hides markers that a zoom or pan pushes outside the view.
			floorPlan = new RelativeLayout()
			{
				AutomationId = "floorPlanLayout",
				IsClippedToBounds = true
			};

			Grid myGrid;
			// On Android the image sits in a Grid inside a ZoomGestureContainer whose touches go
			// to the same handler; removing the handler before adding it keeps it from being
			// subscribed twice.
			if (Device.RuntimePlatform == "Android")
			{
				Grid grid = new Grid
				{
					Children = {
                        imgFloorPlan
                    }
				};

				var zoomContainer = new ZoomGestureContainer
				{
					Margin = 0,
					Content = grid
				};

				//Add tapped event for the floorplanner zoom circling
				zoomContainer.ImageViewTouched -= ImgFloorPlan_ImageViewTouched;
				zoomContainer.ImageViewTouched += ImgFloorPlan_ImageViewTouched;

				var zoomContainerContent = new ContentView
				{
					IsClippedToBounds = true,
					Content = zoomContainer,
				};

				floorPlan.Children.Add(
					zoomContainerContent,
					Constraint.Constant(0),
					Constraint.Constant(0),
					Constraint.RelativeToParent((parent) => { return parent.Width; }),
					Constraint.RelativeToParent((parent) => { return parent.Height; })
				);

			}

			// On iOS the image fills the layout directly. On other platforms the layout gets no
			// image.
			if (Device.RuntimePlatform == "iOS")
			{
				floorPlan.Children.Add(
					imgFloorPlan,
					Constraint.Constant(0),
					Constraint.Constant(0),
					Constraint.RelativeToParent((parent) => { return parent.Width; }),
					Constraint.RelativeToParent((parent) => { return parent.Height; })
				);

			}

			myGrid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
			myGrid.Children.Add(floorPlan);

			mainStack.Children.Add(myGrid);
		}

		/// <summary>
		/// Keeps only child 0, the image container, by removing index 1 count-1 times: 5 children
		/// give 4 removals. The chosen-location marker is removed too, and the touch handler
		/// re-adds it.
		/// </summary>
		private void ImageDeleteChildrens()
		{
			if (floorPlan.Children.Count() > 1)
			{
				for (int i = floorPlan.Children.Count(); i > 1; i--)
				{
					floorPlan.Children.RemoveAt(1);
				}
			}
		}

		//TouchImage events fired after each touch on the image
        private void ImgFloorPlan_ImageViewTouched(ImageCoordsEvent e)
		{
			Log.Debug(TAG, "[ORIGINAL]: X:" + e.originalX + " Y:" + e.originalY);
			Log.Debug(TAG, "[MOVE]: X:" + e.moveX + " Y:" + e.moveY);
			Log.Debug(TAG, "[TRANSFORM]: X:" + e.transformX + " Y:" + e.transformY);
			Log.Debug(TAG, "[SCALE]: X:" + e.scale);
			ImageDeleteChildrens();

            if (this.ENABLE_PREV_ASSETS)
            {
                foreach (Asset asset in this.vm.AreaAssets)
                {
                    Image existingTrap = new Image()
                    {
                        Source = ImageSource.FromResource("SELDALIX.UI.Images.markOld.png")
                    };
                    // Computed once per event and captured: X 0.25 on an 800-wide image at scale 2
                    // with moveX -100 gives 300.
                    var newX = asset.X * this.imgFloorPlan.Width * e.scale + e.moveX;
                    var newY = asset.Y * this.imgFloorPlan.Height * e.scale + e.moveY;
                    this.floorPlan.Children.Add(
                        existingTrap,
                        Constraint.RelativeToParent(parent => { return newX -
                            (existingTrap.Width / 2); }),
                        Constraint.RelativeToParent(parent => { return newY -
                            (existingTrap.Height / 2); }),
                        Constraint.Constant(10),
                        Constraint.Constant(10)
                    );
                }
            }

            if (this.ENABLE_PREV_GATEWAYS)
            {
                foreach (Gateway gateway in this.vm.AreaGateways)
                {
                    Image existingTrap = new Image()
                    {
                        Source = ImageSource.FromResource("SELDALIX.UI.Images.markOldGateway.png")
                    };
                    var newX = gateway.X * this.imgFloorPlan.Width * e.scale + e.moveX;
                    var newY = gateway.Y * this.imgFloorPlan.Height * e.scale + e.moveY;
                    this.floorPlan.Children.Add(
                        existingTrap,
                        Constraint.RelativeToParent(parent => { return newX -
                            (existingTrap.Width / 2); }),
                        Constraint.RelativeToParent(parent => { return newY -
                            (existingTrap.Height / 2); }),
                        Constraint.Constant(10),
                        Constraint.Constant(10)
                    );
                }
            }

            // With no preset location the user places the marker freely.
            if (this.vm.MonitoredLocation == null)
            {
                if (Device.RuntimePlatform == "Android")
                {
                    // A Down stores the raw tap in XEvent/YEvent, which the add button reads, and
                    // in currentPointTapped, then places the marker at tap * scale + pan.
                    if (e.type == MouseEventType.Down)
                    {
                        this.imgFloorPlan.XEvent = this.imgFloorPlan.currentXTapped;
                        this.imgFloorPlan.YEvent = this.imgFloorPlan.currentYTapped;
                        currentPointTapped = new Point(this.imgFloorPlan.currentXTapped, this.imgFloorPlan.currentYTapped);
                        this.positionX = this.imgFloorPlan.currentXTapped * e.scale + e.moveX;
                        this.positionY = this.imgFloorPlan.currentYTapped * e.scale + e.moveY;
                        this.floorPlan.Children.Remove(this.mouseTrap);
                        this.floorPlan.Children.Add(
                            this.mouseTrap,
                            Constraint.RelativeToParent(parent => { return positionX - (this.mouseTrap.Width / 2); }),
                            Constraint.RelativeToParent(parent => { return positionY - (this.mouseTrap.Height / 2); }),
                            Constraint.Constant(20),
                            Constraint.Constant(20)
                        );

                        this.vm.ButtonEnabled = true;
                    }
                    else
                    {
                        // Other event types move the marker to the stored tap under the new scale
                        // and pan, so it follows zooming; a point with X or Y at 0 is skipped.
                        if (currentPointTapped.X > 0 && currentPointTapped.Y > 0)
                        {
                            this.imgFloorPlan.XEvent = (float)currentPointTapped.X;
                            this.imgFloorPlan.YEvent = (float)currentPointTapped.Y;
                            this.positionX = (float)currentPointTapped.X * e.scale + e.moveX;
                            this.positionY = (float)currentPointTapped.Y * e.scale + e.moveY;
                            this.floorPlan.Children.Remove(this.mouseTrap);
                            this.floorPlan.Children.Add(
                                this.mouseTrap,
                                Constraint.RelativeToParent(parent => { return positionX - (this.mouseTrap.Width / 2); }),
                                Constraint.RelativeToParent(parent => { return positionY - (this.mouseTrap.Height / 2); }),
                                Constraint.Constant(20),
                                Constraint.Constant(20)
                            );

                            this.vm.ButtonEnabled = true;
                        }
                    }
                }
                else
                {
                    //Testing to find non-zero values. Sometimes AddTouch() fires two events and one has X= 0 Y = 0
                    if (e.originalX != 0 && e.originalY != 0)
                    {
                        this.floorPlan.Children.Remove(this.mouseTrap);
                        // This branch uses transformX/Y as given, without applying scale or pan.
                        this.positionX = e.transformX;
                        this.positionY = e.transformY;
                        this.floorPlan.Children.Add(
                            this.mouseTrap,
                            Constraint.RelativeToParent(parent => { return positionX - (this.mouseTrap.Width / 2); }),
                            Constraint.RelativeToParent(parent => { return positionY - (this.mouseTrap.Height / 2); }),
                            Constraint.Constant(20),
                            Constraint.Constant(20)
                        );
                        this.vm.ButtonEnabled = true;
                    }
                }
            }
            else
            {
                // A preset monitored location pins the marker to its stored position whatever was
                // tapped; only zoom and pan move it.
                this.floorPlan.Children.Remove(this.mouseTrap);

                this.floorPlan.Children.Add(
                    this.mouseTrap,
                    Constraint.RelativeToParent(parent => { return e.moveX +
                        (vm.MonitoredLocation.FloorPlanPosition.X * this.imgFloorPlan.Width * e.scale) - (this.mouseTrap.Width / 2); }),
                    Constraint.RelativeToParent(parent => { return e.moveY +
                        (vm.MonitoredLocation.FloorPlanPosition.Y * this.imgFloorPlan.Height * e.scale) - (this.mouseTrap.Height / 2); }),
                    Constraint.Constant(20),
                    Constraint.Constant(20)
                );
                this.vm.ButtonEnabled = true;
            }

            // Survey markers were cleared with the rest, so they are redrawn under the same
            // transform.
            if (this._isOnSiteSurvey && this._survey != null)
            {
                this.LoadPeviousMessages(this._survey, e.scale, e.moveX, e.moveY);
            }
		}

        /// <summary>
        /// First, unzoomed drawing of the overlays: positions are normalised value times image
        /// size, with no scale or pan, read at layout time so they follow the image's measured
        /// size.
        /// </summary>
        private void SetPreviewAssets()
        {
            Log.Debug(TAG, ".SetPreviewAssets");
            if (this.ENABLE_PREV_ASSETS)
            {
                foreach (Asset asset in this.vm.AreaAssets)
                {
                    Image existingTrap = new Image()
                    {
                        Source = ImageSource.FromResource("SELDALIX.UI.Images.markOld.png")
                    };
                    this.floorPlan.Children.Add(
                        existingTrap,
                        Constraint.RelativeToParent(parent => { return (asset.X * this.imgFloorPlan.Width) - (existingTrap.Width / 2); }),
                        Constraint.RelativeToParent(parent => { return (asset.Y * this.imgFloorPlan.Height) - (existingTrap.Height / 2); }),
                        Constraint.Constant(10),
                        Constraint.Constant(10)
                    );
                }
            }

            if (this.ENABLE_PREV_GATEWAYS)
            {
                foreach (Gateway gateway in this.vm.AreaGateways)
                {
                    Image existingTrap = new Image()
                    {
                        Source = ImageSource.FromResource("SELDALIX.UI.Images.markOldGateway.png")
                    };
                    this.floorPlan.Children.Add(
                        existingTrap,
                        Constraint.RelativeToParent(parent => { return (gateway.X * this.imgFloorPlan.Width) - (existingTrap.Width / 2); }),
                        Constraint.RelativeToParent(parent => { return (gateway.Y * this.imgFloorPlan.Height) - (existingTrap.Height / 2); }),
                        Constraint.Constant(10),
                        Constraint.Constant(10)
                    );
                }
            }
            // A preset location shows its marker and enables the button at once, without a tap.
            if (this.vm.MonitoredLocation != null)
            {
                this.floorPlan.Children.Add(
                    this.mouseTrap,
                    Constraint.RelativeToParent(parent => { return (vm.MonitoredLocation.FloorPlanPosition.X * this.imgFloorPlan.Width) - (this.mouseTrap.Width / 2); }),
                    Constraint.RelativeToParent(parent => { return (vm.MonitoredLocation.FloorPlanPosition.Y * this.imgFloorPlan.Height) - (this.mouseTrap.Height / 2); }),
                    Constraint.Constant(20),
                    Constraint.Constant(20)
                );
                this.vm.ButtonEnabled = true;
            }
        }

        //Prepares the MapView for indoor monitoring
        private async Task CreateMap()
        {
			// A latitude or longitude of exactly 0 is treated as no location; in every such case
			// the page is popped after the alert, whether or not settings are opened.
			await App.GetCurrentLocation();

			if (SELDALIX.Core.App.location != null) {
				pos = new Position(SELDALIX.Core.App.location.Latitude, SELDALIX.Core.App.location.Longitude);

				//Check if had null location
				if (pos.Latitude == 0 || pos.Longitude == 0) {
					if (Device.RuntimePlatform == Device.Android) {
						//Check if had permission
						var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location);
						if (status == PermissionStatus.Granted) {
							var popSettings = await DisplayAlert("Error", AppResources.WE_NEED_LOCATION, AppResources.SETTINGS, "Cancel");

							if (popSettings) {
								var settingsService = DependencyService.Get<ISettingsService>();
								settingsService.OpenSettings();
								await Navigation.PopAsync();
								return;
							} else {
								await Navigation.PopAsync();
								return;
							}
						} else {
							var popSettings = await DisplayAlert("Error", AppResources.WE_NEED_LOCATION_PERMISSIONS, AppResources.SETTINGS, "Cancel");

							if (popSettings) {
								var settingsService = DependencyService.Get<ISettingsService>();
								settingsService.OpenAndroidPermissions();
								await Navigation.PopAsync();
								return;
							} else {
								await Navigation.PopAsync();
								return;
							}
						}
					} else if (Device.RuntimePlatform == Device.iOS) {
						var popSettings = await DisplayAlert("Error", AppResources.WE_NEED_LOCATION, AppResources.SETTINGS, "Cancel");

						if (popSettings) {
							var settingsService = DependencyService.Get<ISettingsService>();
							settingsService.OpenSettings();
							await Navigation.PopAsync();
							return;
						} else {
							await Navigation.PopAsync();
							return;
						}
					}
				}

				// The map is only configured once the user chose the installation type.
				if (vm.DeviceDetails.WasInstallationTypeSelectedByUser) {
					// The area is fetched once behind a PleaseWaitPage modal, which is closed
					// further down.
					if (area == null) {
						await Navigation.PushModalAsync(new PleaseWaitPage());
						area = await vm.GetArea(vm.CustomerId, vm.AreaId);
					}

					// With no assets or gateways the map centres on the area address when its
					// latitude is non-zero, otherwise on the device position, at a 0.1-mile
					// radius.
					if (vm.AreaAssets.Count == 0 && vm.AreaGateways.Count == 0) {
						//Sets the region to the Shelter or any Asset location visible from the start
						if (area != null && area.address != null && area.address.location != null && area.address.location.lat != 0) {
							pos = new Position(area.address.location.lat, area.address.location.lng);
						}

						mapMonitor.MoveToRegion(MapSpan.FromCenterAndRadius(pos, Distance.FromMiles(.1)));

					} else {

						await SetPreviewAssetsMap();
					}

					// The modal is only on the stack when the area was fetched on this run, hence
					// the count check.
					if (Navigation.ModalStack.Count() > 0) {
						//close loading animation
						await Navigation.PopModalAsync();
					}
					//Listener for my location FAB
					TapGestureRecognizer tgr = new TapGestureRecognizer {
						NumberOfTapsRequired = 1
					};
					// The my-location button drops earlier current-position pins, adds a fresh one
					// from the latest device location and zooms to 0.3 miles, on the main thread
					// since it changes the pins.
					tgr.Tapped += (sender, e) =>
					{
						Device.BeginInvokeOnMainThread(() => {
							//Remove all pins on the map which are the current position
							pos = new Position(SELDALIX.Core.App.location.Latitude, SELDALIX.Core.App.location.Longitude);

							foreach (var mapMonitorPin in mapMonitor.Pins.Where(x => ((CustomPin)x).CurrentPosition).ToArray()) {
								mapMonitor.Pins.Remove(mapMonitorPin);
							}
							CustomPin locationPin = new CustomPin
							{
								Type = PinType.Place,
								Position = pos,
								Label = "Your location",
								Address = "Your location",
								CurrentPosition = true,
								isGateway = false,
								isSelected = false
							};
							mapMonitor.Pins.Add(locationPin);

							mapMonitor.MoveToRegion(MapSpan.FromCenterAndRadius(pos, Distance.FromMiles(.3)));
						});
					};
					btnCenter.GestureRecognizers.Add(tgr);

					//If we tap on the map we add a pin
					mapMonitor.Tapped += (sender, e) => {
						// A map tap replaces the previous selected non-gateway pin, so at most one
						// monitor pin is selected, and that pin is what the add button reads.
						pos = new Position(e.Position.Latitude, e.Position.Longitude);

						foreach (var customPin in mapMonitor.Pins.Where(x => ((CustomPin)x).isSelected && !((CustomPin)x).isGateway).ToArray()) {
							mapMonitor.Pins.Remove(customPin);
						}
						CustomPin monitorPin = new CustomPin
						{
							Type = PinType.Place,
							Position = pos,
							Label = "Monitor",
							Address = "Monitor",
							CurrentPosition = false,
							isGateway = false,
							isSelected = true
						};
						mapMonitor.Pins.Add(monitorPin);

						if (Device.RuntimePlatform == Device.Android) {
							mapMonitor.UpdatePins(false);
						}

						vm.ButtonEnabled = true;
					};
				}
			}
		}

		/// <summary>
		/// Puts gateway and monitor pins on the map, then frames them or falls back to the area
		/// address. Entries whose coordinates are null or 0 get no pin.
		/// </summary>
		private async Task SetPreviewAssetsMap()
		{
			if (monitoredLocations == null || monitoredLocations.Count == 0) {
				monitoredLocations = await vm.GetMonitors(vm.DeviceDetails.AreaId);
			}

            //Pins for Gateways
            foreach (Gateway gateway in this.vm.AreaGateways)
            {
                // A gateway that matches an area asset by deviceId takes that asset's GPS
                // position; otherwise its own latitude and longitude are used.
                if (area != null && area.Assets.Any(x => x.deviceId == gateway.GatewayId))
                {
                    var asset = area.Assets.Where(x => x.deviceId == gateway.GatewayId).FirstOrDefault();
                    if (asset.GpsLocation != null && asset.GpsLocation.lat != 0 && asset.GpsLocation.lat != null && asset.GpsLocation.lng != 0 && asset.GpsLocation.lng != null)
                    {
                        CustomPin monitorGatewayPin = new CustomPin
                        {
                            Type = PinType.Place,
                            Position = new Position((double)asset.GpsLocation.lat, (double)asset.GpsLocation.lng),
                            Label = gateway.GatewayId,
                            Address = gateway.GatewayId,
                            CurrentPosition = false,
                            isGateway = true,
                            isSelected = false
                        };
                        mapMonitor.Pins.Add(monitorGatewayPin);
                    }
                }
                else 
				{
					if (gateway.Latitude != null && gateway.Longitude != null && gateway.Latitude != 0 && gateway.Longitude != 0)
					{
						CustomPin monitorGatewayPin = new CustomPin
						{
							Type = PinType.Place,
							Position = new Position((double)gateway.Latitude, (double)gateway.Longitude),
							Label = gateway.GatewayId,
							Address = gateway.GatewayId,
							CurrentPosition = false,
							isGateway = true,
							isSelected = false
						};
						mapMonitor.Pins.Add(monitorGatewayPin);
					}
				}
            }
            
			//Pins for Monitors
			foreach (Asset mon in vm.AreaAssets)
            {
                // Monitors match backend entries by SensorId against DeviceId. A match without
                // usable GPS gets no pin, even if the asset has its own coordinates.
                if (monitoredLocations.Any(x => x.DeviceId == mon.SensorId))
                {
					var monitorFromBackend = monitoredLocations.Where(x => x.DeviceId == mon.SensorId).FirstOrDefault();
					if (monitorFromBackend.GpsLocation != null && monitorFromBackend.GpsLocation.Lat != 0 && monitorFromBackend.GpsLocation.Lng != 0)
					{
						var asset = monitoredLocations.Where(x => x.DeviceId == mon.SensorId).FirstOrDefault();
						CustomPin monitorPin = new CustomPin
						{
							Type = PinType.Place,
							Position = new Position(asset.GpsLocation.Lat,asset.GpsLocation.Lng),
							Label = mon.MonitoredLocationName,
							Address = mon.MonitoredLocationName,
							CurrentPosition = false,
							isGateway = false,
							isSelected = false
						};
						mapMonitor.Pins.Add(monitorPin);
					}
                } else
				{
					if (mon.Latitude != null && mon.Longitude != null && mon.Latitude != 0 && mon.Longitude != 0)
					{
						CustomPin monitorPin = new CustomPin
						{
							Type = PinType.Place,
							Position = new Position((double)mon.Latitude, (double)mon.Longitude),
							Label = mon.MonitoredLocationName,
							Address = mon.MonitoredLocationName,
							CurrentPosition = false,
							isGateway = false,
							isSelected = false
						};
						mapMonitor.Pins.Add(monitorPin);

					}
				}
                
            }

            // With any pins the camera is moved to show them; with none, which can happen even
            // when assets exist but lack coordinates, the map centres on the area address at 0.1
            // miles.
            if (mapMonitor.Pins.Count > 0)
            {
                mapMonitor.MoveCamera = true;
                mapMonitor.UpdatePins(true);
            }
            else
            {
                //If we do not have pins we center on the customers location
                if (area != null && area.address != null && area.address.location != null && area.address.location.lat != 0)
                {
                    pos = new Position(area.address.location.lat, area.address.location.lng);
                    mapMonitor.MoveToRegion(MapSpan.FromCenterAndRadius(pos, Distance.FromMiles(.1)));
                }
            }
        }
        
    }
}

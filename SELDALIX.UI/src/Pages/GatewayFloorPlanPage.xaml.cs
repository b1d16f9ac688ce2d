/*
 * Lets the user choose where a new gateway goes, either as a point on a floor-plan image or as a
 * pin on a map, depending on the area type reported by GatewayFloorPlanViewModel. On a floor plan,
 * touch events from the image or its zoom container clear and redraw a marker for the choice and
 * smaller markers for the area's existing assets and gateways. Those markers are placed by
 * constraint lambdas that read shared fields at layout time. On a map, appearing checks the device
 * location, loads the area once, drops pins for existing devices and wires taps that replace the
 * single selected gateway pin. The add button turns the choice into a Gateway, stores it on the
 * installation details and pushes the sensor-scan page.
 */
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Renderer;
using SELDALIX.UI.Resx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    public partial class GatewayFloorPlanPage : ContentPage, ITapLock
    {
        /// <summary>
        /// Switches for drawing markers for the area's existing assets (this one) and gateways (the
        /// next), used by both floor-plan drawing passes; the map pins ignore them.
        /// </summary>
        readonly bool ENABLE_PREV_ASSETS = true;
        readonly bool ENABLE_PREV_GATEWAYS = true;
        private static readonly string TAG = typeof(GatewayFloorPlanPage).Name;

        /// <summary>
        /// Clipping layout whose first child is the floor-plan view (the zoom wrapper on Android,
        /// the image on iOS); every later child is a marker and is removed on each redraw.
        /// </summary>
        private RelativeLayout floorPlan;
        private TouchImage imgFloorPlan;
        /// <summary>
        /// The single marker for the user's choice, created once in the constructor and moved by
        /// removing and re-adding this same instance.
        /// </summary>
        private Image mouseTrap;
        /// <summary>
        /// Center of the chosen point inside floorPlan; the marker's constraint lambdas read these
        /// fields when layout runs, so they must hold the new values before the marker is added.
        /// </summary>
        private float positionX, positionY;
        private GatewayFloorPlanViewModel vm;
        /// <summary>
        /// Current map center or tapped map position, overwritten by the location check, the area
        /// address, the center button and map taps.
        /// </summary>
        private Position pos;
        /// <summary>
        /// Monitor records for the area, fetched on first use and fetched again only while null or
        /// empty.
        /// </summary>
        private List<MonitoredLocation> monitoredLocations;
        /// <summary>
        /// Area details, loaded once per page instance; null means not loaded yet, which is also
        /// the only case that shows the please-wait modal.
        /// </summary>
        private AreaAddress area;
        /// <summary>
        /// Last tap in image coordinates, truncated to whole numbers; the default (0,0) means no
        /// tap yet, so later non-tap events don't place a marker.
        /// </summary>
        Point currentPointTapped;

        /// <summary>
        /// State behind AquireTapLock and ReleaseTapLock; every navigation handler here pushes only
        /// when AquireTapLock returns true and releases after the push completes.
        /// </summary>
        TapLock ITapLock.TapLockVar { get; set; }

        /// <summary>
        /// A null AreaId throws ArgumentNullException before the view model is built or bound. The
        /// floor-plan view is built here for non-map areas only; map setup waits for OnAppearing.
        /// isOnSiteSurvey hides the change link and, with survey, is passed on to the scan page.
        /// </summary>
        public GatewayFloorPlanPage(DeviceInstallationDetails deviceDetails, bool isOnSiteSurvey = false, Survey survey = null)
        {
            Log.Debug(TAG, ".ctor");
            InitializeComponent();

            if (isOnSiteSurvey)
            {
                lblChange.IsVisible = false;
            }

            if (deviceDetails.AreaId == null)
            {
                throw new ArgumentNullException("AreaId");
            }

            vm = new GatewayFloorPlanViewModel(deviceDetails);

            BindingContext = vm;

            Title = AppResources.FLOORPLANPAGE_TITLE;

            if(!vm.IsMapArea)
            {
                this.CreateCenter();
            }

            mouseTrap = new Image
            {
                Source = ImageSource.FromResource("SELDALIX.UI.Images.markGateway.png")
            };

            // Builds a GATEWAY device of the RSSI variant owned by the same area, fills in its
            // position from whichever view is in use, and forwards it.
            btnAddAsset.Clicked += async (s, e) =>
            {
                if (this.AquireTapLock())
                {
                    var device = new Gateway()
                    {
                        DeviceType = DeviceType.GATEWAY.ToString(),
                        DeviceVariant = DeviceVariant.RSSI.ToString(),
                        OwningAreaId = deviceDetails.AreaId
                    };

                    // Stores the touch as a fraction of the image size rounded to 4 places: XEvent
                    // 150 on an image 400 wide gives 0.375, and YEvent 123 on a height of 370
                    // gives 0.33243…, stored as 0.3324. The drawing passes multiply such fractions
                    // back by the rendered size.
                    if(!vm.IsMapArea)
                    {
                        device.X = Math.Round(imgFloorPlan.XEvent / imgFloorPlan.Width, 4);
                        device.Y = Math.Round(imgFloorPlan.YEvent / imgFloorPlan.Height, 4);
                        Log.Debug(TAG, String.Format("Touched at :{0} {1}", device.X, device.Y));
                    }

                    if(vm.IsMapArea)
                    {
                        // Selected pins are created only by map taps, and each tap first removes
                        // earlier selected gateway pins, so this finds the latest tap; before any
                        // tap the coordinates fall back to 0,0.
                        var selectedPin = mapMonitor.Pins.Where(x => ((CustomPin)x).isSelected).FirstOrDefault();

                        if (selectedPin != null)
                        {
                            device.Latitude = selectedPin.Position.Latitude;
                            device.Longitude = selectedPin.Position.Longitude;
                        } else
                        {
                            device.Latitude = 0;
                            device.Longitude = 0;
                        }
                            

                        Log.Debug(TAG, String.Format("Touched at :{0} {1}", device.Latitude, device.Longitude));
                    }

                    // The new gateway travels to the next page on the shared details object; the
                    // lock is released only once PushAsync has finished.
                    deviceDetails.Gateway = device;
                    await Navigation.PushAsync(new GatewayScanSensorIdPage(deviceDetails, false, isOnSiteSurvey, survey));
                    this.ReleaseTapLock();
                }
            };

            // The change link opens ChangeInstallationTypePage for the same details object, under
            // the same tap lock as the add button.
            var tap = new TapGestureRecognizer();
            tap.Tapped += async (s, e) =>
            {
                Log.Debug(TAG, "Touched change");

                if (this.AquireTapLock())
                {
                    await Navigation.PushAsync(new ChangeInstallationTypePage(deviceDetails));
                    this.ReleaseTapLock();
                }
            };
            lblChange.GestureRecognizers.Add(tap);
        }

        /// <summary>
        /// Runs on every appearance, including returns from pushed pages. Map areas call Android's
        /// mapMonitor.Appearing before CreateMap. Floor plans refresh the preview lists and add
        /// their markers before base.OnAppearing, then hand the layout's current size to the image.
        /// </summary>
        protected override async void OnAppearing()
        {
            Log.Debug(TAG, ".OnAppearing");

            if (vm.IsMapArea)
            {
                if (Device.RuntimePlatform == Device.Android)
                {
                    mapMonitor.Appearing();
                }

                await CreateMap();
            }

            if (!vm.IsMapArea)
            {
                // The preview lists are refreshed before SetPreviewAssets reads AreaAssets and
                // AreaGateways, so markers reflect the latest data on each appearance.
                vm.UpdatePreviewAssets();
                SetPreviewAssets();
            }

            base.OnAppearing();

            if (!vm.IsMapArea)
            {
                imgFloorPlan.FloorWidth = (float)floorPlan.Width;
                imgFloorPlan.FloorHeight = (float)floorPlan.Height;
            }

            // While the installation type is not marked as chosen, the page forwards to
            // ChangeInstallationTypePage; CreateMap skips its area setup in that state, so the map
            // is only filled on a later appearance once the flag is set.
            if(!vm.DeviceDetails.WasInstallationTypeSelectedByUser)
            {
                Log.Debug(TAG, $".{nameof(OnAppearing)} Installation Type is not selected, popping up {nameof(ChangeInstallationTypePage)} to do so.");
                if (this.AquireTapLock())
                {
                    await Navigation.PushAsync(new ChangeInstallationTypePage(vm.DeviceDetails));
                    this.ReleaseTapLock();
                }
            }
        }

        #region FloorPlan
        /// <summary>
        /// Builds the floor-plan view once, from the constructor, and appends it to mainStack
        /// inside an expanding Grid. On Android the image sits in a Grid inside
        /// ZoomGestureContainer inside a clipping ContentView; on iOS the image is the layout's
        /// first child directly; on any other platform floorPlan gets no image.
        /// </summary>
        void CreateCenter()
        {
            imgFloorPlan = new TouchImage
            {
                Aspect = Aspect.AspectFit,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start
            };

            // A stored floor plan is loaded from the file path that StoreData resolves for
            // FloorPlanPath; otherwise FloorPlanPath is used as an embedded resource name.
            if (vm.floorPlan != null && vm.FloorPlanPath != null)
            {
                imgFloorPlan.Source = ImageSource.FromFile(Native.Instance.StoreData.GetImagePath(vm.FloorPlanPath));
            } else
            {
                imgFloorPlan.Source = ImageSource.FromResource(vm.FloorPlanPath);
            }

            imgFloorPlan.ImageViewTouched += ImgFloorPlan_ImageViewTouched;

            // Android alone also lets the image request removal of the markers through
            // ImageDeleteViews.
            if (Device.OS == TargetPlatform.Android)
            {
                imgFloorPlan.ImageDeleteViews += ImageDeleteChildrens;
            }

            floorPlan = new RelativeLayout
            {
                IsClippedToBounds = true
            };

            var gridContent = new Grid();

            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android)
            {
                gridContent.Children.Add(imgFloorPlan);

                var zoomLayout = new SELDALIX.UI.Extensions.ZoomGestureContainer
                {
                    Margin = 0,
                    Content = gridContent
                };

                // Unsubscribing first keeps the handler attached once to this container; the image
                // itself is also subscribed, so touches from either end in the same handler.
                zoomLayout.ImageViewTouched -= ImgFloorPlan_ImageViewTouched;
                zoomLayout.ImageViewTouched += ImgFloorPlan_ImageViewTouched;

                var zoomContent = new ContentView
                {
                    IsClippedToBounds = true,
                    Content = zoomLayout
                };

                // The wrapper fills floorPlan, and as its first child it is the one
                // ImageDeleteChildrens keeps.
                floorPlan.Children.Add(zoomContent,
                           xConstraint: Constraint.Constant(0),
                           yConstraint: Constraint.Constant(0),
                           widthConstraint: Constraint.RelativeToParent(parent => parent.Width),
                           heightConstraint: Constraint.RelativeToParent(parent => parent.Height));
            }

            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
            {
                floorPlan.Children.Add(imgFloorPlan,
                            xConstraint: Constraint.Constant(0),
                            yConstraint: Constraint.Constant(0),
                            widthConstraint: Constraint.RelativeToParent(parent => parent.Width),
                            heightConstraint: Constraint.RelativeToParent(parent => parent.Height));
            }

            var grid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
            grid.Children.Add(floorPlan);

            mainStack.Children.Add(grid);
        }

        /// <summary>
        /// Removes every child after index 0, keeping only the floor-plan view. With 5 children the
        /// loop runs for index 5, 4, 3 and 2, each time removing whatever is at position 1, so 4
        /// markers go and 1 child stays.
        /// </summary>
        private void ImageDeleteChildrens()
        {
            if (floorPlan.Children.Count > 1)
            {
                for (int index = floorPlan.Children.Count; index > 1; index--)
                {
                    floorPlan.Children.RemoveAt(1);
                }
            }
        }

        /// <summary>
        /// Redraws all markers for a touch, zoom or move event. On Android the chosen point is kept
        /// in image coordinates and mapped to the screen with the event's scale and offset; on iOS
        /// the event's transformed point is used directly. Either path enables the add button once
        /// a marker is placed.
        /// </summary>
        void ImgFloorPlan_ImageViewTouched(ImageCoordsEvent e)
        {
            Log.Debug(TAG, "[ORIGINAL]: X:" + e.originalX + " Y:" + e.originalY);
            Log.Debug(TAG, "[MOVE]: X:" + e.moveX + " Y:" + e.moveY);
            Log.Debug(TAG, "[TRANSFORM]: X:" + e.transformX + " Y:" + e.transformY);
            Log.Debug(TAG, "[SCALE]: X:" + e.scale);

            // Clearing first makes each event redraw from scratch instead of stacking copies of
            // the preview markers.
            ImageDeleteChildrens();

            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android)
            {
                // A type 0 event records a new tap: the image coordinates are saved for later
                // events and become XEvent and YEvent for the add button.
                if(e.type == 0)
                {
                    imgFloorPlan.XEvent = imgFloorPlan.currentXTapped;
                    imgFloorPlan.YEvent = imgFloorPlan.currentYTapped;

                    currentPointTapped = new Point((int)imgFloorPlan.currentXTapped, (int)imgFloorPlan.currentYTapped);

                    // Image coordinates are scaled and shifted to the layout: a tap at 100 with
                    // scale 2 and offset -50 lands at 100 × 2 − 50 = 150, and the 20-unit marker
                    // is drawn from 140 so its center sits on 150.
                    positionX = imgFloorPlan.currentXTapped * e.scale + e.moveX;
                    positionY = imgFloorPlan.currentYTapped * e.scale + e.moveY;

                    floorPlan.Children.Remove(mouseTrap);

                    floorPlan.Children.Add(mouseTrap,
                                               xConstraint: Constraint.RelativeToParent(parent => positionX - (mouseTrap.Width / 2)),
                                               yConstraint: Constraint.RelativeToParent(parent => positionY - (mouseTrap.Height / 2)),
                                               widthConstraint: Constraint.Constant(20),
                                               heightConstraint: Constraint.Constant(20));

                    // Enables the add button now that a position exists to save.
                    vm.ButtonEnabled = true;
                }

                else if (currentPointTapped.X > 0 && currentPointTapped.Y > 0)
                {
                    // Any other event type re-places the last tapped point under the new scale and
                    // offset, provided a tap has already set both coordinates above zero.
                    imgFloorPlan.XEvent = (float)currentPointTapped.X;
                    imgFloorPlan.YEvent = (float)currentPointTapped.Y;

                    positionX = (float)currentPointTapped.X * e.scale + e.moveX;
                    positionY = (float)currentPointTapped.Y * e.scale + e.moveY;

                    floorPlan.Children.Remove(mouseTrap);

                    floorPlan.Children.Add(mouseTrap,
                                               xConstraint: Constraint.RelativeToParent(parent => positionX - (mouseTrap.Width / 2)),
                                               yConstraint: Constraint.RelativeToParent(parent => positionY - (mouseTrap.Height / 2)),
                                               widthConstraint: Constraint.Constant(20),
                                               heightConstraint: Constraint.Constant(20));

                    vm.ButtonEnabled = true;
                }
            } else
            {
                // Both original coordinates must be nonzero, so an event at 0 on either axis
                // leaves the marker off and the button unchanged.
                if(e.originalX != 0.0f && e.originalY != 0.0f)
                {
                    floorPlan.Children.Remove(mouseTrap);

                    positionX = e.transformX;
                    positionY = e.transformY;

                    floorPlan.Children.Add(mouseTrap,
                                               xConstraint: Constraint.RelativeToParent(parent => positionX - (mouseTrap.Width / 2)),
                                               yConstraint: Constraint.RelativeToParent(parent => positionY - (mouseTrap.Height / 2)),
                                               widthConstraint: Constraint.Constant(20),
                                               heightConstraint: Constraint.Constant(20));

                    vm.ButtonEnabled = true;
                }
            }

            // Previews are stored as fractions, so they are scaled by the rendered size and the
            // event's zoom: X 0.25 on a width of 400 at scale 2 with offset -50 gives 0.25 × 800 −
            // 50 = 150. newX and newY are computed now, so these markers stay put until the next
            // event.
            if (ENABLE_PREV_ASSETS)
            {
                foreach (Asset asset in vm.AreaAssets)
                {
                    Image existingTrap = new Image
                    {
                        Source = ImageSource.FromResource("SELDALIX.UI.Images.markOld.png")
                    };

                    double newX = asset.X * ((imgFloorPlan.Width) * e.scale) + e.moveX;
                    double newY = asset.Y * ((imgFloorPlan.Height) * e.scale) + e.moveY;

                    floorPlan.Children.Add(existingTrap,
                                            xConstraint: Constraint.RelativeToParent((parent) => newX - (existingTrap.Width / 2)),
                                            yConstraint: Constraint.RelativeToParent(parent => newY - (existingTrap.Height / 2)),
                                            widthConstraint: Constraint.Constant(10),
                                            heightConstraint: Constraint.Constant(10));
                }
            }

            // Existing gateways use the same fraction-to-screen mapping as the assets, with their
            // own marker image.
            if (ENABLE_PREV_GATEWAYS)
            {
                foreach (Gateway gateway in vm.AreaGateways)
                {
                    Image existingTrap = new Image
                    {
                        Source = ImageSource.FromResource("SELDALIX.UI.Images.markOldGateway.png")
                    };

                    double newX = gateway.X * ((imgFloorPlan.Width) * e.scale) + e.moveX;
                    double newY = gateway.Y * ((imgFloorPlan.Height) * e.scale) + e.moveY;

                    floorPlan.Children.Add(existingTrap,
                                           xConstraint: Constraint.RelativeToParent((parent) => newX - (existingTrap.Width / 2)),
                                           yConstraint: Constraint.RelativeToParent(parent => newY - (existingTrap.Height / 2)),
                                           widthConstraint: Constraint.Constant(10),
                                           heightConstraint: Constraint.Constant(10));
                }
            }
        }

        /// <summary>
        /// Draws the unzoomed previews on appearance, before any touch event. These lambdas
        /// multiply by imgFloorPlan's size when layout runs, so markers follow the image as it is
        /// resized; the next touch event clears them and redraws with the zoom applied.
        /// </summary>
        private void SetPreviewAssets()
        {
            Log.Debug(TAG, ".SetPreviewAssets");

            if (ENABLE_PREV_ASSETS)
            {
                foreach (Asset asset in vm.AreaAssets)
                {
                    Image existingTrap = new Image
                    {
                        Source = ImageSource.FromResource("SELDALIX.UI.Images.markOld.png")
                    };

                    floorPlan.Children.Add(existingTrap,
                                           xConstraint: Constraint.RelativeToParent((parent) => (asset.X * imgFloorPlan.Width) - (existingTrap.Width / 2)),
                                           yConstraint: Constraint.RelativeToParent(parent => (asset.Y * imgFloorPlan.Height) - (existingTrap.Height / 2)),
                                           widthConstraint: Constraint.Constant(10),
                                           heightConstraint: Constraint.Constant(10));
                }
            }

            if (ENABLE_PREV_GATEWAYS)
            {
                foreach (Gateway gateway in vm.AreaGateways)
                {
                    Image existingTrap = new Image
                    {
                        Source = ImageSource.FromResource("SELDALIX.UI.Images.markOldGateway.png")
                    };

                    floorPlan.Children.Add(existingTrap,
                                            xConstraint: Constraint.RelativeToParent((parent) => (gateway.X * imgFloorPlan.Width) - (existingTrap.Width / 2)),
                                            yConstraint: Constraint.RelativeToParent(parent => (gateway.Y * imgFloorPlan.Height) - (existingTrap.Height / 2)),
                                            widthConstraint: Constraint.Constant(10),
                                            heightConstraint: Constraint.Constant(10));
                }
            }
        }


        #endregion

        #region Map
        /// <summary>
        /// Prepares the map. A missing location stops everything; a zero latitude or longitude
        /// prompts the user and pops the page on Android and iOS. Otherwise, once the installation
        /// type is chosen, it loads the area once, centers on it or shows existing devices, and
        /// wires the center button and map taps.
        /// </summary>
        private async Task CreateMap()
        {
            await App.GetCurrentLocation();

            if (SELDALIX.Core.App.location != null)
            {
                pos = new Position(SELDALIX.Core.App.location.Latitude, SELDALIX.Core.App.location.Longitude);

                // Either coordinate at 0 is treated as no usable fix; on platforms other than
                // Android and iOS execution continues with that position.
                if (pos.Latitude == 0 || pos.Longitude == 0)
                {
                    if (Device.RuntimePlatform == Device.Android)
                    {
                        // Android picks the message by permission state: granted means location
                        // itself is unavailable, so general settings are offered; otherwise the
                        // app permission screen is. Both answers pop the page.
                        var status = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Location);

                        if (status == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                        {
                            if (await DisplayAlert("Error", AppResources.WE_NEED_LOCATION, AppResources.SETTINGS, "Cancel"))
                            {
                                DependencyService.Get<ISettingsService>().OpenSettings();
                                await Navigation.PopAsync();
                            }
                            else
                            {
                                await Navigation.PopAsync();
                            }
                        }
                        else
                        {
                            if (await DisplayAlert("Error", AppResources.WE_NEED_LOCATION_PERMISSIONS, AppResources.SETTINGS, "Cancel"))
                            {
                                DependencyService.Get<ISettingsService>().OpenAndroidPermissions();
                                await Navigation.PopAsync();
                            }
                            else
                            {
                                await Navigation.PopAsync();
                            }
                        }
                        return;
                    }
                    else if (Device.RuntimePlatform == Device.iOS)
                    {
                        if (await DisplayAlert("Error", AppResources.WE_NEED_LOCATION, AppResources.SETTINGS, "Cancel"))
                        {
                            DependencyService.Get<ISettingsService>().OpenSettings();
                            await Navigation.PopAsync();
                        }
                        else
                        {
                            await Navigation.PopAsync();
                        }
                        return;
                    }
                }

                if (vm.DeviceDetails.WasInstallationTypeSelectedByUser)
                {
                    // The please-wait page is pushed only when the area still has to be fetched,
                    // so later appearances skip both the modal and the request.
                    if (area is null)
                    {
                        await Navigation.PushModalAsync(new PleaseWaitPage());
                        area = await vm.GetArea(vm.CustomerId, vm.AreaId);
                    }
                    

                    // With no existing devices the map centers at 0.1 miles on the area's address
                    // when its latitude is nonzero, else on the device location, and marks that
                    // spot as the current position.
                    if (vm.AreaAssets.Count == 0 && vm.AreaGateways.Count == 0)
                    {
                        if (area != null && area.address != null && area.address.location != null && area.address.location.lat != 0.0)
                        {
                            pos = new Position(area.address.location.lat, area.address.location.lng);
                        }

                        mapMonitor.MoveToRegion(MapSpan.FromCenterAndRadius(pos, Distance.FromMiles(.1)));
                        var locationPin = new CustomPin()
                        {
                            Type = PinType.Place,
                            Position = pos,
                            Label = "Your location",
                            Address = "Your location",
                            isGateway = false,
                            isSelected = false,
                            CurrentPosition = true
                        };

                        mapMonitor.Pins.Add(locationPin);
                    } 
                    else
                    {
                        await SetPreviewAssetsMap();
                    }

                    // Pops the please-wait page if any modal is on the stack; the pop is awaited
                    // before the handlers are attached.
                    if (Navigation.ModalStack.Count() > 0)
                        await Navigation.PopModalAsync();

                    var tapGestureRecognizer = new TapGestureRecognizer();
                    tapGestureRecognizer.NumberOfTapsRequired = 1;
                    tapGestureRecognizer.Tapped += (sender, e) =>
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // Re-reads the last known device location on each press, removes every
                            // current-position pin so only one remains, adds a fresh one and zooms
                            // to 0.3 miles around it.
                            pos = new Position(SELDALIX.Core.App.location.Latitude, SELDALIX.Core.App.location.Longitude);
                            foreach(var currentPositionPin in mapMonitor.Pins.Where(x => ((CustomPin)x).CurrentPosition).ToArray())
                            {
                                mapMonitor.Pins.Remove(currentPositionPin);
                            }

                            var locationPin = new CustomPin()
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

                    btnCenter.GestureRecognizers.Add(tapGestureRecognizer);

                    // Each map tap removes the earlier selected gateway pins and adds a new
                    // selected one, so the add button sees one choice and becomes enabled.
                    mapMonitor.Tapped += (sender, e) =>
                    {
                        pos = new Position(e.Position.Latitude, e.Position.Longitude);

                        var pins = mapMonitor.Pins.Where(x => ((CustomPin)x).isSelected && ((CustomPin)x).isGateway).ToArray();


                        foreach (Pin itemToRemove in pins)
                        {
                            mapMonitor.Pins.Remove(itemToRemove);
                        }

                        var locationPin = new CustomPin()
                        {
                            Type = PinType.Place,
                            Position = pos,
                            Label = "Monitor",
                            Address = "Monitor",
                            CurrentPosition = false,
                            isGateway = true,
                            isSelected = true
                        };

                        mapMonitor.Pins.Add(locationPin);

                        if(Device.RuntimePlatform == Device.Android)
                        {
                            // Android asks the map to redraw its pins without moving the camera,
                            // so the view stays where the user tapped.
                            this.mapMonitor.UpdatePins(movecamera: false);
                        }

                        vm.ButtonEnabled = true;
                    };
                }
            }
        }

        /// <summary>
        /// Pins the area's existing gateways and assets, then frames them. Each device prefers the
        /// location held by the area or monitor records and falls back to its own coordinates; a
        /// zero coordinate means no pin. It reads area, so CreateMap loads that first.
        /// </summary>
        private async Task SetPreviewAssetsMap()
        {
            if(monitoredLocations == null || monitoredLocations.Count == 0)
            {
                monitoredLocations = await vm.GetMonitors(vm.DeviceDetails.AreaId);
            }

            foreach (Gateway gateway in vm.AreaGateways)
            {
                // When the area lists the gateway, only that asset's GPS location is used; if that
                // location is missing or zero the gateway gets no pin, even when its own
                // coordinates are set.
                if (area.Assets.Any(x => x.deviceId == gateway.GatewayId))
                {
                    AssetAddress assetAddress = area.Assets.Where(x => x.deviceId == gateway.GatewayId).FirstOrDefault();

                    if (assetAddress.GpsLocation != null)
                    {
                        if (assetAddress.GpsLocation.lat != null && assetAddress.GpsLocation.lat != 0 
                            && assetAddress.GpsLocation.lng != null && assetAddress.GpsLocation.lng != 0)
                        {
                            var pin = new CustomPin()
                            {
                                Type = PinType.Place,
                                Position = new Position(assetAddress.GpsLocation.lat.Value, assetAddress.GpsLocation.lng.Value),
                                Label = gateway.GatewayId,
                                Address = gateway.GatewayId,
                                CurrentPosition = false,
                                isGateway = true,
                                isSelected = false
                            };

                            mapMonitor.Pins.Add(pin);
                        }
                    }
                }
                else if (gateway.Latitude != null && gateway.Longitude != null
                    && gateway.Latitude != 0 && gateway.Longitude != 0)
                {
                    var pin = new CustomPin()
                    {
                        Type = PinType.Place,
                        Position = new Position(gateway.Latitude.Value, gateway.Longitude.Value),
                        Label = gateway.GatewayId,
                        Address = gateway.GatewayId,
                        CurrentPosition = false,
                        isGateway = true,
                        isSelected = false
                    };

                    mapMonitor.Pins.Add(pin);
                }
            }

            // Assets follow the same rule, matched by SensorId against the monitor records instead
            // of the area's asset list.
            foreach (Asset asset in vm.AreaAssets)
            {
                if (monitoredLocations.Any(x => x.DeviceId == asset.SensorId))
                {
                    MonitoredLocation monitor = monitoredLocations.Where(x => x.DeviceId == asset.SensorId).FirstOrDefault();

                    if (monitor.GpsLocation != null && monitor.GpsLocation.Lat != 0 && monitor.GpsLocation.Lng != 0)
                    {
                        var pin = new CustomPin()
                        {
                            Type = PinType.Place,
                            Position = new Position(monitor.GpsLocation.Lat, monitor.GpsLocation.Lng),
                            Label = asset.MonitoredLocationName,
                            Address = asset.MonitoredLocationName,
                            CurrentPosition = false,
                            isGateway = false,
                            isSelected = false
                        };

                        mapMonitor.Pins.Add(pin);
                    }

                } else if (asset.Latitude != null && asset.Longitude != null
                    && asset.Latitude !=0 && asset.Longitude != 0)
                {
                    var pin = new CustomPin()
                    {
                        Type = PinType.Place,
                        Position = new Position(asset.Latitude.Value, asset.Longitude.Value),
                        Label = asset.MonitoredLocationName,
                        Address = asset.MonitoredLocationName,
                        CurrentPosition = false,
                        isGateway = false,
                        isSelected = false
                    };

                    mapMonitor.Pins.Add(pin);
                }
            }

            // With any pin, the camera is moved to fit the pins; with none, it falls back to the
            // area address at 0.1 miles when that latitude is nonzero, and otherwise the map view
            // is left as it was.
            if(mapMonitor.Pins.Count > 0)
            {
                mapMonitor.MoveCamera = true;
                this.mapMonitor.UpdatePins(movecamera: true);
            } 
            else if(area != null && area.address != null && area.address.location != null && area.address.location.lat != 0.0)
            {
                pos = new Position(area.address.location.lat, area.address.location.lng);
                mapMonitor.MoveToRegion(MapSpan.FromCenterAndRadius(pos, Distance.FromMiles(.1)));
            }
        }
        #endregion
    }
}

/*
 * Shows an area's floor plan with a marker for each of its assets and gateways, plus a button that
 * opens the area's device list. The constructor builds the view model for the area, then places
 * the floor plan image in a clipped relative layout. Each time the page appears, the view model's
 * preview data is refreshed and the markers are rebuilt. Marker positions are layout constraints
 * computed from the coordinates and the current image size, so they follow the image when it is
 * resized.
 */
using System;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Model;
using SELDALIX.Core.ViewModel;
using FreshMvvm;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELDALIX.UI.Renderer;
using SELDALIX.Core.Util;
using SELDALIX.UI.Pages;
using SELDALIX.Core;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Resx;
using SELDALIX.Core.Persistence;
using System.Collections.Generic;
using SELDALIX.UI.Core;

namespace SELDALIX.UI
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DevicesFloorPlanPage : ContentPage, ITapLock
    {
        private static readonly string TAG = "FloorPlanPage";

        /// <summary>
        /// floorPlan holds the image and all markers; imgFloorPlan is its first child, and its size
        /// drives marker positions.
        /// </summary>
        RelativeLayout floorPlan;
        Image imgFloorPlan;

        Image mouseTrap;
        float positionX, positionY;

        private readonly bool ENABLE_PREV_ASSETS = true;
        private readonly bool ENABLE_PREV_GATEWAYS = true;

        FloorPlanViewModel vm;

        /// <summary>
        /// Markers currently on the plan, tracked so the next SetPreviewAssets call can remove
        /// them.
        /// </summary>
        private readonly List<View> previewMarkers = new List<View>();

        public DevicesFloorPlanPage(string AreaId)
        {
            Log.Debug(TAG, ".ctor");
            InitializeComponent();
            // The null check runs after InitializeComponent but before the view model is built, so
            // a null area never reaches FloorPlanViewModel.
            if (AreaId == null)
            {
                throw new ArgumentNullException("AreaId");
            }

            // The view model must exist before CreateCenter, which reads its floor plan fields.
            vm = new FloorPlanViewModel(new DeviceInstallationDetails(AreaId, "RalsarexSensorMultiCatch"));
            BindingContext = vm;
           
            this.Title = AppResources.FLOORPLANPAGE_TITLE;
            CreateCenter();

            mouseTrap = new Image();
            mouseTrap.Source = ImageSource.FromResource("SELDALIX.UI.Images.mark.png");


            btnShowAreaList.Clicked += async delegate (Object s, EventArgs e)
            {
                if (this.AquireTapLock())
                {
                    Log.Debug(TAG, "Touched Devices Show List");
                    // The tap lock is held across the push, so a second tap before navigation
                    // completes is ignored.
                    await Navigation.PushAsync(new DeviceListPage(AreaId, vm.BreadCrumb));
                    this.ReleaseTapLock();
                }
            };
        }

        protected override void OnAppearing()
        {
            Log.Debug(TAG, ".OnAppearing");
            // Refreshing the data before drawing means the markers reflect changes made on pages
            // visited in between.
            vm.UpdatePreviewAssets();
            SetPreviewAssets();
            base.OnAppearing();
        }

        TapLock ITapLock.TapLockVar { get; set; }

        private void CreateCenter()
        {
            imgFloorPlan = new Image()
            {
                Aspect = Aspect.AspectFit,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
            };

            imgFloorPlan.IsEnabled = false;
            // A non-null stored floor plan means FloorPlanPath names an image in local storage,
            // resolved to a file path. Otherwise FloorPlanPath is used as an embedded resource id.
            if (vm.floorPlan != null)
            {
                imgFloorPlan.Source = ImageSource.FromFile(Native.Instance.StoreData.GetImagePath(vm.FloorPlanPath));
            }
            else
            {
                imgFloorPlan.Source = ImageSource.FromResource(vm.FloorPlanPath);
            }

            // Clipping to bounds hides any part of a marker near an edge that would spill outside
            // the plan.
            floorPlan = new RelativeLayout
            {
                IsClippedToBounds = true
            };

            // The image is pinned at (0,0) and sized to the layout, so the image's width and
            // height equal the layout's.
            floorPlan.Children.Add(imgFloorPlan, Constraint.Constant(0), Constraint.Constant(0),
               Constraint.RelativeToParent((parent) =>
               {
                   return parent.Width;
               }),
               Constraint.RelativeToParent((parent) =>
               {
                   return parent.Height;
               }));
            var grid = new Grid() { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };

            grid.Children.Add(floorPlan);

            mainStack.Children.Add(grid);

        }
        /// <summary>
        /// Markers from the previous call are removed, then one marker is added for every asset
        /// and gateway.
        /// </summary>
        private void SetPreviewAssets() {
            Log.Debug(TAG, ".SetPreviewAssets");
            // Earlier markers are removed by reference, which keeps repeated OnAppearing calls
            // from stacking duplicates.
            foreach (View marker in previewMarkers)
            {
                floorPlan.Children.Remove(marker);
            }
            previewMarkers.Clear();
            if (ENABLE_PREV_ASSETS) {
                foreach (Asset asset in vm.AreaAssets)
                {
                    Image existingTrap = new Image();
                    existingTrap.Source = ImageSource.FromResource("SELDALIX.UI.Images.markOld.png");
                    previewMarkers.Add(existingTrap);
                    // X and Y are fractions of the image size, and the marker is centred on the
                    // point. With X 0.5, image width 400 and marker width 10, the left edge is
                    // 0.5*400 - 10/2 = 195.
                    floorPlan.Children.Add(existingTrap,
                     Constraint.RelativeToParent((parent) =>
                     {
                         return asset.X * imgFloorPlan.Width - existingTrap.Width / 2;
                     }),
                    Constraint.RelativeToParent((parent) =>
                    {
                        return asset.Y * imgFloorPlan.Height - existingTrap.Height / 2;
                    }),
                    Constraint.Constant(10), Constraint.Constant(10));
                }
            }

            if(ENABLE_PREV_GATEWAYS)
            {
                // Gateways use the same centring formula with their own marker image. They are
                // added after assets, so they draw on top where markers overlap.
                foreach (Gateway gateway in vm.AreaGateways)
                {
                    Image existingTrap = new Image();
                    existingTrap.Source = ImageSource.FromResource("SELDALIX.UI.Images.markOldGateway.png");
                    previewMarkers.Add(existingTrap);
                    floorPlan.Children.Add(existingTrap,
                    Constraint.RelativeToParent((parent) =>
                    {
                        return gateway.X * imgFloorPlan.Width - existingTrap.Width / 2;
                    }),
                    Constraint.RelativeToParent((parent) =>
                    {
                        return gateway.Y * imgFloorPlan.Height - existingTrap.Height / 2;
                    }),
                   Constraint.Constant(10), Constraint.Constant(10));
                }
            }
        }
    }
}

/*
 * Shows where the asset being replaced sits on a floor plan and starts its replacement. The
 * constructor passes the asset to the base page and adds its detail view. It places a 20-by-20
 * marker at the view model's X and Y position and wires the replace button to the scan page for
 * the same asset.
 */
using SELDALIX.Core.Model;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Resx;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class ReplaceAssetFloorPlanPage : BaseFloorPlanPage<ReplaceAssetFloorPlanViewModel>
    {
        private static readonly string TAG = "ReplaceAssetFloorPlanPage";

        public ReplaceAssetFloorPlanPage(Asset replace) : 
            base(replace, AppResources.REPLACEASSETFLOORPLANPAGE_TITLE)
        {
            Log.Debug(TAG, ".ctor for sensorID = " + replace.SensorId);
            InitializeComponent();

            // overide the asset info box
            details.Children.Add(ViewCreator.FullDetailViewCreator(vm.Details, replace));

            imgFloorPlan.Source = imgFloorPlanSource;
            // vm.X and vm.Y are fractions of the image size, and subtracting half the marker size
            // centres the marker. For example, X 0.5 on a 400-wide image gives a left edge of 190.
            floorPlan.Children.Add(mouseTrap,
                Constraint.RelativeToParent(parent => (vm.X * imgFloorPlan.Width) - mouseTrap.Width / 2),
                Constraint.RelativeToParent(parent => (vm.Y * imgFloorPlan.Height) - mouseTrap.Height / 2),
                Constraint.Constant(20), Constraint.Constant(20));

            btnReplace.Clicked += async (s, e) =>
            {
                // The lock is released only after the push completes, so taps made during
                // navigation cannot push a second scan page.
                if (this.AquireTapLock())
                {
                    await Navigation.PushAsync(new ReplaceScanNewSensorIdPage(replace));
                    this.ReleaseTapLock();
                }
            };
        }
    }
}

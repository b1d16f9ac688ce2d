/*
 * Shows a duplicate asset's full details next to a floor plan image, with a marker at the asset's
 * position. The constructor fills the details container from the view model and the asset, sets
 * the floor plan image, places a fixed 20 by 20 marker, and wires the back button.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SELDALIX.Core.ViewModel;
using SELDALIX.Core.Util;
using SELDALIX.UI.Helpers;

using SELDALIX.UI.Resx;

namespace SELDALIX.UI.Pages
{
    public partial class DuplicateAssetPage : BaseFloorPlanPage<DuplicateAssetViewModel>
    {
        private static readonly string TAG = "DuplicateAssetPage";

        public DuplicateAssetPage(SELDALIX.Core.Model.Asset duplicate) : base( duplicate, AppResources.DUPLICATEASSETPAGE_TITLE)
        {
            Log.Debug(TAG, ".ctor for sensorID = "+duplicate.SensorId);
            InitializeComponent();

            details.Children.Add( ViewCreator.FullDetailViewCreator(vm.Details, duplicate) );

           imgFloorPlan.Source = imgFloorPlanSource;

            // X and Y are fractions of the image size, minus half the marker so it is centered on
            // the point: X 0.5 on a 400-wide image with a 20-wide marker gives 200 - 10 = 190.
            floorPlan.Children.Add(mouseTrap,
                              Constraint.RelativeToParent((parent) => {
                                  return vm.X * imgFloorPlan.Width - mouseTrap.Width/2;
                              }),
                              Constraint.RelativeToParent((parent) => {
                                  return vm.Y * imgFloorPlan.Height - mouseTrap.Height / 2;
                              }),
                              Constraint.Constant(20),
                              Constraint.Constant(20)
                             );
            
            btnBack.Clicked += BtnBack_Clicked;
        }
    }
}

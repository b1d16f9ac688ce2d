/*
 * Shows the full details of an Asset or a Gateway, together with its floor plan, with mouseTrap
 * placed at the view model's X and Y position. Any other object type gets no detail view.
 */
using SELDALIX.Core.Model;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceItemPage : BaseFloorPlanPage<DeviceItemPageViewModel>
    {
        private static readonly string TAG = "DeviceItemPage";
        public DeviceItemPage(object device) : base(device, AppResources.DUPLICATEASSETPAGE_TITLE)
        {
            Log.Debug(TAG, ".ctor");

            InitializeComponent();

            if (device is Asset)
            {
                var asset = (Asset)device;
                details.Children.Add(ViewCreator.FullDetailViewCreator(vm.Details, asset));
            }
            else if (device is Gateway)
            {
                var gateway = (Gateway)device;
                details.Children.Add(ViewCreator.FullDetailViewCreator(vm.Details, gateway));
            }

            imgFloorPlan.Source = imgFloorPlanSource;

            // vm.X and vm.Y act as fractions of the image size, and half of the 20-unit mouseTrap
            // is subtracted to centre it. For example, X = 0.5 on a 400-wide image puts its left
            // edge at 200 - 10 = 190.
            floorPlan.Children.Add(mouseTrap,
                xConstraint: Constraint.RelativeToParent((RelativeLayout parent) =>
                {
                    return (vm.X * imgFloorPlan.Width) - (mouseTrap.Width / 2);
                }),
                yConstraint: Constraint.RelativeToParent((RelativeLayout parent) =>
                {
                    return (vm.Y * imgFloorPlan.Height) - (mouseTrap.Height / 2);
                }),
                widthConstraint: Constraint.Constant(20),
                heightConstraint: Constraint.Constant(20));

            btnBack.Clicked += BtnBack_Clicked;
        }
    }
}

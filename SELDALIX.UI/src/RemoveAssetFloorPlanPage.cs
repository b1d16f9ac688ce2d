/*
 * Shows the floor plan of the asset being removed, marks its position, and confirms the removal
 * before opening the summary page. The base floor-plan page is built for the Remove operation with
 * the given sensor id, and it supplies the view model, image source and marker used here. The
 * confirm button warns when the same sensor still has an unsent add.
 */
using System;

using Xamarin.Forms;

using SELDALIX.Core;
using SELDALIX.Core.Util;
using SELDALIX.UI.Helpers;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Model;
using Xamarin.Forms.Xaml;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Pages;
using SELDALIX.UI.Resx;
using SELDALIX.UI.Core;

namespace SELDALIX.UI
{
    public partial class RemoveAssetFloorPlanPage : BaseFloorPlanPage<RemoveAssetFloorPlanPageViewModel>
    {
        static readonly string TAG = "RemoveAssetFloorPlanPage";

        public RemoveAssetFloorPlanPage(string sensorId) : base(sensorId, Operation.Remove, false, AppResources.REMOVE_ASSET_FLOORPLANPAGE_TITLE)
        {
            Log.Debug(TAG, ".ctor for sensorID = " + sensorId);

            InitializeComponent();

            // The sensor id is checked only after the base constructor and InitializeComponent
            // have already received it.
            if (sensorId == null)
            {
                throw new ArgumentNullException("sensorId");
            }

            details.Children.Add(ViewCreator.FullDetailViewCreator(vm.Details, vm.Asset));

            imgFloorPlan.Source = imgFloorPlanSource;

            // vm.X and vm.Y are fractions of the image size, and half the 20-unit marker is
            // subtracted to center it. For example, X=0.25 on a 400-wide image gives 100 - 10 =
            // 90.
            floorPlan.Children.Add(mouseTrap,
                Constraint.RelativeToParent((parent) => { return vm.X * imgFloorPlan.Width - mouseTrap.Width / 2; }),
                Constraint.RelativeToParent((parent) => { return vm.Y * imgFloorPlan.Height - mouseTrap.Height / 2; }),
                Constraint.Constant(20),
                Constraint.Constant(20));

            btnRemoveAssetConfirmation.Clicked += async (s, e) =>
            {
                if (this.AquireTapLock())  // *** Tap LOCK
                {
                    // Looks for a queued, unsent Add operation for the same sensor id.
                    var pendingAsset = Repository.Instance.GetAssetToSendBySensorId(vm.Asset.SensorId, Operation.Add);
                    bool confirmed = true;

                    // The confirmation dialog appears only when such a pending add exists;
                    // otherwise the removal proceeds without a prompt.
                    if (pendingAsset != null)
                    {
                        confirmed = await DisplayAlert(
                            AppResources.ERRORDETAILSFP_CONFIRM_DELETE_TITLE,
                            AppResources.ERRORDETAILSFP_CONFIRM_DELETE,
                            AppResources.ERRORDETAILSFP_YES,
                            AppResources.ERRORDETAILSFP_NO);
                    }

                    if (confirmed)
                    {
                        // ConfirmButtonClicked is evaluated only on confirmation, and its result
                        // is passed to the summary page. Declining leaves the user on this page.
                        await Navigation.PushAsync(new RemoveAssetSummaryPage(vm.ConfirmButtonClicked()));
                    }

                    this.ReleaseTapLock();  // *** Tap UNLOCK
                }


            };
        }
    }
}

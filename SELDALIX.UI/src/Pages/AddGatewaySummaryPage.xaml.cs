/*
 * Shows the summary after a gateway is added and offers two ways on: add another asset, or finish.
 * The area's IsFSN flag is read once in the constructor and decides both the label of the add-next
 * button and where that button navigates. Finishing clears the navigation stack and opens the sync
 * page modally. Both handlers share the page's tap lock, so a second tap is ignored while
 * navigation runs.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SELDALIX.UI.Resx;
using SELDALIX.UI.Renderer;
using SELDALIX.Core.Util;
using SELDALIX.UI.Helpers;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Model;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;

namespace SELDALIX.UI.Pages
{
    public partial class AddGatewaySummaryPage : GradientContentPage, ITapLock
    {
        static readonly string TAG = "AddGatewaySummaryPage";
        private AddGatewaySummaryViewModel vm;
        public AddGatewaySummaryPage (DeviceInstallationDetails deviceDetails)
		{
            Log.Debug(TAG, ".ctor");
			InitializeComponent ();
            // Looked up once here; the click handler below captures this value and does not read
            // the area again.
            bool isFSN = Repository.Instance.GetArea(deviceDetails.AreaId).IsFSN;
            if (isFSN)
            {
                btnAddNextAsset.Text = AppResources.ADD_NEXT_MONITOR;
            }
            vm = new AddGatewaySummaryViewModel(deviceDetails);
            BindingContext = vm;
            Title = AppResources.GATEWAY_ADDED_TITLE;
            lblGatewayID.Text = String.Format(AppResources.GATEWAY_ID, vm.GatewayId);
            btnAddNextAsset.Clicked += async (object sender, EventArgs args) =>
            {
                // The tap lock is held across the awaited navigation, so repeated taps during the
                // transition do nothing.
                if (this.AquireTapLock())
                {
                    if (!isFSN)
                    {
                        await Application.Current.MainPage.Navigation.PopAsync(false);
                    }
                    else
                    {
                        await SkipPageHelper.AreaNavigateTo(Navigation, vm.DeviceDetails.AreaId);
                    }
                    this.ReleaseTapLock();
                }
            };

            btnFinishWork.Clicked += async (sender, e) =>
            {
                if (this.AquireTapLock())
                {
                    Log.Debug(TAG, "btnFinishedwork.Clicked Popping");
                    // Popping to root first means the modal sync page opens over the root page
                    // rather than over this summary.
                    await Application.Current.MainPage.Navigation.PopToRootAsync(false);
                    Log.Debug(TAG, "btnFinishedwork.Clicked Pushing SyncPage");
                    await Application.Current.MainPage.Navigation.PushModalAsync(new SyncPage(false));
                    Log.Debug(TAG, "btnFinishedwork.Clicked Done");
                    this.ReleaseTapLock();
                }
            };

		}

        TapLock ITapLock.TapLockVar { get; set; }
    }
}

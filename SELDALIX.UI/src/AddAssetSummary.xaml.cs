/*
 * Shows the confirmation page after an asset has been added. It fills the title, ID labels and
 * button text from a view model built over the installation details passed in. Both buttons wrap
 * their navigation in the page's tap lock, so repeated taps start only one navigation at a time.
 * One button goes back to keep adding assets; the other clears the navigation stack and opens the
 * sync page modally.
 */
using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;
using SELDALIX.UI.Core;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Renderer;
using SELDALIX.UI.Resx;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI
{
    using VMs = SELDALIX.Core.ViewModel;

    public partial class AddAssetSummaryPage : GradientContentPage, ITapLock
    {
        private static readonly string TAG = "AddAssetSummaryPage";

        VMs.AddAssetSummaryViewModel vm;

        public AddAssetSummaryPage(DeviceInstallationDetails deviceDetails)
        {
            Log.Debug(TAG, ".ctor");

            InitializeComponent();

            vm = new VMs.AddAssetSummaryViewModel(deviceDetails);

            BindingContext = vm;

            DeviceAssetType device = Repository.Instance.GetDeviceAssetType(deviceDetails.DeviceVariant);

            // When the repository knows the variant, the word "Monitor" in the resource title is
            // replaced by the device type's label; otherwise the resource text is used unchanged.
            if (device != null)
                Title = AppResources.ASSET_ADDED_TITLE.Replace("Monitor", device.Label);
            else
                Title = AppResources.ASSET_ADDED_TITLE;

            // This is a READER building
            if (vm.DeviceDetails.BarcodesCount == 2)
            {
                // For now we're only suporting a sensor and a
                // monitor + sensor
                lblSensorID.Text = string.Format(AppResources.RETROFIT_ID, vm.SensorId);
                // A two-barcode scan may carry a sensor ID only, and then the monitor label is
                // hidden rather than showing an empty ID.
                if (!string.IsNullOrEmpty(vm.MonitorId))
                {
                    lblMonitorID.Text = string.Format(AppResources.MONITOR_ID, vm.MonitorId);
                }
                else
                {
                    lblMonitorID.IsVisible = false;
                }

                btnAddNextAsset.Text = AppResources.ADD_NEXT_MONITOR;
            }
            else
            {
                // With any other barcode count the sensor ID is the only ID, so it is shown in the
                // monitor label under the generic asset caption.
                lblSensorID.IsVisible = false;
                lblMonitorID.Text = string.Format(AppResources.ASSET_ID, vm.SensorId);
                btnAddNextAsset.Text = AppResources.ADD_NEXT_MONITOR;
            }

            btnAddNextAsset.Clicked += async (object sender, EventArgs args) =>
            {
                if (this.AquireTapLock())
                {
                    // Get the original area and see if it was a FSN category
                    // If it was, then we'll diaectly introduce operator into
                    // 'Add asset'
                    if (Repository.Instance.GetArea(vm.DeviceDetails.AreaId).IsFSN)
                    {
                        // Passes false for both of the flags that the area list passes as its
                        // monitored-locations and on-site-survey options.
                        await SkipPageHelper.AreaNavigateTo(Navigation, vm.DeviceDetails.AreaId, false, false);
                    }
                    else
                    {
                        // Otherwise pops the top page of the main navigation stack, without
                        // animation.
                        await Application.Current.MainPage.Navigation.PopAsync(false);
                    }

                    this.ReleaseTapLock();
                }
            };

            btnFinishWork.Clicked += async (object sender, EventArgs e) =>
            {
                if (this.AquireTapLock())
                {
                    Log.Debug(TAG, "btnFinishedwork.Clicked Popping");
                    await Application.Current.MainPage.Navigation.PopToRootAsync(false); //so the user can not go back to the list of assets after finish his work

                    Log.Debug(TAG, "btnFinishedwork.Clicked Pushing SyncPage");
                    // This runs after the pop, so the modal sync page sits over the root page;
                    // StartDownload is false here.
                    await Application.Current.MainPage.Navigation.PushModalAsync(new SyncPage(StartDownload: false));

                    Log.Debug(TAG, "btnFinishedwork.Clicked Done");

                    this.ReleaseTapLock();
                }
            };
        }


        /// <summary>
        /// Backing store that AquireTapLock and ReleaseTapLock use for this page.
        /// </summary>
        TapLock ITapLock.TapLockVar { set; get; }
    }
}

/*
 * Shows the sensor and monitor ids of the asset just handled, after adding them to the view
 * model's pending list. Scan Next opens a fresh barcode page and then drops this summary from the
 * stack. Finish Work covers the screen with a modal wait page while the view model sends its
 * updates, then closes it. Both buttons go through the page's tap lock.
 */
using System;
using System.Linq;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Pages;
using SELDALIX.UI.Renderer;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELDALIX.Core.Model;

namespace SELDALIX.UI
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class UpdateIRTSummaryPage : GradientContentPage, ITapLock
    {
        private UpdateIRTSummaryViewModel vm = new UpdateIRTSummaryViewModel();


        public UpdateIRTSummaryPage(DeviceInstallationDetails deviceDetails)
        {
            InitializeComponent();
            BindingContext = vm;

            // The constructor dereferences deviceDetails.Asset here and below, so the details
            // passed in must carry an asset.
            vm.InsertPestPacAsset(new PestPacAsset
            {
                SensorId = deviceDetails.Asset.SensorId,
                MonitorId = deviceDetails.Asset.MonitorId
            });
            lblSensorID.Text = string.Format(Resx.AppResources.RETROFIT_ID, deviceDetails.Asset.SensorId);

            // With no monitor id, the monitor label is hidden rather than shown with an empty
            // value.
            if (!string.IsNullOrEmpty(deviceDetails.Asset.MonitorId)) {
                lblMonitorID.Text = string.Format(Resx.AppResources.MONITOR_ID, deviceDetails.Asset.MonitorId);
            } else {
                lblMonitorID.IsVisible = false;
            }


            btnScanNext.Clicked += async (sender, args) =>
            {
                if (this.AquireTapLock()) {
                    await Navigation.PushAsync(new UpdateIRTPage());
                    // This page is removed only after the new page has been pushed, so going back
                    // from the new page skips this summary.
                    Methods.RemovePage(typeof(UpdateIRTSummaryPage), Navigation);
                    this.ReleaseTapLock();
                }
            };

            btnFinishWork.Clicked += async (sender, args) =>
            {
                if (this.AquireTapLock()) {
                    await Navigation.PushModalAsync(new PleaseWaitPage());
                    // The wait page stays on screen until this update finishes, and only then is
                    // it popped.
                    await vm.UpdatePestPacIRTs();
                    await Navigation.PopModalAsync();
                    this.ReleaseTapLock();
                }
            };
        }

        /// <summary>
        /// This property holds the TapLock state behind the ITapLock interface that the page
        /// implements.
        /// </summary>
        TapLock ITapLock.TapLockVar
        {
            get;
            set;
        }
    }
}

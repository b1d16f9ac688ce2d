/*
 * Confirms a device deployment. The page builds its view model from the installation details and
 * takes its title from the device variant's asset type. Its confirm button checks the
 * monitored-location name, queues the device for sync and rearranges the navigation stack so the
 * summary page opens. A tap lock keeps the confirm handler from running twice at once.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using SELDALIX.Core;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Extensions;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Resx;
using FreshMvvm;
using LaunchDarkly.Sdk.Client;
using Plugin.Connectivity;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;



namespace SELDALIX.UI{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmDeviceDeploymentPage : ContentPage, ITapLock {

        private static readonly string TAG = "ConfirmDeviceDeploymentPage";

        private ConfirmDeviceDeploymentViewModel vm;


        public ConfirmDeviceDeploymentPage(DeviceInstallationDetails deviceDetails) {
            Log.Debug(TAG,".ctor");
            InitializeComponent();
            vm = new ConfirmDeviceDeploymentViewModel(deviceDetails);
            BindingContext = vm;


            // The title template has the text "monitor" replaced by the asset type's label.
            // Replace is case-sensitive, so "Monitor" would stay as written. With no asset type,
            // the template is used unchanged.
            DeviceAssetType  Label = Repository.Instance.GetDeviceAssetType(deviceDetails.DeviceVariant);
            if (Label != null)
            {
                Title = AppResources.CONFIRMDEVICEMONITORDEPLOYMENTPAGE_TITLE.Replace("monitor",Label.Label);
            }
            else
            {
                Title = AppResources.CONFIRMDEVICEMONITORDEPLOYMENTPAGE_TITLE;
            }
            

            details.Children.Add(ViewCreator.DetailViewCreator(vm.Details, vm.DeviceDetails.Asset));
            MonitoredLocationName.TextChanged += MonitoredLocationName_TextChanged;
            BtnConfirmDeployment.Clicked += async delegate (object sender, EventArgs args)
            {
                // Taps are ignored while an earlier confirm is still running. The lock is released
                // only after the awaited push has finished or the error has been shown.
                if (this.AquireTapLock()){
                    // The name must be non-empty and unique within the asset's area. Otherwise
                    // nothing is synced or navigated, and only the error label is set.
                    if (!string.IsNullOrEmpty(MonitoredLocationName.Text) && MonitoredLocationName.Text.IsMonitoredLocationNameUnique(vm.AssetAreaId))
                    {           
                        FreshMvvm.FreshIOC.Container.Resolve<IBackendConnector>().TrySoftSync(deviceDetails.Asset.SensorId, deviceDetails.DeviceVariant);
                        bool IsFSN = Repository.Instance.GetArea(vm.DeviceDetails.AreaId).IsFSN;
                        // For areas flagged IsFSN, the floor plan is skipped entirely: no floor
                        // plan page is removed and no new one is inserted.
                        if (IsFSN == false)
                        {
                            Methods.RemovePage(typeof(FloorPlanPage), this.Navigation);
                        }
                        Methods.RemovePage(typeof(ScanSensorIdPage), this.Navigation);
                        Methods.RemovePage(typeof(ScanMonitorIdPage), this.Navigation);
                        if (IsFSN == false)
                        {
                            // A new floor plan page for the same area and variant is placed under
                            // this page. Once this page is removed after the push, going back from
                            // the summary lands on the floor plan.
                            this.Navigation.InsertPageBefore(new FloorPlanPage(new DeviceInstallationDetails(vm.AssetAreaId, vm.DeviceDetails.DeviceVariant)), this);
                        }
                        // The details returned by the queueing call, not the constructor's, are
                        // passed to the summary page.
                        DeviceInstallationDetails vmDetails = vm.AddDeviceToSyncQueue();
                        await this.Navigation.PushAsync(new AddAssetSummaryPage(vmDetails));
                        Methods.RemovePage(typeof(ConfirmDeviceDeploymentPage), this.Navigation);
                    }
                    else
                    {
                        lblErrorMessage.Text = AppResources.ERROR_MONITORED_LOCATION_VALIDATION;
                    }
                this.ReleaseTapLock();
                }
            };
        }

        TapLock ITapLock.TapLockVar { get; set; }

        private void MonitoredLocationName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any edit to the name clears a stale validation error.
            lblErrorMessage.Text = "";
        }
    }
}

/*
 * Shows a gateway's details for confirmation and, when BtnConfirmDeployment is tapped, moves the
 * user on to a summary page. The isFSN flag and deviceDetails.Operation decide both what the
 * constructor puts into the details layout and what the click handler does, so the two switches
 * must be kept in step. In the non-FSN path, the handler rebuilds the navigation stack so that a
 * fresh floor plan page sits behind AddGatewaySummaryPage. In the replace path, it sends the
 * device details to the backend behind a modal wait page and reports the outcome through
 * ReplaceFSNSummary. The handler body runs only when AquireTapLock succeeds.
 */
using System;
using SELDALIX.Core;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmGatewayDeploymentPage : ContentPage, ITapLock
    {
        private static readonly string TAG = "ConfirmGatewayDeploymentPage";
        private ConfirmGatewayDeploymentViewModel vm;
        
        public ConfirmGatewayDeploymentPage(DeviceInstallationDetails deviceDetails, bool isFSN = false)
        {
            Log.Debug(TAG, ".ctor");

            InitializeComponent();
            vm = new ConfirmGatewayDeploymentViewModel(deviceDetails);
            BindingContext = vm;

            Title = AppResources.CONFIRMGATEWAYDEPLOYMENTPAGE_TITLE;

            if (!isFSN)
            { 
                // Non-FSN pages read the gateway through vm.DeviceDetails rather than the
                // constructor argument.
                details.Children.Add(ViewCreator.DetailViewCreator(vm.Details, vm.DeviceDetails.Gateway));
            }
            else
            {
                switch (deviceDetails.Operation)
                {
                    // FIELD_SERVICE_REDEPLOY adds nothing to the layout, and the click handler
                    // also does nothing for it beyond taking and releasing the tap lock.
                    case Operation.FIELD_SERVICE_REDEPLOY:
                        break;
                    case Operation.FIELD_SERVICE_REDEPLOY_GATEWAY:
                        details.Children.Add(ViewCreator.DetailViewCreator(vm.Details, deviceDetails.Gateway));
                        // details is reassigned to the layout that AddMapToLayout returns.
                        details = ViewCreator.AddMapToLayout(details, deviceDetails.Latitude, deviceDetails.Longitude);
                        break;
                    case Operation.FIELD_SERVICE_REPLACE:
                    case Operation.FIELD_SERVICE_REPLACE_GATEWAY:
                        // Both replace operations share the comparison view, built from the view
                        // model's AreaAdress and the full deviceDetails.
                        details.Children.Add(ViewCreator.CompareDetailViewCreator(vm.Details, vm.AreaAdress, deviceDetails));
                        break;
                }
            }

            BtnConfirmDeployment.Clicked += async (sender, args) =>
            {
                if (this.AquireTapLock())
                {
                    if (!isFSN)
                    {
                        // Earlier floor plan and scan pages are dropped first, so Back from the
                        // next page does not return through them.
                        Methods.RemovePage(typeof(GatewayFloorPlanPage), Navigation);
                        Methods.RemovePage(typeof(GatewayScanSensorIdPage), Navigation);
                    }
                    else
                    {
                        Methods.RemovePage(typeof(MapPage), Navigation);
                        Methods.RemovePage(typeof(GatewayScanSensorIdPage), Navigation);
                    }

                    if (!isFSN)
                    {
                        // A new floor plan page in ADDING mode for vm.GatewayAreaId goes directly
                        // below this page. The summary is then pushed on top and this page
                        // removed, leaving the stack as ..., GatewayFloorPlanPage,
                        // AddGatewaySummaryPage.
                        Navigation.InsertPageBefore(new GatewayFloorPlanPage(new DeviceInstallationDetails(vm.GatewayAreaId, "GATEWAY", 1, InstallationMode.ADDING, null), false),this);
                        // vm.BtnOKClicked() runs before the push, and its result is what the
                        // summary page receives.
                        await Navigation.PushAsync(new AddGatewaySummaryPage(vm.BtnOKClicked()));
                        Methods.RemovePage(typeof(ConfirmGatewayDeploymentPage), Navigation);
                    }
                    else
                    {
                        switch (deviceDetails.Operation)
                        {
                            case Operation.FIELD_SERVICE_REDEPLOY:
                                break;
                            case Operation.FIELD_SERVICE_REDEPLOY_GATEWAY:
                                await Navigation.PushAsync(new AddGatewaySummaryPage(vm.BtnOKClicked()));
                                break;
                            case Operation.FIELD_SERVICE_REPLACE:
                            case Operation.FIELD_SERVICE_REPLACE_GATEWAY:
                                var p = new PleaseWaitPage();
                                var bcn = new BackendConnector();
                                // The wait page is modal. It is popped without animation on both
                                // the normal and the BackendException path before any summary is
                                // pushed.
                                await Navigation.PushModalAsync(p);
                                try
                                {
                                    var response = await bcn.RedeployFSN(vm.DeviceDetails);
                                    await Navigation.PopModalAsync(false);
                                    // A non-empty response pushes ReplaceFSNSummary with false and
                                    // removes this page. An empty response pushes it with true and
                                    // leaves this page on the stack below the summary.
                                    if (!response.Equals(string.Empty))
                                    {
                                        await Navigation.PushAsync(new ReplaceFSNSummary(false, ""));
                                        Methods.RemovePage(typeof(ConfirmGatewayDeploymentPage), Navigation);
                                    }
                                    else { await Navigation.PushAsync(new ReplaceFSNSummary(true, "")); } 
                                }
                                catch (BackendException e)
                                {
                                    await Navigation.PopModalAsync(false);
                                    // A BackendException gives the same true flag as an empty
                                    // response, plus the exception's message.
                                    await Navigation.PushAsync(new ReplaceFSNSummary(true, e.Message));
                                }
                                break;
                        }
                    }
                    this.ReleaseTapLock();
                }
            };
        }

        TapLock ITapLock.TapLockVar { get; set; }
    }
}

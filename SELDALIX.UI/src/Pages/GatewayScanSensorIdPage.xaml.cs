/*
 * Lets the user scan or type a gateway ID and, once it validates, moves on in one of three modes
 * chosen by the constructor flags. In normal mode the view model is initialized from the device
 * details, and confirming opens a deployment confirmation page. In FSN redeploy mode the labels
 * change, and confirming opens a map page for a new in-memory gateway. In on-site survey mode the
 * gateway is stored locally, queued as an add and sent to the backend behind a wait page, and then
 * the survey floor plan opens. Editing the barcode text hides any error.
 */
using System;
using System.Collections.Generic;
using SELDALIX.Core;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Util;
using SELDALIX.UI.Core;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Helpers;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.UI.Resx;
using Xamarin.Forms;

namespace SELDALIX.UI.Pages
{
    public partial class GatewayScanSensorIdPage : BaseScanSensorIdPage<GatewayScanSensorIdViewModel>
    {
        private static readonly string TAG = "GatewayScanSensorIdPage";
        public GatewayScanSensorIdPage(DeviceInstallationDetails deviceDetails, bool isFSNRedeploy = false, bool isOnSiteSurvey = false, Survey survey = null) : base(AppResources.GATEWAYSCANSENSORIDPAGE_TITLE, deviceDetails)
        {
            Log.Debug(TAG, ".ctor");
            InitializeComponent();
            lblErrorMessage.Text = AppResources.ERROR_GATEWAY_BARCODE_VALIDATION;

            // Redeploy mode skips vm.Init, so the view model only gets its gateway flag and the
            // page only gets relabelled headers.
            if (!isFSNRedeploy)
            {
                vm.Init(deviceDetails);
            }
            else
            {
                vm.isGateway = true;
                lbl_Header_Scan.Text = AppResources.REDEPLOY_FSN_SCAN_GATEWAY;
                lbl_Scan.Text = AppResources.REDEPLOY_FSN_SCAN_GATEWAY_ID;
            }

            btnScanRetrofitBarcode.SetLongButtonSize(PageStyle.LargeImageButtonSize, PageStyle.ImageButtonSize);
            btnScanRetrofitBarcode.Clicked += BtnScanRetrofitBarcode_Clicked;

            assetBarcode.TextChanged += Barcode_TextChanged;

            btnConfirmRetrofit.Clicked += async (sender, args) =>
            {

                Gateway gatewayFound = new Gateway();
                // A failed check always shows the error label. The text switches to the "already
                // exists" message, with @ID replaced by the entered ID, only when the lookup
                // returned a gateway that has both an ID and an owning area.
                if (vm.Validation(vm.GatewayId, out gatewayFound) == false)
                {
                    if (!string.IsNullOrEmpty(gatewayFound?.GatewayId))
                    {
                        if (!string.IsNullOrEmpty(gatewayFound?.OwningAreaId))
                        {
                            lblErrorMessage.Text = AppResources.ERROR_GATEWAY_BARCODE_EXISTS.Replace("@ID", vm.GatewayId);
                        }
                    }
                    lblErrorMessage.IsVisible = true;
                    return;
                }

                // The tap lock keeps a second tap from starting another navigation while this one
                // runs; it is released after whichever branch finishes.
                if (this.AquireTapLock())
                {
                    if (isFSNRedeploy)
                    {
                        Gateway gtw = new Gateway
                        {
                            GatewayId = vm.GatewayId,
                            DeviceType = "Gateway",
                            DeviceVariant = "Gateway"
                        };
                        await Navigation.PushAsync(new MapPage(gtw));
                    }
                    else if (isOnSiteSurvey)
                    {   
                        Gateway gtw = null;
                        bool waitPagePushed = false;
                        try
                        {
                            BackendConnector backendConnector = new BackendConnector();
                            // The entered ID is written onto the details' gateway before it is
                            // stored and queued as an Add, and then both records are read back by
                            // that ID.
                            deviceDetails.Gateway.GatewayId = vm.GatewayId;
                            Repository.Instance.InsertGateway(deviceDetails.Gateway);
                            Repository.Instance.InserDeviceToSend(deviceDetails.Gateway, Operation.Add);
                            gtw = Repository.Instance.GetGatewayByGatewayId(vm.GatewayId);

                            var gtwSend = Repository.Instance.GetGatewayToSendByGatewayId(vm.GatewayId, Operation.Add);
                            await Navigation.PushModalAsync(new PleaseWaitPage());
                            waitPagePushed = true;
                            var result = await backendConnector.SentGatewaysToBackend(new List<GatewayToSend> { gtwSend }, new SELDALIX.Core.Model.Comm.SyncProgressEventData()); 
                            // Only the first result is checked. A status other than 201 (HTTP
                            // Created) removes both the stored gateway and its queue entry, while
                            // an empty result list leaves them in place.
                            if(result.Count>0 && result[0].StatusCode != 201)
                            {
                                Repository.Instance.DeleteGateway(gtw);
                                Repository.Instance.DeleteGatewayToSend(gtwSend);
                            }
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            // The wait page is popped only if it was pushed. The survey floor plan
                            // still opens after a swallowed exception, with gtw null if the
                            // failure came before it was read back.
                            if (waitPagePushed)
                            {
                                await Navigation.PopModalAsync(false);
                            }
                            await Navigation.PushAsync(new SurveyGatewayFloorPlanPage(deviceDetails.AreaId, gtw, survey));
                            Methods.RemovePage(typeof(GatewayFloorPlanPage), Navigation);
                            Methods.RemovePage(typeof(GatewayScanSensorIdPage), Navigation);
                        }

                    }
                    else
                    {
                        await Navigation.PushAsync(new ConfirmGatewayDeploymentPage(vm.BtnOKClicked()));
                    }

                    this.ReleaseTapLock();
                }
            };
        }

        private void Barcode_TextChanged(object sender, TextChangedEventArgs e)
        {
            lblErrorMessage.IsVisible = false;
        }
    }
}

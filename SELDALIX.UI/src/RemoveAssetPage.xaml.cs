/*
 * Runs the screen where a barcode is scanned or typed to start removing an asset or, with isFSN
 * set, retrieving an FSN gateway. The confirm handler validates the input through the view model
 * and branches on the integer code it returns. Code 0 moves on, either to the floor-plan removal
 * page or, for FSN, to the map page for the matching gateway. Any other code shows an error label,
 * which is hidden again as soon as the barcode text changes.
 */
using System;
using SELDALIX.UI.Core;
using SELDALIX.Core.Util;
using SELDALIX.UI.Pages;
using SELDALIX.UI.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELDALIX.Core.ViewModel;
using SELDALIX.Core.Persistence;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

namespace SELDALIX.UI
{
	public partial class RemoveAssetPage : BaseScanSensorIdPage<RemoveAssetPageViewModel>
    {
        private static readonly string TAG = "RemoveAssetPage";
		
        /// <summary>
        /// The base constructor is given the retrofit scan title. When isFSN is true, the page
        /// title and both scan labels are then overwritten with the FSN gateway wording after
        /// InitializeComponent has created the controls.
        /// </summary>
        public RemoveAssetPage (bool isFSN = false) : base ( AppResources.REMOVEASSETPAGE_SCAN_RETROFIT_BARCODE_TITLE )
		{
            Log.Debug(TAG, ".ctor");
			InitializeComponent ();
            if(isFSN)
            {
                this.Title = AppResources.RETRIEVE_FSN_SCAN_GATEWAY;
                lbl_Scan.Text = AppResources.RETRIEVE_FSN_SCAN_GATEWAY_ID;
                lbl_Header_Scan.Text = AppResources.RETRIEVE_FSN_SCAN_GATEWAY;
            }
            this.btnScanRetrofitBarcode.SetLongButtonSize(PageStyle.LargeImageButtonSize, PageStyle.ImageButtonSize);
            this.btnScanRetrofitBarcode.Clicked += BtnScanRetrofitBarcode_Clicked;

            this.assetBarcode.TextChanged += Barcode_TextChanged;
            
            this.btnConfirmRetrofit.Clicked += async (sender, args) =>
            {
                // The handler body runs only when AquireTapLock returns true. ReleaseTapLock is
                // called after every awaited navigation, alert or message assignment inside it.
                if (this.AquireTapLock())
                {
                    if (!isFSN)
                    {
                        // Result codes in this branch: 0 navigates, 1 means the barcode is empty,
                        // and any other value falls through to the not-assigned message.
                        int validationvalue = this.vm.ValidateSensorId();
                        if (validationvalue == 0)
                        {
                            // The sensor ID held by the view model is handed on to the floor-plan
                            // page that continues the removal.
                            await Navigation.PushAsync(new RemoveAssetFloorPlanPage(this.vm.SensorId));
                        }
                        else if (validationvalue == 1)
                        {
                            this.lblErrorMessage.IsVisible = true;
                            this.vm.ErrorMessageText = AppResources.REMOVEASSETPAGE_EMPTY_BARCODE;
                        }
                        else
                        {
                            this.lblErrorMessage.IsVisible = true;
                            this.vm.ErrorMessageText = AppResources.REMOVEASSETPAGE_NOT_ASSIGN;
                        }
                    }
                    else
                    {
                        // Result codes in the FSN branch: 0 navigates, 1 asks for an ID, 2 reports
                        // no gateway, and anything else reports that the ID is not an FSN.
                        int validationvalue = this.vm.ValidateFsnId();
                        if (validationvalue == 0)
                        {
                            // Only Android checks the Location permission before opening the map.
                            // Other platforms go straight to the map page.
                            if (Device.RuntimePlatform == "Android")
                            {
                                var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location);
                                if (status != PermissionStatus.Granted)
                                {
                                    // A rationale alert is shown first when the permission plugin
                                    // reports one should be shown. After the alert, the permission
                                    // is still requested.
                                    if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission.Location))
                                    {
                                        await DisplayAlert("Need location", "The location permission is needed", "OK");
                                    }

                                    var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Location);
                                    // If the request result has no Location entry, status keeps
                                    // the value from the first check, so the outcome matches the
                                    // earlier denial.
                                    if (results.ContainsKey(Permission.Location))
                                    {
                                        status = results[Permission.Location];
                                    }
                                }
                                if (status == PermissionStatus.Granted)
                                {
                                    // The value the view model holds as SensorId is used as the
                                    // gateway ID for the repository lookup whose result the map
                                    // page receives.
                                    await Navigation.PushAsync(new MapPage(Repository.Instance.GetGatewayByGatewayId(this.vm.SensorId), true));
                                }
                                else if (status != PermissionStatus.Unknown)
                                {
                                    await DisplayAlert("Location Denied", "Can not continue, try again.", "OK");
                                }
                            }
                            else
                            {
                                await Navigation.PushAsync(new MapPage(Repository.Instance.GetGatewayByGatewayId(this.vm.SensorId), true));
                            }
                        }
                        else if (validationvalue == 1)
                        {
                            this.lblErrorMessage.IsVisible = true;
                            this.vm.ErrorMessageText = AppResources.FSN_ENTER_SENSORID;
                        }
                        else if (validationvalue == 2)
                        {
                            this.lblErrorMessage.IsVisible = true;
                            this.vm.ErrorMessageText = AppResources.FSN_ERROR_NO_GATEWAY;
                        }
                        else
                        {
                            this.lblErrorMessage.IsVisible = true;
                            this.vm.ErrorMessageText = AppResources.FSN_ERROR_NOTFSN;
                        }
                    }
                    this.ReleaseTapLock();
                }
            };
		}
        
        /// <summary>
        /// Hides any earlier validation error as soon as the barcode entry changes.
        /// </summary>
        private void Barcode_TextChanged(object sender, TextChangedEventArgs e) => this.lblErrorMessage.IsVisible = false;
    }
}

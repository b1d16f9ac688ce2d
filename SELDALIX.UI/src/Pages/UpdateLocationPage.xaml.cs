/*
 * Asks for a sensor id, by scan or typed barcode, and opens the location map page for the matching
 * asset. vm.ValidateSensorId returns a code that picks the path. Code 0 loads the asset and its
 * area from the repository. Code 3 turns a pending asset-to-send record into a stored Asset first.
 * Code 1 means an empty barcode, and any other code means the sensor is not assigned.
 */
using System;
using SELDALIX.Core;
using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class UpdateLocationPage : BaseScanSensorIdPage<UpdateLocationPageViewModel>
	{
		private static readonly string TAG = "UpdateLocationPage";

		public UpdateLocationPage (bool isFSN = false) 
		: base (AppResources.REMOVEASSETPAGE_SCAN_RETROFIT_BARCODE_TITLE)
		{
			Log.Debug (TAG, ".ctor");

			InitializeComponent ();

			btnScanRetrofitBarcode.SetLongButtonSize (
				PageStyle.LargeImageButtonSize, 
				PageStyle.ImageButtonSize);

			btnScanRetrofitBarcode.Clicked += BtnScanRetrofitBarcode_Clicked;

			assetBarcode.TextChanged += Barcode_TextChanged;

			btnConfirmRetrofit.Clicked += async (sender, args) => 
			{
				// The lock is released after every branch, including the two that only show an
				// error.
				if (this.AquireTapLock ())
				{
					int result = vm.ValidateSensorId ();

					if (result == 0)
					{
						var asset = Repository.Instance.GetAssetBySensorId (vm.SensorId);
						var area = Repository.Instance.GetArea (asset.OwningAreaId);
						await Navigation.PushAsync (new UpdateLocationMapPage (asset, area));
					}
					else if (result == 3)
					{//busca el asset en assetsToSend
						// Code 3 means the sensor is found only among records waiting to be sent.
						var asset = Repository.Instance.GetAssetToSendBySensorId (vm.SensorId);
						// Only these fields are copied, and a null Comment or SensorId becomes an
						// empty string. The copy is inserted before its area is looked up and the
						// map page opened with it.
						Asset assetToSync = new Asset
						{
							Comment = asset.Comment ?? "",
							DeviceVariant = asset.DeviceVariant,
							MonitoredLocationName = asset.MonitoredLocationName,
							MonitorId = asset.MonitorId,
							SensorId = asset.SensorId ?? "",
							OwningAreaId = asset.OwningAreaId,
						};

						Repository.Instance.InsertAsset (assetToSync);

						var area = Repository.Instance.GetArea (assetToSync.OwningAreaId);

						await Navigation.PushAsync (new UpdateLocationMapPage (assetToSync, area));
					}
					else if (result == 1 )
					{
						lblErrorMessage.IsVisible = true;
						vm.ErrorMessageText = AppResources.REMOVEASSETPAGE_EMPTY_BARCODE;
					}
					else
					{
						lblErrorMessage.IsVisible = true;
						vm.ErrorMessageText = AppResources.REMOVEASSETPAGE_NOT_ASSIGN;
					}

					this.ReleaseTapLock ();
				}
			};
		}

		/// <summary>
		/// Any edit to the barcode hides the error label, so a message about the previous value
		/// does not linger.
		/// </summary>
		private void Barcode_TextChanged (object sender, TextChangedEventArgs e)
		{
			lblErrorMessage.IsVisible = false;
		}
	}
}

using SELDALIX.Core.Model;
using System;
using SELDALIX.Core.Util;
using SELDALIX.UI.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELDALIX.UI.Resx;
using SELDALIX.UI.Extensions;

namespace SELDALIX.UI.Pages
{
    /// <summary>
    /// Collects the asset barcode
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReplaceScanNewSensorIdPage : BaseScanSensorIdPage<SELDALIX.Core.ViewModel.ReplaceScanNewSensorIdViewModel>
    {
        private static readonly string TAG = "ReplaceScanNewSensorIdPage";

        public ReplaceScanNewSensorIdPage(Asset replace) : base(AppResources.REPLACESCANNEWSENSORIDPAGE_TITLE)
        {
            Log.Debug(TAG, ".ctor");

            InitializeComponent();

            btnScanRetrofitBarcode.SetLongButtonSize(PageStyle.LargeImageButtonSize, PageStyle.ImageButtonSize);

            //button event listeners
            btnScanRetrofitBarcode.Clicked += BtnScanRetrofitBarcode_Clicked;
            assetBarcode.TextChanged += Barcode_TextChanged;
            btnConfirmRetrofit.Clicked += async (sender, args) =>
            {
                // The tap lock guards against repeated taps while the uniqueness check and
                // navigation run.
                if (this.AquireTapLock())
                {
                    // A duplicate sensor ID keeps the user on this page and shows the error
                    // instead of navigating.
                    if (Validation.SensorIdIsUnique(vm.SensorId))
                    {
                        // No monitor ID is passed because this flow replaces only the sensor.
                        await Navigation.PushAsync(new ConfirmReplacePage(replace, vm.SensorId, null));
                    }
                    else
                    {
                        //display the error message label
                        lblErrorMessage.IsVisible = true;
                    }

                    this.ReleaseTapLock();
                }
            };
        }

        /// <summary>
        /// Any edit to the barcode hides the error, so it never stays on screen for an ID that has
        /// not been checked again.
        /// </summary>
        void Barcode_TextChanged(object sender, TextChangedEventArgs e)
        {
            //check to see if the ID has been modified since an error was displayed
            //hide the error message if an error was previously being displayed
            lblErrorMessage.IsVisible = false;
        }
    }
}

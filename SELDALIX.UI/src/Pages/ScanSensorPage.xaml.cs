/*
 * Runs a barcode scan page whose view model comes from the XAML binding context and receives the
 * device variant, validation flag and navigation. On appearing it resets the trial counter and
 * resumes the view model; on disappearing it raises failure or success from the label text, then
 * puts the view model to sleep.
 */
using System;
using SELDALIX.Core.ViewModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using ZXing.Net.Mobile.Core;
using SELDALIX.Core.Model;

namespace SELDALIX.UI.Pages
{
    public partial class ScanSensorPage : ContentPage
    {
        public readonly ScanSensorPageViewModel viewModel;
        public event EventHandler<ScannerSensorEventArgs> ScannerSucceeded;
        public event EventHandler<EventArgs> ScannerFailed;

        public ScanSensorPage(string DeviceVariant, bool ShouldValidateSensorID = true)
        {
            InitializeComponent();
            // Cleared first, so closing the page before any result reports failure.
            lblBarCodeText.Text = string.Empty;

            // InitializeComponent must set a ScanSensorPageViewModel as BindingContext, or
            // viewModel is null and the next line throws.
            viewModel = BindingContext as ScanSensorPageViewModel;
            viewModel.Navigation = Navigation;
            viewModel.DeviceVariant = DeviceVariant;
            viewModel.ShouldValidateSensorID = ShouldValidateSensorID;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            viewModel.numtrials = 0;
            viewModel.OnResumeAsync();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            if (string.IsNullOrEmpty(lblBarCodeText?.Text) || lblBarCodeText?.Text == "SCANNER_ERROR")
            {
                //if result is empty or results in an error, let the method know that the result is a failure.
                ScannerFailed?.Invoke(this, null);
            }
            else
            {
                // The outcome is read only when the page leaves, so subscribers get the label's
                // last text.
                ScannerSucceeded?.Invoke(this, new ScannerSensorEventArgs
                {
                    barcodetext = lblBarCodeText.Text
                });
            }

            viewModel.OnSleep();
        }
    }

    public class ScannerSensorEventArgs : EventArgs
    {
        public string barcodetext { get; set; }
    }
}

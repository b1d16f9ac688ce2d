/*
 * Confirms a saved location and shows the sensor id. It offers three actions: scan another device,
 * return to the root page, or view the send result. The view model from the map page becomes the
 * binding context. The result is null when the save came from either string-returning button.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Renderer;
using SELDALIX.UI.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class UpdateLocationSummary : GradientContentPage, ITapLock
    {
        private static readonly string TAG = "UpdateLocationSummary";
        private string deviceId = "";
        private SendAssetResult result;

        /// <summary>
        /// Explicit implementation that stores the TapLock state the ITapLock interface asks for.
        /// </summary>
        TapLock ITapLock.TapLockVar { get; set; }

        public UpdateLocationSummary (string did, SendAssetResult r, UpdateLocationMapPageViewModel vm)
        {
            InitializeComponent ();

            deviceId = did;
            result = r;

            BindingContext = vm;

            Title = AppResources.LOC_UPDATED;

            lblSensorID.Text = string.Format (AppResources.RETROFIT_ID, deviceId);

            // Pushes a fresh scan page, then removes this summary. When the map page has left
            // MainPage and this summary, the stack ends as MainPage and the scan page.
            btnAddNextAsset.Clicked += async (sender, e) => 
            {
                await Navigation.PushAsync (new UpdateLocationPage (false));
                // Finds the first summary on the stack; if none is found, nothing is removed.
                var p = Navigation.NavigationStack.OfType<UpdateLocationSummary> ().FirstOrDefault ();
                if (p != null)
                    Navigation.RemovePage (p);
            };

            btnFinishWork.Clicked += async (sender, e) => 
            {
                await Navigation.PopToRootAsync ();
            };

            // Looks up the pending asset by device id. It wraps that asset and the stored result
            // in one-item collections for the error page, which is pushed modally without
            // animation.
            btnErrorDetails.Clicked += async (sender, e) =>
            {
                var asset = Repository.Instance.GetAssetToSendBySensorId (deviceId);
                await Navigation.PushModalAsync (new ErrorDetailsPage (new ObservableCollection<SendAssetResult> { result }, 
                    new ObservableCollection<SELDALIX.Core.Model.AssetToSend> { asset }), false);
            };
        }
    }
}

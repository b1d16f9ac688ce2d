/*
 * Shows one radio button per device asset type from the view model and preselects the variant
 * remembered in Configuration. When the change button is tapped, the tap lock is taken and the
 * chosen type is saved as the new remembered variant. New installation details are then built,
 * using the barcode count the repository gives for that type, and the next page is picked from the
 * type, the survey flag and the installation mode. OnDisappearing reads the view model's selection
 * flag to decide whether a FloorPlanPage should leave the stack.
 */
using System;
using System.Collections.ObjectModel;
using SELDALIX.Core.Model;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Renderer;
using SELDALIX.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq;
using SELDALIX.Core.Persistence;
using RadioButton = SELDALIX.UI.Renderer.RadioButton;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangeInstallationTypePage : ContentPage, ITapLock
    {
        /// <summary>
        /// Built from the incoming details; its DeviceDetails flag is also read in OnDisappearing.
        /// </summary>
        ChangeInstallationTypeViewModel vm;
        public ChangeInstallationTypePage(DeviceInstallationDetails deviceDetails, bool isOnSiteSurvey = false, SELDALIX.Core.Model.Monitor.Survey survey = null)
        {
            InitializeComponent();
            vm = new ChangeInstallationTypeViewModel(deviceDetails);
            BindingContext = vm;
            Title = Resx.AppResources.CHANGEINSTALLATIONTYPE_TITLE;

            // Return a collection of RadioButtons that hold a DeviceAssetTypes.
            var buttonGroup = new ObservableCollection<RadioButton>();

            int i = 0;
            foreach (DeviceAssetType deviceAssetType in vm.DeviceAssetTypes)
            {
                // The remembered variant is used only if it matches some type's ID; otherwise the
                // first button is checked. With types A, B, C, a remembered B checks the second
                // button, and a remembered Z or an empty one checks the first.
                var v = new RadioButton
                {
                    Text = deviceAssetType.Label,
                    ImageCheckedSource = "radiobutton_check_black",
                    ImageSize = 30,
                    ImageUnCheckedSource = "radiobutton_black",
                    TextColor = Color.Black,
                    TextSize = 20,
                    Checked = string.IsNullOrEmpty(Configuration.LastInstalledDeviceVariant) || !vm.DeviceAssetTypes.Any(t => t.ID == Configuration.LastInstalledDeviceVariant) ? i == 0 : Configuration.LastInstalledDeviceVariant == deviceAssetType.ID
                };
                buttonGroup.Add(v);
                // Passes the loop index i, which GetListID returns later in the click handler.
                v.SetGroup(buttonGroup, i);
                typesStackLayout.Children.Add(v);

                i+=1;
            }
			btnChangeMode.Clicked += async (s, e) => {
				// The handler's body runs only when the lock is acquired; it is released at the
				// end of that block.
				if (((ITapLock)this).AquireTapLock()) {
                    // GetListID holds the loop index passed to SetGroup, so it maps back to the
                    // same position in vm.DeviceAssetTypes. First relies on one button being checked;
                    // the first type is checked when a remembered variant matches no current type.
                    var ct = buttonGroup.First(x=>x.Checked).GetListID.Value;
                    string labelID = vm.DeviceAssetTypes.ElementAt(ct).ID;
                    Configuration.LastInstalledDeviceVariant = labelID;

                    DeviceAssetType assetType = Repository.Instance.GetDeviceAssetType(labelID);
                    // In the on-site survey flow this count picks the scan page.
                    int bCount = assetType.AmmountOfBarcodes;

                    DeviceInstallationDetails deviceDetails = new DeviceInstallationDetails(vm.DeviceDetails.AreaId, labelID, bCount, vm.InstallationModes[vm.InstallationModeIndex]) { WasInstallationTypeSelectedByUser = true };
                    // Marking the incoming details as well stops OnDisappearing from removing a
                    // FloorPlanPage once the user has confirmed.
                    vm.DeviceDetails.WasInstallationTypeSelectedByUser = true;

                    var navigation = Application.Current.MainPage.Navigation;
                    if (!isOnSiteSurvey)
                    {
                        Helpers.Methods.RemovePageBefore(Application.Current.MainPage.Navigation);
                    }


                    // Gateway is checked first, so it wins over both the survey flag and the
                    // installation mode.
                    if (labelID == "Gateway")
                    {
						// go to gateway page
						await navigation.PushAsync(new GatewayFloorPlanPage(deviceDetails, false, null));
                        
                    }
                    else if (isOnSiteSurvey) {
                        var asset = new Asset() { OwningAreaId= deviceDetails.AreaId, DeviceVariant = deviceDetails.DeviceVariant.ToString() };
                        deviceDetails.Asset = asset;
                        // A count of exactly 2 goes to ScanSensorIdPage; any other count goes to
                        // ScanMonitorIdPage.
                        if (deviceDetails.BarcodesCount == 2)
                        {
                            await navigation.PushAsync(new ScanSensorIdPage(deviceDetails, false, true, survey));
                        }
                        else {
                            await navigation.PushAsync(new ScanMonitorIdPage(deviceDetails, false, false, true, survey: survey));
                        }
                    }
                    else if (vm.InstallationModes[vm.InstallationModeIndex].Equals(InstallationMode.Existing))
                    { 
                        await navigation.PushAsync(new MonitoredLocationsPage(deviceDetails));
                    }
                    else if (vm.InstallationModes[vm.InstallationModeIndex].Equals(InstallationMode.New))
                    { 
                        await navigation.PushAsync(new FloorPlanPage(deviceDetails));
                    } 
                    

					// Runs after the push, so in the non-survey flow this page is removed from
					// under the page just pushed.
					if (!isOnSiteSurvey)
					{
						// Remove change installation type page from navigation stack.
						Helpers.Methods.RemovePage(typeof(ChangeInstallationTypePage), Application.Current.MainPage.Navigation);
					}

					// Release tap lock.
					((ITapLock)this).ReleaseTapLock();
				}
			};
        }

        protected override void OnDisappearing()
        {
            // This is necessary to allow back navigation when the change type button is not pressed.
            if (!vm.DeviceDetails.WasInstallationTypeSelectedByUser)
            {
                // Only the first FloorPlanPage in the stack is removed.
                FloorPlanPage floorPlanPage = this.Navigation.NavigationStack.OfType<FloorPlanPage>().FirstOrDefault();

                if (floorPlanPage != null)
                {
                    this.Navigation.RemovePage(floorPlanPage);
                }
            }
            
            base.OnDisappearing();
        }

        /// <summary>
        /// Backs the explicitly implemented ITapLock members used in the click handler.
        /// </summary>
        TapLock ITapLock.TapLockVar { get; set; }

        private void MainPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}

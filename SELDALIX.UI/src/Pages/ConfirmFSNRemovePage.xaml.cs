/*
 * Shows a confirmation screen for removing a device from a gateway's area. The constructor builds
 * the view model and fills the details panel with the area's detail, name and address and the
 * device's coordinates. It also wires the confirm button, which shows a modal wait page, asks the
 * backend to retrieve the device, closes the wait page and opens a summary page.
 */
using SELDALIX.Core.Persistence;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;
using SELDALIX.UI.Helpers;
using SELDALIX.Core;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmFSNRemovePage : ContentPage
    {
        private static readonly string TAG = "ConfirmFSNRemoveViewModel";
        private SELDALIX.Core.ViewModel.ConfirmFSNRemoveViewModel vm;
        public ConfirmFSNRemovePage(SELDALIX.Core.Model.Gateway gateway, SELDALIX.Core.Model.DeviceInstallationDetails gatewayToRepalce)
        {
            vm = new SELDALIX.Core.ViewModel.ConfirmFSNRemoveViewModel(gateway,gatewayToRepalce);

            // The address comes from the repository's area record, while the name and detail come
            // from the view model's area.
            var area = Repository.Instance.GetArea(gateway.OwningAreaId);

            BindingContext = vm;
            InitializeComponent();
       
            Title = Resx.AppResources.RETRIEVE_FSN_TITLE;

            details.Children.Add(ViewCreator.FSNRetrieveViewCreator(vm.Area.Detail, vm.Area.Name,area.Address, vm.DeviceInfo.Latitude, vm.DeviceInfo.Longitude,null));

             BtnConfirmRetrieve.Clicked += async (s, e) =>
            {
                PleaseWaitPage pleaseWait = new PleaseWaitPage();
                await Navigation.PushModalAsync(pleaseWait);

                // A result of 0 opens the summary with false; any other result passes true.
                if (await new BackendConnector().RetrieveFSN(vm.DeviceInfo) == 0)
                {
                    // The wait page is closed without animation before the summary page is pushed.
                    await Navigation.PopModalAsync(false);
                    await Navigation.PushAsync(new Pages.RemoveFSNSummaryPage(false));
                }
                else
                {
                    await Navigation.PopModalAsync(false);
                    await Navigation.PushAsync(new Pages.RemoveFSNSummaryPage(true));
                }
            };
        }



        /// <summary>
        /// Returns the positions the geocoder finds for the address.
        /// </summary>
        async Task<IEnumerable<Position>> GetCordsForAdress(string address)
        {
            var coder = new Geocoder();
            var ret = await coder.GetPositionsForAddressAsync(address);
            return ret;
        }

    }
}

/*
 * Lists failed send results and lets the user open, delete or clear them, reverting the stored
 * change for each removed item. Before binding, each result whose sensor matches an asset that was
 * being sent gets that asset's area set on its data events. The list collection is shared with the
 * floor plan detail page, so removals made there show here. Deleting the last item sends a message
 * and closes this modal page.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SELDALIX.Core.Model;
using SELDALIX.Core.ViewModel;
using SELDALIX.Core.Util;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Core;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Model.Comm;
using SELDALIX.UI.Resx;

namespace SELDALIX.UI.Pages
{
    public partial class ErrorDetailsPage : ContentPage, ITapLock
    {
        private static readonly string TAG = "ErrorDetailsPage";
        private ErrorDetailsPageViewModel vm;
        

        public ErrorDetailsPage(ObservableCollection<SendAssetResult> errorDetails, ObservableCollection<AssetToSend> data)
        {
            Log.Debug(TAG, ".ctor");

            InitializeComponent();
            vm = new ErrorDetailsPageViewModel();
         

            foreach (var item in errorDetails) {
                // Only the first asset with the same sensor id is used; results with no match, no
                // area or no data events keep their events unchanged.
                var matchingSend = data.Where(x=>x.SensorId.Equals(item.SensorId)).FirstOrDefault();
                if (matchingSend != null) {
                    var area = Repository.Instance.GetArea(matchingSend.OwningAreaId);
                    if (area != null && item.DataEvents != null) {
                        // All is used as a loop: the predicate always returns true, so every data
                        // event is visited and given the area.
                        item.DataEvents.All(z => {
                            z.area = area;
                            return true;

                        });
                    }
                }
            }

            vm.ListItems = errorDetails;
            BindingContext = vm;
            
            backBtn.Clicked += BackBtn_Clicked;
            btnClear.Clicked += BtnClear_Clicked;
            // Selection is cleared on both select and tap, so list items do not stay highlighted.
            listView.ItemSelected += (sender, e) =>
            {
                listView.SelectedItem = null;
            };
            listView.ItemTapped += (sender, e) =>
            {
                listView.SelectedItem = null;
            };


        }

        

        private async void BtnClear_Clicked(object sender, EventArgs e)
        {
            

            if (await DisplayAlert(AppResources.ERRORDETAILS_CONFIRM_CLEAR_TITLE, AppResources.ERRORDETAILS_CONFIRM_CLEAR, AppResources.ERRORDETAILSFP_YES, AppResources.ERRORDETAILSFP_NO))
            {
                // The loop runs over a copy because items are removed from the bound collection
                // inside it; removing from a collection while enumerating that same collection
                // would throw.
                var list = new System.Collections.Generic.List<object>(vm.ListItems);
                foreach (SendAssetResult errorItem in list)
                {
                    vm.ListItems.Remove(errorItem);
                    if (errorItem.IsGateway)
                    {
                        vm.RevertGatewayDB(errorItem);
                    }
                    else
                    {
                        vm.RevertDB(errorItem);
                    }
                }

                if (vm.ListItems.Count == 0)
                {
                    //messaging center to let the backend know that there are no items left on this list
                    Log.Debug(TAG, ".MessagingCenter :: Send -> " + StringKeys.MC_NO_ITEMS_ON_SYNC_DETAILS_LIST);
                    MessagingCenter.Send(this, StringKeys.MC_NO_ITEMS_ON_SYNC_DETAILS_LIST);

                    await Application.Current.MainPage.Navigation.PopModalAsync(false);
                }
                Log.Debug(TAG, ".MessagingCenter :: Send -> " + StringKeys.MC_UPDATE_ASSET_TO_SEND_LIST);
                // Sent after every confirmed clear, even when the page has already been popped.
                MessagingCenter.Send(this, StringKeys.MC_UPDATE_ASSET_TO_SEND_LIST);

            }
            // Also runs when the user declines, so the button state matches the list either way.
            btnClear.IsEnabled = vm.ListItems.Count > 0 ? true : false;
        }

        private async void Tapped(object sender, EventArgs e)
        {
            if (this.AquireTapLock())
            {



                // The gesture parameter carries the tapped result; the shared list is passed so
                // the detail page can remove from it.
                var model = (e as TappedEventArgs).Parameter as SendAssetResult;

                await Navigation.PushModalAsync(new ErrorDetailFloorPlanPage(model, vm.ListItems));
                // The lock is released only after the push finishes, which keeps repeated taps
                // from pushing several pages.
                this.ReleaseTapLock();
            }
        }

        public async void OnDelete(object sender , EventArgs e) {
            Button btnView = sender as Button;
            // The button's command parameter holds the result to delete; unlike the clear, no
            // update message is sent afterward.
            SendAssetResult objToDel = btnView.CommandParameter as SendAssetResult;
            if (await DisplayAlert(AppResources.ERRORDETAILSFP_CONFIRM_DELETE_TITLE, AppResources.ERRORDETAILSFP_CONFIRM_DELETE, AppResources.ERRORDETAILSFP_YES, AppResources.ERRORDETAILSFP_NO))
            {
                vm.ListItems.Remove(objToDel);
                if (objToDel.IsGateway)
                {
                    vm.RevertGatewayDB(objToDel);
                }
                else
                {
                    vm.RevertDB(objToDel);
                }
                if (vm.ListItems.Count == 0)
                {
                    //messaging center to let the backend know that there are no items left on this list
                    Log.Debug(TAG, ".MessagingCenter :: Send -> " + StringKeys.MC_NO_ITEMS_ON_SYNC_DETAILS_LIST);
                    MessagingCenter.Send(this, StringKeys.MC_NO_ITEMS_ON_SYNC_DETAILS_LIST);
                    await Application.Current.MainPage.Navigation.PopModalAsync(false);
                }
            }
            btnClear.IsEnabled = vm.ListItems.Count > 0 ? true : false;
        }
        #region ITapLock implementation

        TapLock ITapLock.TapLockVar { get; set; }
        #endregion
        private async void BackBtn_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync(false);
        }
    }
}

/*
 * Lists the pending assets and gateways waiting to sync, through a SyncDetailsPageViewModel whose
 * ListItems holds both kinds. Tapping a row opens SyncDetailsFloorPlanPage with that same
 * ListItems, so deletions made there show up here. Delete and Clear each ask for confirmation,
 * then remove items, revert their database changes and send MessagingCenter notices. When the list
 * ends up empty they also close this modal. After either action the Clear button is enabled only
 * if items remain.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SELDALIX.Core.Model;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static SELDALIX.Core.Util.Log;

namespace SELDALIX.UI.Pages
{
    public partial class SyncDetailsPage : ContentPage, ITapLock
    {
        /// <summary>
        /// Backing storage for the ITapLock contract, used by the AquireTapLock and ReleaseTapLock
        /// calls on this page.
        /// </summary>
        TapLock ITapLock.TapLockVar { get; set; }
        private static readonly string TAG = nameof(SyncDetailsPage);

        private SyncDetailsPageViewModel vm;

        public SyncDetailsPage(ObservableCollection<AssetToSend> assetsToSync, ObservableCollection<GatewayToSend> gatewayList)
        {
            Debug(TAG, ".ctor");
            InitializeComponent();
            vm = new SyncDetailsPageViewModel(assetsToSync, gatewayList);
            // Bindings in the XAML resolve against this view model.
            BindingContext = vm;

            backBtn.Clicked += BackBtn_Clicked;
            btnClear.Clicked += BtnClear_Clicked;

            // Disable selection for changed items
            listView.ItemSelected += (sender, e) => ((ListView)sender).SelectedItem = null;
            // Clearing the selection on both events keeps rows from staying highlighted; opening a
            // row is handled by Tapped.
            listView.ItemTapped += (sender, e) => ((ListView)sender).SelectedItem = null;
        }

        private async void BtnClear_Clicked(object sender, EventArgs e)
        {
            if (await DisplayAlert(AppResources.ERRORDETAILS_CONFIRM_CLEAR_TITLE, AppResources.ERRORDETAILS_CONFIRM_CLEAR, AppResources.ERRORDETAILSFP_YES, AppResources.ERRORDETAILSFP_NO))
            {
                // Iterates over a copy, because removing from ListItems while enumerating it
                // directly would throw.
                var itemsToDelete = new List<object>(vm.ListItems);

                foreach (var item in itemsToDelete)
                {
                    vm.ListItems.Remove(item);

                    // An item of neither type is removed from the list but has nothing reverted.
                    if (item is AssetToSend)
                    {
                        vm.RevertAssetDB((AssetToSend)item);
                    }
                    if (item is GatewayToSend)
                    {
                        vm.RevertGatewayDB((GatewayToSend)item);
                    }
                }
                // After a confirmed clear the list is empty, so this page also sends the no-items
                // notice and closes itself.
                if (vm.ListItems.Count == 0)
                {
                    Debug(TAG, $".{nameof(MessagingCenter)} :: {nameof(MessagingCenter.Send)} -> {StringKeys.MC_NO_ITEMS_ON_SYNC_DETAILS_LIST}");
                    MessagingCenter.Send(this, StringKeys.MC_NO_ITEMS_ON_SYNC_DETAILS_LIST);
                    await Xamarin.Forms.Application.Current.MainPage.Navigation.PopModalAsync(false);
                }
                Debug(TAG, $".{nameof(MessagingCenter)} :: {nameof(MessagingCenter.Send)} -> {StringKeys.MC_UPDATE_ASSET_TO_SEND_LIST}");
                MessagingCenter.Send(this, StringKeys.MC_UPDATE_ASSET_TO_SEND_LIST);
            }

            // Runs even when the user cancels, so the button state always reflects the current
            // list.
            btnClear.IsEnabled = vm.ListItems.Count > 0;
        }

        private async void BackBtn_Clicked(object sender, System.EventArgs e)
        {
            await Navigation.PopModalAsync(false);
        }

        /// <summary>
        /// The tap parameter is the row's item. Its type selects which floor plan constructor runs,
        /// and the lock is released once the push completes.
        /// </summary>
        private async void Tapped(object sender, System.EventArgs e)
        {
            if (this.AquireTapLock())
            {
                if ((e as TappedEventArgs).Parameter is AssetToSend)
                {
                    AssetToSend assetToSend = (AssetToSend)(e as TappedEventArgs).Parameter;
                    await Navigation.PushModalAsync(new SyncDetailsFloorPlanPage(assetToSend, vm.ListItems));
                }
                else if ((e as TappedEventArgs).Parameter is GatewayToSend)
                {
                    GatewayToSend gateway = (GatewayToSend)(e as TappedEventArgs).Parameter;
                    await Navigation.PushModalAsync(new SyncDetailsFloorPlanPage(gateway, vm.ListItems));
                }
                this.ReleaseTapLock();
            }
        }

        public async void OnDelete(object sender, System.EventArgs e)
        {
            // The delete button's CommandParameter carries the row's AssetToSend or GatewayToSend.
            var item = sender as Button;
            object objToDel = item.CommandParameter;
            if (await DisplayAlert(AppResources.ERRORDETAILSFP_CONFIRM_DELETE_TITLE, AppResources.ERRORDETAILSFP_CONFIRM_DELETE, AppResources.ERRORDETAILSFP_YES, AppResources.ERRORDETAILSFP_NO))
            {
                vm.ListItems.Remove(objToDel);


                if (objToDel is AssetToSend)
                {
                    vm.RevertAssetDB((AssetToSend)objToDel);
                }
                if (objToDel is GatewayToSend)
                {
                    vm.RevertGatewayDB((GatewayToSend)objToDel);
                }

                // Deleting the last row closes this modal after sending the no-items notice.
                if (vm.ListItems.Count == 0)
                {
                    Debug(TAG, $".{nameof(MessagingCenter)} :: {nameof(MessagingCenter.Send)} -> {StringKeys.MC_NO_ITEMS_ON_SYNC_DETAILS_LIST}");
                    MessagingCenter.Send(this, StringKeys.MC_NO_ITEMS_ON_SYNC_DETAILS_LIST);
                    await Xamarin.Forms.Application.Current.MainPage.Navigation.PopModalAsync(false);
                }
                Debug(TAG, $".{nameof(MessagingCenter)} :: {nameof(MessagingCenter.Send)} -> {StringKeys.MC_UPDATE_ASSET_TO_SEND_LIST}");
                MessagingCenter.Send(this, StringKeys.MC_UPDATE_ASSET_TO_SEND_LIST);
            }

            // Disables Clear once no items remain, including after a cancelled delete.
            btnClear.IsEnabled = vm.ListItems.Count > 0;
        }
    }
}

/*
 * Shows one pending sync item, either a gateway or an asset, with its details and a marker on its
 * floor plan. Each constructor stores the item, runs vm.Init, adds the detail view and wires the
 * back, update and delete handlers. Update asks for confirmation and writes the edits through the
 * view model. Delete removes the item from the list passed in by SyncDetailsPage, reverts it in
 * the database, sends MessagingCenter notices and pops back. That list is shared with the caller,
 * so its page sees the removal, and a tap lock keeps a second tap from starting a handler while
 * one is running.
 */
using System;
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
    public partial class SyncDetailsFloorPlanPage : BaseFloorPlanPage<SyncDetailFloorPlanPageViewModel>
    {
        /// <summary>
        /// Log tag passed to every Debug call on this page.
        /// </summary>
        private static readonly string TAG = nameof(SyncDetailsFloorPlanPage);

        /// <summary>
        /// Set only by the asset constructor; stays null on gateway pages.
        /// </summary>
        private AssetToSend _assetToSend;

        /// <summary>
        /// Set only by the gateway constructor; stays null on asset pages.
        /// </summary>
        private GatewayToSend _gateway;

        /// <summary>
        /// listItems is the caller's collection, so removing the gateway here also removes it from
        /// the list page.
        /// </summary>
        public SyncDetailsFloorPlanPage(GatewayToSend gateway, ObservableCollection<object> listItems) : base(gateway, AppResources.DETAILS_GATEWAY_FLOORPLANPAGE_TITLE)
        {
            Debug(TAG, ".ctor");
            _gateway = gateway;
            InitializeComponent();

            // Gateway pages hide dtlMonitoredLoc; the asset constructor leaves it as the XAML sets
            // it.
            dtlMonitoredLoc.IsVisible = false;

            if (_gateway.GatewayId == null)
            {
                throw new ArgumentNullException(nameof(_gateway.GatewayId));
            }
            // Init must run before vm.Details, vm.X and vm.Y are read below.
            vm.Init();
            details.Children.Add(ViewCreator.DetailViewCreator(vm.Details, _gateway));
            imgFloorPlan.Source = imgFloorPlanSource;
            // vm.X and vm.Y are fractions of the image size, and half the 20-unit marker is
            // subtracted to centre it. For example, X 0.5 on a 400-wide image gives 200 - 10 =
            // 190, so the marker's centre sits at 200.
            floorPlan.Children.Add(
                mouseTrap,
                xConstraint: Constraint.RelativeToParent(parent => (vm.X * imgFloorPlan.Width) - (mouseTrap.Width / 2)),
                yConstraint: Constraint.RelativeToParent(parent => (vm.Y * imgFloorPlan.Height) - (mouseTrap.Height / 2)),
                heightConstraint: Constraint.Constant(20),
                widthConstraint: Constraint.Constant(20));

            btnBack.Clicked += BtnBack_Clicked;

            btnUpdate.Clicked += async (s, e) =>
            {
                Debug(TAG, "Touched update sync");
                // The handler runs only when AquireTapLock succeeds. The lock is released whether
                // or not the user confirms.
                if (this.AquireTapLock())
                {
                    Debug(TAG, "Popping");
                    if (await DisplayAlert(AppResources.DETAILSFP_CONFIRM_UPDATE_TITLE, AppResources.DETAILSFP_CONFIRM_UPDATE, AppResources.DETAILSFP_YES, AppResources.DETAILSFP_NO))
                    {
                        vm.UpdateGatewayToSend(vm.Comment);
                        // Turns the update button off after a confirmed save; nothing on this page
                        // turns it back on.
                        vm.ButtonEnabled = false;
                    }
                    this.ReleaseTapLock();
                }
            };

            //cancel button
            TapGestureRecognizer cancelTapGestureRecognizer = new TapGestureRecognizer();
            cancelTapGestureRecognizer.Tapped += async (object sender, EventArgs e) =>
            {
                Debug(TAG, "Touched cancel sync");
                if (this.AquireTapLock())
                {
                    Debug(TAG, "Popping");
                    if (await DisplayAlert(AppResources.ERRORDETAILSFP_CONFIRM_DELETE_TITLE, AppResources.ERRORDETAILSFP_CONFIRM_DELETE, AppResources.ERRORDETAILSFP_YES, AppResources.ERRORDETAILSFP_NO))
                    {
                        // The item leaves the shared list before its database changes are
                        // reverted.
                        listItems.Remove(_gateway);
                        vm.RevertGatewayDB();
                        // When this was the last item, a modal pop runs here in addition to the
                        // pops after the messages below.
                        if (listItems.Count == 0)
                        {
                            Debug(TAG, $".{nameof(MessagingCenter)} :: {nameof(MessagingCenter.Send)} -> {StringKeys.MC_NO_ITEMS_ON_SYNC_DETAILS_LIST}");
                            MessagingCenter.Send(this, StringKeys.MC_NO_ITEMS_ON_SYNC_DETAILS_LIST);
                            await Xamarin.Forms.Application.Current.MainPage.Navigation.PopModalAsync(false);
                        }
                        Debug(TAG, $".{nameof(MessagingCenter)} :: {nameof(MessagingCenter.Send)} -> {StringKeys.MC_UPDATE_ASSET_TO_SEND_LIST}");
                        MessagingCenter.Send(this, StringKeys.MC_UPDATE_ASSET_TO_SEND_LIST);
                        // Pops this modal page and then returns the main page's navigation stack
                        // to its root.
                        await Xamarin.Forms.Application.Current.MainPage.Navigation.PopModalAsync(false);
                        await Xamarin.Forms.Application.Current.MainPage.Navigation.PopToRootAsync(false);
                    }
                    this.ReleaseTapLock();
                }
            };
            lblDelete.GestureRecognizers.Add(cancelTapGestureRecognizer);
        }

        /// <summary>
        /// Asset variant of the constructor; it also wires name validation and saves the monitored
        /// location name as well as the comment.
        /// </summary>
        public SyncDetailsFloorPlanPage(AssetToSend assetToSend, ObservableCollection<object> listItems) : base(assetToSend, AppResources.DETAILS_ASSET_FLOORPLANPAGE_TITLE)
        {
            Debug(TAG, ".ctor");
            _assetToSend = assetToSend;
            InitializeComponent();

            if (_assetToSend.SensorId == null)
            {
                throw new ArgumentNullException(nameof(_assetToSend.SensorId));
            }
            vm.Init();
            // Only Add and Redeploy items can be edited. For any other operation the update button
            // and both entries are disabled.
            if (assetToSend.Operation != SELDALIX.Core.Model.Enums.Operation.Add && assetToSend.Operation != SELDALIX.Core.Model.Enums.Operation.Redeploy)
            {
                Debug(TAG, "Disabling editing for non-ADD/REDEPLOY action");
                vm.ButtonEnabled = false;
                lblMonitoredLocationName.IsEnabled = false;
                lblComment.IsEnabled = false;
            }
            details.Children.Add(ViewCreator.DetailViewCreator(vm.Details, _assetToSend));
            imgFloorPlan.Source = imgFloorPlanSource;
            floorPlan.Children.Add(
                mouseTrap,
                xConstraint: Constraint.RelativeToParent(parent => (vm.X * imgFloorPlan.Width) - (mouseTrap.Width / 2)),
                yConstraint: Constraint.RelativeToParent(parent => (vm.Y * imgFloorPlan.Height) - (mouseTrap.Height / 2)),
                heightConstraint: Constraint.Constant(20),
                widthConstraint: Constraint.Constant(20));

            btnBack.Clicked += BtnBack_Clicked;
            // Typing in the name entry clears any validation error left by a previous update
            // attempt.
            lblMonitoredLocationName.TextChanged += LblMonitoredLocationName_TextChanged;

            btnUpdate.Clicked += async (s, e) =>
            {
                Debug(TAG, "Touched update sync");
                if (this.AquireTapLock())
                {
                    // The name must be non-empty and either match the stored name or be unique
                    // within the owning area. The || short-circuits, so an unchanged name skips
                    // the uniqueness lookup. An empty name fails without a lookup.
                    if (vm.MonitoredLocationName.Length > 0 && (vm.MonitoredLocationName.Equals(_assetToSend.MonitoredLocationName) || Extensions.Validation.IsMonitoredLocationNameUnique(vm.MonitoredLocationName, _assetToSend.OwningAreaId)))
                    {
                        Debug(TAG, "Popping confirmation");
                        if (await DisplayAlert(AppResources.DETAILSFP_CONFIRM_UPDATE_TITLE, AppResources.DETAILSFP_CONFIRM_UPDATE, AppResources.DETAILSFP_YES, AppResources.DETAILSFP_NO))
                        {
                            // The lookup uses the name held in _assetToSend, not the edited vm
                            // value, so a renamed location is still found under its earlier name.
                            // If no asset matches, only the AssetToSend is updated.
                            Asset asset = SELDALIX.Core.Persistence.Repository.Instance.GetAssetByMonitoredLocationName(_assetToSend.MonitoredLocationName, _assetToSend.OwningAreaId);
                            if (asset != null)
                            {
                                Debug(TAG, "Updating Asset");
                                asset.Comment = vm.Comment;
                                asset.MonitoredLocationName = vm.MonitoredLocationName;
                                vm.UpdateAsset(asset);
                            }
                            Debug(TAG, "Updating AssetToSend");
                            vm.UpdateAssetToSend(vm.Comment, vm.MonitoredLocationName);
                            vm.ButtonEnabled = false;
                        }
                    }
                    else
                    {
                        // Failed validation shows the error without a dialog; the lock is still
                        // released below.
                        lblErrorMessage.Text = AppResources.ERROR_MONITORED_LOCATION_VALIDATION;
                    }
                    this.ReleaseTapLock();
                }
            };

            //cancel button
            TapGestureRecognizer cancelTapGestureRecognizer = new TapGestureRecognizer();
            cancelTapGestureRecognizer.Tapped += async (object sender, EventArgs e) =>
            {
                Debug(TAG, "Touched cancel sync");
                if (this.AquireTapLock())
                {
                    Debug(TAG, "Popping");
                    if (await DisplayAlert(AppResources.ERRORDETAILSFP_CONFIRM_DELETE_TITLE, AppResources.ERRORDETAILSFP_CONFIRM_DELETE, AppResources.ERRORDETAILSFP_YES, AppResources.ERRORDETAILSFP_NO))
                    {
                        listItems.Remove(_assetToSend);
                        vm.RevertAssetDB();
                        if (listItems.Count == 0)
                        {
                            Debug(TAG, $".{nameof(MessagingCenter)} :: {nameof(MessagingCenter.Send)} -> {StringKeys.MC_NO_ITEMS_ON_SYNC_DETAILS_LIST}");
                            MessagingCenter.Send(this, StringKeys.MC_NO_ITEMS_ON_SYNC_DETAILS_LIST);
                            await Xamarin.Forms.Application.Current.MainPage.Navigation.PopModalAsync(false);
                        }
                        Debug(TAG, $".{nameof(MessagingCenter)} :: {nameof(MessagingCenter.Send)} -> {StringKeys.MC_UPDATE_ASSET_TO_SEND_LIST}");
                        MessagingCenter.Send(this, StringKeys.MC_UPDATE_ASSET_TO_SEND_LIST);
                        await Xamarin.Forms.Application.Current.MainPage.Navigation.PopModalAsync(false);
                        await Xamarin.Forms.Application.Current.MainPage.Navigation.PopToRootAsync(false);
                    }
                    this.ReleaseTapLock();
                }
            };
            lblDelete.GestureRecognizers.Add(cancelTapGestureRecognizer);
        }

        /// <summary>
        /// Clears the validation message as soon as the name text changes.
        /// </summary>
        void LblMonitoredLocationName_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            lblErrorMessage.Text = "";
        }
    }
}

/*
 * Lists either the top-level customers or the child areas of one parent, depending on whether a
 * parent ID is given, and refreshes that list each time the page appears. Tapping a row drills
 * into that area through the shared navigation helper and passes along the two flags given to the
 * constructor, but only once device asset types exist. A button pushes the page for adding a new
 * area under the current parent. Tap-locking keeps taps from starting overlapping navigations.
 */
using SELDALIX.Core;
using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;
using SELDALIX.UI.Core;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Renderer;
using SELDALIX.UI.Resx;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VMs = SELDALIX.Core.ViewModel;

namespace SELDALIX.UI
{
    public partial class AreaListPage : BasePage, ITapLock
    {
        private static readonly string TAG = "AreaListPage";

        private readonly bool _isToMonitoredLocationsPage;
        private readonly bool _isOnSiteSurvey;
        VMs.AreaListViewModel vm;

        public AreaListPage(string parentId, bool isToMonitoredLocationsPage = false, bool isOnSiteSurvey = false)
        {
            Log.Debug(TAG, ".ctor");

            InitializeComponent();
            _isToMonitoredLocationsPage = isToMonitoredLocationsPage;
            _isOnSiteSurvey = isOnSiteSurvey;

            vm = new VMs.AreaListViewModel(parentId);

            BindingContext = vm;

            // This is set to false first and then overwritten below: a null parent means the
            // customer list, and any other value means an area list.
            vm.IsAreaPage = false;
            if (parentId == null)
            {
                this.Title = AppResources.AREALISTPAGE_TITLE_CUSTOMERS;
                vm.IsAreaPage = false;
            }
            else
            {
                this.Title = AppResources.AREALISTPAGE_TITLE_AREAS;
                vm.IsAreaPage = true;
            }

            // Clearing the selection at once leaves no row highlighted, so tapping the same row
            // again raises ItemTapped again.
            listView.ItemSelected += (sender, e) =>
            {
                ((ListView)sender).SelectedItem = null;
            };

            listView.ItemTapped += ListView_ItemTapped;

            // Only a list of areas (not the customer list) takes a new child area.
            btnAddNew.Clicked += async (sender, e) =>
            {
                if (this.AquireTapLock())
                {
                    // The ?. operator lets a parent that the repository cannot find pass a null
                    // name instead of throwing.
                    await Navigation.PushAsync(new Pages.AddNewAreaPage(vm.IdParent, Repository.Instance.GetArea(vm.IdParent)?.Name));
                    this.ReleaseTapLock();
                }
            };
        }

        TapLock ITapLock.TapLockVar { set; get; }

        protected override void OnAppearing()
        {
            // This runs on every appearance, so areas added on a pushed page show up after the
            // user comes back.
            vm.Refresh(vm.IdParent);
        }

        private async void ListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            Log.Debug(TAG, ".ListView_ItemTapped");

            if (e.Item == null)
            {
                return;
            }

            if (this.AquireTapLock())
            {
                AreaViewModel x = (AreaViewModel)e.Item;

                // Requires a non-null, non-empty list of device asset types; otherwise only an
                // alert is shown.
                if (Repository.Instance.GetDeviceAssetTypes() != null &&
                    Repository.Instance.GetDeviceAssetTypes().Count > 0)
                {
                    // if we are going to activate the monitor/add assets, then we need to 
                    // verify that this locationId is not an undefined one.
                    await SkipPageHelper.AreaNavigateTo(Navigation, x.DrillDownArea.Id, _isToMonitoredLocationsPage, _isOnSiteSurvey);
                }
                else
                {
                    await DisplayAlert("Error", "There aren't device types, run the sync process first", "Ok");
                }

                this.ReleaseTapLock(); // release the lock here so it doesn't block when user goes back
            }
        }
    }
}

/*
 * Lists the devices of one area through a view model built from the area id and breadcrumb, and
 * opens a modal detail page for a tapped item only when the tap lock can be acquired.
 */
using System;
using System.Runtime.CompilerServices;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace SELDALIX.UI.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DeviceListPage : ContentPage, ITapLock
	{
		static readonly string TAG = "SyncDetailsPage";

		DeviceListPageViewModel vm;

		public DeviceListPage(string areaId, string breadCrumb)
		{
			Log.Debug(TAG, ".ctor");
			InitializeComponent();
			vm = new DeviceListPageViewModel(areaId);
			BindingContext = vm;
			vm.BreadCrumb = breadCrumb;
			Title = AppResources.DEVICELISTPAGE_TITLE;

			// Clearing the selection keeps rows unselected, so navigation runs through ItemTapped
			// alone.
			listView.ItemSelected += (sender, e) => ((ListView)sender).SelectedItem = null;
			listView.ItemTapped += ListView_ItemTapped;
		}

		#region ITapLock implementation

		/// <summary>
		/// Backing storage that the ITapLock helper methods read and write.
		/// </summary>
		TapLock ITapLock.TapLockVar
		{
			get;
			set;
		}

		#endregion

		async void ListView_ItemTapped(object sender, ItemTappedEventArgs e)
		{
			if (this.AquireTapLock())
			{
				await Navigation.PushModalAsync(new DeviceItemPage(e.Item), false);
				// Runs only after the modal push has been awaited.
				this.ReleaseTapLock();
			}
		}
	}
}

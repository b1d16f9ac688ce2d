/*
 * Lets the user pick an installation type for an FSN device from the view model's asset types,
 * shown as one grouped set of radio buttons with the stored default type preselected. On confirm,
 * the chosen type's ID becomes the new stored default and is written onto the device details with
 * its barcode count. The page then navigates to sensor or monitor ID scanning. A tap lock keeps
 * repeated taps from starting the handler twice while navigation runs.
 */
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Renderer;
using SELDALIX.UI.Resx;
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RadioButton = SELDALIX.UI.Renderer.RadioButton;

namespace SELDALIX.UI.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ChangeFSNInstallationTypePage : ContentPage, ITapLock
	{
		ChangeInstallationTypeViewModel vm;
		public ChangeFSNInstallationTypePage(SELDALIX.Core.Model.DeviceInstallationDetails deviceDetails)
		{
			InitializeComponent();
			vm = new ChangeInstallationTypeViewModel(deviceDetails, false);
			BindingContext = vm;
			Title = AppResources.CHANGEINSTALLATIONTYPE_TITLE;
			var buttonGroup = new System.Collections.ObjectModel.ObservableCollection<RadioButton>();
			int groupId = 0;

			// First() throws if no asset type has the stored default ID.
			string defaultLabel = vm.DeviceAssetTypes.Where(x => x.ID.Equals(SELDALIX.Core.Configuration.FSNDefaultInstallationTrap)).First().Label;
			foreach (var label in vm.DeviceAssetTypes.Select(o => o.Label).ToList())
			{
				// Gateway is never offered here, so it gets no radio button, but its index is
				// still counted so each group index matches the position in DeviceAssetTypes.
				if (label.Equals("Gateway"))
				{
					groupId++;
					continue;
				}
				var button = new RadioButton
				{
					Text = label,
					ImageCheckedSource = "radiobutton_check_black",
					ImageSize = 30,
					ImageUnCheckedSource = "radiobutton_black",
					TextColor = Color.Black,
					TextSize = 20,
					Checked = label.Equals(defaultLabel)
				};
				buttonGroup.Add(button);
				button.SetGroup(buttonGroup, groupId);
				typesStackLayout.Children.Add(button);
				groupId++;
			}

			btnChangeMode.Clicked += async (s, e) =>
			{
				if (this.AquireTapLock())
				{
					// First() throws if no button is checked, and Value throws if the checked
					// button has no list ID.
					var decisionBarcode = vm.DeviceAssetTypes.ElementAt(buttonGroup.First(x => x.Checked).GetListID.Value);
					SELDALIX.Core.Configuration.FSNDefaultInstallationTrap = decisionBarcode.ID;
					var variant = decisionBarcode.ID;
					var countOfBcs = decisionBarcode.AmmountOfBarcodes;
					var nav = Application.Current.MainPage.Navigation;
					deviceDetails.DeviceVariant = variant;
					deviceDetails.BarcodesCount = countOfBcs;
					Methods.RemovePageBefore(nav);
					// A count of exactly two leads to sensor ID scanning; any other count leads to
					// monitor ID scanning.
					if (countOfBcs == 2)
					{
						await Navigation.PushAsync(new ScanSensorIdPage(deviceDetails, isFSN: true));
					}
					else
					{
						await Navigation.PushAsync(new ScanMonitorIdPage(deviceDetails, isFSN: true));
					}
					Methods.RemovePage(typeof(ChangeFSNInstallationTypePage), nav);
					// The lock is released only after the push and page removal finish, so taps
					// during navigation are ignored.
					this.ReleaseTapLock();
				}
			};

		}
		TapLock ITapLock.TapLockVar { get; set; }
	}
}

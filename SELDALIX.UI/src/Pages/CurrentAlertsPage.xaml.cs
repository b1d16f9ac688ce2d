/*
 * Lists the current issues from CurrentAlertsViewModel and routes the view model's events and list
 * gestures to navigation. Loading runs once from the constructor behind a modal wait page and
 * again on pull-to-refresh, with failures shown through lblErrorMessage in both cases. Tapping a
 * row expands it and collapses any other expanded issue, and each change is reported to vm.Alerts
 * so the list updates that item. The page handles GoToAreaSelected, GoToDetailsSelected and
 * RequestTicketSelected from the view model by opening monitored-location pages or asking for a
 * service desk ticket.
 */
using SELDALIX.Core.Model;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Renderer;
using SELDALIX.UI.Resx;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CurrentAlertsPage : GradientContentPage, ITapLock
    {
        private static string TAG = "CurrentAlertsPage";
        private CurrentAlertsViewModel vm;
        TapLock ITapLock.TapLockVar { get; set; }

        public CurrentAlertsPage()
        {
            Log.Debug(TAG, ".ctor");

            InitializeComponent();
            vm = new CurrentAlertsViewModel();
            BindingContext = vm;
            // LoadData returns a Task that is not awaited, so the handlers below are attached
            // while loading is still under way.
            LoadData();

            vm.GoToAreaSelected += GoToAreaSelectedAsync;
            vm.GoToDetailsSelected += GoToDetailsSelectedAsync;
            vm.RequestTicketSelected += RequestTicketSelectedAsync;

            rptAlerts.ItemTapped += MyTapGestureRecognizer_Tapped;
            rptAlerts.RefreshCommand = new Command(MyRefreshClicked);
        }

        private async Task LoadData()
        {
            
            var p = new PleaseWaitPage();
            // The empty-list message is set first and is replaced by the error text only if
            // loading throws.
            lblErrorMessage.Text = AppResources.YOU_HAVE_NO_ISSUES;
            try
            {
                
                await Navigation.PushModalAsync(p);
                await vm.GetCurrentIssues();
            }
            catch
            {
                lblErrorMessage.Text = AppResources.ADDNEWAREAPAGE_ERROR;
            }
            finally
            {
                // The wait page is popped in finally, so it goes away on both success and error.
                await Navigation.PopModalAsync(false);
            }
        }

        /// <summary>
        /// Toggles one issue's expansion from a tap gesture whose parameter is the Issue, without
        /// collapsing the others as MyTapGestureRecognizer_Tapped does.
        /// </summary>
        private void OnTapGestureRecognizerTapped(object sender, System.EventArgs args)
        {
            Issue issue = (Issue)((TappedEventArgs)args).Parameter;
            issue.IsChildrenVisible = !issue.IsChildrenVisible;

            vm.Alerts.ReportItemChange(issue);
        }

        private async void GoToAreaSelectedAsync(object sender, IssueSelectedEventArgs ea)
        {
            // The area page is opened for the issue's area, with the issue passed along.
            DeviceInstallationDetails deviceDetails = new DeviceInstallationDetails(ea.issue.AreaId, "RalsarexSensorMultiCatch", 1);
            await Navigation.PushAsync(new MonitoredLocationsPagev2(deviceDetails, ea.issue));
        }

        private async void GoToDetailsSelectedAsync(object sender, IssueSelectedEventArgs ea)
        {
            // Ids with the MonitoredLocation- prefix open that location's details. Any other id is
            // treated as a gateway and opens the area page in ADDING mode with that gateway.
            if (ea.issue.MonitoredLocationId.StartsWith("MonitoredLocation-"))
            {
                var ml = await vm.GetDetails(ea.issue);
                await Navigation.PushAsync(new MonitoredLocationDetailsPage(ea.issue.AreaId, ml));
            }
            else
            {
                var gateway = await vm.GetGateway(ea.issue);
                var dinstDetails = new DeviceInstallationDetails(ea.issue.AreaId, "RalsarexSensorMultiCatch", 1, InstallationMode.ADDING);
                await Navigation.PushAsync(new MonitoredLocationsPagev2(dinstDetails, ea.issue, gateway));

            }
        }
        private async void RequestTicketSelectedAsync(object sender, IssueSelectedEventArgs ea)
        {
            bool result = await vm.CreateServiceDeskTicket(ea.issue);
            if (result)
            {
                // The flags are set on the main thread because they change what the bound row
                // shows. When the ticket call returns false, nothing changes and no alert is
                // shown.
                Device.BeginInvokeOnMainThread(() =>
                {
                    ea.issue.ReplacementRequested = true;
                    ea.issue.ShowRequestButton = false;
                });
                await DisplayAlert("Alert", "Service ticket created", "OK");
            }

        }
        private void MyTapGestureRecognizer_Tapped(object sender, ItemTappedEventArgs e)
        {
            // Accordion behaviour: with A expanded, tapping B expands B and collapses A. Tapping B
            // again collapses it and leaves every row closed.
            if (e.Item != null)
            {
                Issue tappedIssue = e.Item as Issue;
                tappedIssue.IsChildrenVisible = !tappedIssue.IsChildrenVisible;

                vm.Alerts.ReportItemChange(tappedIssue);

                // Every other expanded issue is collapsed and reported, so afterwards only the
                // tapped issue can be expanded.
                foreach (Issue ii in vm.Alerts.Where(x => x.IsChildrenVisible && (x != tappedIssue)))
                {
                    ii.IsChildrenVisible = false;
                    vm.Alerts.ReportItemChange(ii);
                }


            }
            ((ListView)sender).SelectedItem = null;
        }

        async void MyRefreshClicked()
        {
            // IsBusy is reset even if GetCurrentIssues throws, so the refresh spinner stops.
            vm.IsBusy = true;
            try
            {
                await vm.GetCurrentIssues();
            }
            catch
            {
                // Refresh shows no modal wait page, and a failure sets the same error text as
                // LoadData.
                lblErrorMessage.Text = AppResources.ADDNEWAREAPAGE_ERROR;
            }
            finally
            {
                vm.IsBusy = false;
            }
        }
    }
}

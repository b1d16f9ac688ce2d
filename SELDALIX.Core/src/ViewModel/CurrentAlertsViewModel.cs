using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using FreshMvvm;
using SELDALIX.Core.Common;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Util;
using Xamarin.Forms;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// The open issues of the user's customers. The row buttons raise the events the page
    /// navigates on.
    /// </summary>
    public class CurrentAlertsViewModel : BaseViewModel
    {
        static readonly string TAG = "CurrentAlertsViewModel";
        readonly IBackendConnector _bc = FreshIOC.Container.Resolve<IBackendConnector>();

        public event EventHandler<IssueSelectedEventArgs> GoToAreaSelected;
        public event EventHandler<IssueSelectedEventArgs> GoToDetailsSelected;
        public event EventHandler<IssueSelectedEventArgs> RequestTicketSelected;

        public CurrentAlertsViewModel()
        {
            GoToAreaCommand = new Command<Issue>(issue => GoToAreaSelected?.Invoke(this, new IssueSelectedEventArgs(issue)));
            GoToDetailsCommand = new Command<Issue>(issue => GoToDetailsSelected?.Invoke(this, new IssueSelectedEventArgs(issue)));
            RequestTicketCommand = new Command<Issue>(issue => RequestTicketSelected?.Invoke(this, new IssueSelectedEventArgs(issue)));
        }

        public ICommand GoToAreaCommand { get; }
        public ICommand GoToDetailsCommand { get; }
        public ICommand RequestTicketCommand { get; }

        CustomObservableCollection<Issue> _alerts;
        public CustomObservableCollection<Issue> Alerts
        {
            get => _alerts;
            set => SetProperty(ref _alerts, value);
        }

        /// <summary>
        /// Loads the open issues. A replacement sensor can be asked for once on the issues of a
        /// monitored location, not on a gateway's. Backend exceptions reach the caller.
        /// </summary>
        public async Task GetCurrentIssues()
        {
            Log.Debug(TAG, ".GetCurrentIssues");
            var issues = await _bc.GetOpenIssues();
            foreach (var issue in issues)
                issue.ShowRequestButton = !issue.ReplacementRequested && issue.MonitoredLocationId?.StartsWith("MonitoredLocation-") == true;
            Alerts = new CustomObservableCollection<Issue>(issues);
        }

        /// <summary>
        /// The issue's monitored location, from its area's list; null when the area no longer
        /// has it.
        /// </summary>
        public async Task<MonitoredLocation> GetDetails(Issue issue)
        {
            return (await _bc.GetMonitoredLocations(issue.AreaId, "")).FirstOrDefault(ml => ml.Id == issue.MonitoredLocationId);
        }

        /// <summary>
        /// A gateway's issue carries the gateway id in MonitoredLocationId.
        /// </summary>
        public async Task<GatewayInArea> GetGateway(Issue issue)
        {
            return (await _bc.GetGateways(issue.AreaId)).FirstOrDefault(g => g.gatewayId == issue.MonitoredLocationId);
        }

        public Task<bool> CreateServiceDeskTicket(Issue issue)
        {
            Log.Debug(TAG, ".CreateServiceDeskTicket " + issue.MonitoredLocationId);
            return _bc.CreateServiceDeskTicket(issue.MonitoredLocationId);
        }
    }
}

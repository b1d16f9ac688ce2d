/*
 * Shows an area's floor plan with a marker for each of its gateways and starts a site survey from
 * there. The constructor keeps the area ID and any survey passed in, then calls LoadData without
 * awaiting it. LoadData keeps only gateways with no pending Add queued to send. If none remain, it
 * alerts the user, opens GatewayFloorPlanPage in survey mode with the same survey, and removes
 * this page from the stack. The Start button creates a survey only when none exists, so repeated
 * taps reuse one survey.
 */
using System.Linq;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;
using SELDALIX.UI.Core;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELDALIX.Core.Model;
using Newtonsoft.Json.Linq;
using Plugin.Connectivity;
using System;
using System.Threading.Tasks;
using SELDALIX.UI.Resx;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Model.Enums;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SurveyGatewayFloorPlanPage : BaseFloorPlanPage<SELDALIX.Core.ViewModel.SurveyGatewayPageViwModel>
    {
        string AreaId;
        Survey _survey;

        /// <summary>
        /// The area's plan with its gateways; device is the gateway (or an asset of the area) the
        /// plan is read from. The survey is stored when its first point is started.
        /// </summary>
        public SurveyGatewayFloorPlanPage(string areaId, object device, Survey survey = null) : base(device, AppResources.SITE_SURVEY)
        {
            InitializeComponent();
            AreaId = areaId;
            _survey = survey;
            btnStartSurvey.Clicked += async (s, e) =>
            {
                if (this.AquireTapLock())
                {
                    _survey = _survey ?? vm.CreateSurvey(AreaId);
                    await Navigation.PushAsync(new ChangeInstallationTypePage(new DeviceInstallationDetails(AreaId), true, _survey));
                    this.ReleaseTapLock();
                }
            };
            LoadData(areaId);
        }

        async Task LoadData(string areaid)
        {
            this.imgFloorPlan.Source = this.imgFloorPlanSource;
            // Gateways still waiting to be sent as an Add are left out, so they count as not
            // installed yet.
            var gateways = Repository.Instance.GetGateways()
                .Where(x => x.OwningAreaId == areaid && Repository.Instance.GetGatewayToSendByGatewayId(x.GatewayId, Operation.Add) == null);
            if (gateways == null || gateways.Count() == 0)
            {
                await DisplayAlert("Alert", "You need at least one gateway installed", "OK");
                var deviceDetails = new DeviceInstallationDetails(areaid, "Gateway", 1, InstallationMode.Area) { WasInstallationTypeSelectedByUser = true };
                await Navigation.PushAsync(new GatewayFloorPlanPage(deviceDetails, isOnSiteSurvey: true, _survey));
                // The first SurveyGatewayFloorPlanPage on the stack is removed once the gateway
                // plan is pushed, so going Back skips it; this is the current page when only one
                // is stacked.
                var indicatoSurveyGatewayFloorPlan = Navigation.NavigationStack.OfType<SurveyGatewayFloorPlanPage>().FirstOrDefault();
                if (indicatoSurveyGatewayFloorPlan != null)
                {
                    Navigation.RemovePage(indicatoSurveyGatewayFloorPlan);
                }

            }
            else
            {
                foreach (var gtw in gateways)
                {
                    var gtwIcon = new Image();
                    gtwIcon.Source = ImageSource.FromResource("SELDALIX.UI.Images.markGateway.png");
                    floorPlan.Children.Add(gtwIcon,
                            Constraint.RelativeToParent((RelativeLayout parent) =>
                            {
                                // Gateway X and Y are fractions of the image size, and the icon is
                                // centred on that point; e.g. X 0.5 on a 400-wide image with a
                                // 20-wide icon gives 0.5*400-10 = 190.
                                return gtw.X * imgFloorPlan.Width - gtwIcon.Width / 2;
                            }),
                            Constraint.RelativeToParent((RelativeLayout parent) =>
                            {
                                return gtw.Y * imgFloorPlan.Height - gtwIcon.Height / 2;
                            }), Constraint.Constant(20), Constraint.Constant(20)
                            );
                }
            }
        }
    }
}

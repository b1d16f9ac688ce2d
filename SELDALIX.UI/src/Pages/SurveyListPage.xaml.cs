/*
 * Lists the site surveys of one area and navigates from them. The area id is passed to a view
 * model that becomes the binding context. Adding a survey, or tapping an editable one, opens the
 * gateway floor plan page with the first gateway of the area that has no pending CreateNew send
 * entry. The tap gesture opens the heatmap page with its buttons hidden.
 */
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using Plugin.XSnack;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SurveyListPage : ContentPage, ITapLock
    {
        /// <summary>
        /// Holds the lock state behind this page's ITapLock implementation.
        /// </summary>
        TapLock ITapLock.TapLockVar { get; set; }

        private SurveyListViewModel vm;

        public SurveyListPage(string areaid)
        {
            InitializeComponent();

            vm = new SurveyListViewModel();
            BindingContext = vm;
            vm.AreaId = areaid;

            btnAddNew.Clicked += async (s, e) =>
            {
                var gateways = Repository.Instance.GetGateways();
                // With no gateways, or none in this area free of a pending CreateNew entry, a new
                // Asset owned by the area is passed instead.
                if (gateways == null ||
                    (
                    gateways.Where(x => x.OwningAreaId == areaid && Repository.Instance.GetGatewayToSendByGatewayId(x.GatewayId, SELDALIX.Core.Model.Enums.Operation.CreateNew) == null).Count() == 0
                    )
                    )
                {
                    await Navigation.PushAsync(new SurveyGatewayFloorPlanPage(areaid, new Asset { OwningAreaId = areaid }, null));
                    return;
                }
                // Repeats the filter above and takes the first gateway that qualifies.
                await Navigation.PushAsync(new SurveyGatewayFloorPlanPage(areaid, gateways.Where(x => x.OwningAreaId == areaid && Repository.Instance.GetGatewayToSendByGatewayId(x.GatewayId, SELDALIX.Core.Model.Enums.Operation.CreateNew) == null).FirstOrDefault(), null));
            };
        }

        private async void listView_ItemTapped(object sender, ItemTappedEventArgs e)
        {

            if (e == null || e.Item == null)
            {
                return;
            }
            else
            {
                if (this.AquireTapLock())
                {
                    var survey = (SiteSurvey)e.Item;

                    // Tapping a read-only survey navigates nowhere. The lock is still released
                    // below, after any push has been awaited.
                    if (!survey.ReadOnly)
                    {
                        var ss = Repository.Instance.GetSurvey(survey.SurveyId);
                        // Passes null as the gateway when none in the area qualifies, because
                        // FirstOrDefault finds no match.
                        await Navigation.PushAsync(new SurveyGatewayFloorPlanPage(survey.AreaId, Repository.Instance.GetGateways().Where(x => x.OwningAreaId == survey.AreaId && Repository.Instance.GetGatewayToSendByGatewayId(x.GatewayId, SELDALIX.Core.Model.Enums.Operation.CreateNew) == null).FirstOrDefault(), ss));
                    }
                    this.ReleaseTapLock();
                }

            }
        }

        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (e != null)
            {
                // The tap parameter is cast to SiteSurvey, and its fields are copied into a new
                // Survey for the heatmap page.
                var survey = (e as TappedEventArgs).Parameter as SiteSurvey;

                var ss = new Survey
                {
                    AreaId = survey.AreaId,
                    AreaName = survey.Area,
                    Created = survey.Created,
                    Id = survey.SurveyId
                };
                // Passing true for both isPreview and isSaved hides every button. ReadOnly goes in
                // as loadFromBackend, so read-only surveys load messages from the backend and
                // others from the local repository.
                await Navigation.PushAsync(new SurveyHeatmapPage(ss, true, true, survey.ReadOnly));
            }
        }


    }
}

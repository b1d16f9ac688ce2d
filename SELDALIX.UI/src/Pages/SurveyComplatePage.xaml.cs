/*
 * Shows a survey summary on a floor plan. The constructor rejects an asset without a sensor id,
 * then has the view model load the asset and survey. It then places a 20-unit mark at the asset's
 * position, plus a 10-unit mark for each earlier message position. One button returns to the
 * previous page and the other opens a heatmap for the same survey.
 */
using System;
using SELDALIX.Core.Util;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.ViewModel;
using SELDALIX.Core.Services;
using Microsoft.AppCenter.Crashes;

namespace SELDALIX.UI.Pages
{
	public partial class SurveySummaryPage : BaseFloorPlanPage<SurveySummaryPageViwModel>
	{
        static readonly string TAG = "SurveySummaryPage";

        private Asset asset;

        public SurveySummaryPage(Asset asset,Survey survey) : base(asset, Resx.AppResources.SITE_SURVEY)
        {
            Log.Debug(TAG, ".ctor");
            this.asset = asset;
            InitializeComponent();
            // This check runs after InitializeComponent but before the view model is initialised,
            // so a page without a sensor id never loads data.
            if (asset.SensorId == null)
            {
                throw new ArgumentNullException("SensorId");
            }
            vm.Init(asset);
            vm.LoadData(survey);
            vm.InstallUninstall();

            imgFloorPlan.Source = imgFloorPlanSource;
            var assetMark = mouseTrap;
            // X and Y are multiplied by the image's current size, so they act as fractions of it.
            // With X 0.5, a 400-wide image and a 20-wide mark, the left edge is 200 - 10 = 190,
            // which centres the mark.
            floorPlan.Children.Add(assetMark,
                                 xConstraint: Constraint.RelativeToParent((parent) =>
                                 {
                                     return (asset.X * imgFloorPlan.Width) - (assetMark.Width / 2);
                                 }),
                                 yConstraint: Constraint.RelativeToParent((parent) =>
                                 {
                                     return (asset.Y * imgFloorPlan.Height) - (assetMark.Height / 2);
                                 }),
                                 widthConstraint: Constraint.Constant(20),
                                 heightConstraint: Constraint.Constant(20)
                                 );
            foreach (MessageSurvey ms in vm.Messages)
            {
                // A message gets its own smaller mark only when both its X and its Y differ from
                // the asset's; matching either coordinate skips it.
                if (ms.X != asset.X && ms.Y != asset.Y)
                {
                    var oldMark = new Image
                    {
                        Source = ImageSource.FromResource("SELDALIX.UI.Images.markOld.png")
                    };
                    mouseTrap = oldMark;
                    floorPlan.Children.Add(oldMark,
                                           xConstraint: Constraint.RelativeToParent((parent) =>
                                           {
                                               return (ms.X * imgFloorPlan.Width) - (oldMark.Width / 2);
                                           }),
                                           yConstraint: Constraint.RelativeToParent((parent) =>
                                           {
                                               return (ms.Y * imgFloorPlan.Height) - (oldMark.Height / 2);
                                           }),
                                           widthConstraint: Constraint.Constant(10),
                                           heightConstraint: Constraint.Constant(10)
                                           );
                }
            }
            btnContinue.Clicked += async (s, e) =>
            {
                await Navigation.PopAsync();
            };
            btnFinish.Clicked += async (sender, e) =>
            {
                // The heatmap page is pushed on top of this one, so going back from it returns
                // here.
                await Navigation.PushAsync(new SurveyHeatmapPage(survey, false));
            };
        }
	}
}

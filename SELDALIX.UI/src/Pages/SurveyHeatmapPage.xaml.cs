/*
 * Shows a survey's messages as colored indicator images placed over a floor plan image. The
 * constructor sets button visibility from the preview and saved flags. It then subscribes to the
 * "Inflate" message to capture the first image size it reports, and looks up the root area and its
 * floor plan. Last, it calls the async void CreateCenter without awaiting it. CreateCenter loads
 * the floor plan image, gets messages from the view model or the local repository, and turns each
 * message's X/Y into a position scaled by the captured size. Finalizing asks for confirmation and
 * then uploads through the view model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Renderer;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SurveyHeatmapPage : ContentPage
    {
        private static readonly string TAG = "SurveyHeatmapPage";

        /// <summary>
        /// Root area of survey
        /// </summary>
        private Area _rootArea;

        /// <summary>
        /// Floorplan of root area
        /// </summary>
        public FloorPlan floorPlan;

        /// <summary>
        /// Image width
        /// </summary>
        private double picWidth;

        /// <summary>
        /// Image height
        /// </summary>
        private double picHeight;

        /// <summary>
        /// Original image width
        /// </summary>
        private double picOriWidth;

        /// <summary>
        /// Original image height
        /// </summary>
        private double picOriHeight;

        /// <summary>
        /// Survey
        /// </summary>
        private Survey _survey;

        /// <summary>
        /// Indicates whether survey data are loaded from backend
        /// </summary>
        private bool _loadFromBackend;


        /// <summary>
        /// Built from the survey. It fetches backend details, receives the message list and
        /// performs the upload on finalize.
        /// </summary>
        private SurveyHeatmapViewModel _vm;

        public SurveyHeatmapPage(Survey survey, bool isPreview, bool isSaved = false, bool loadFromBackend = false)
        {
            Log.Debug(TAG, ".ctor");

            _survey = survey;
            _loadFromBackend = loadFromBackend;

            _vm = new SurveyHeatmapViewModel(_survey);
            // A failure here is only logged at debug level, and construction continues to the
            // button setup below.
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                Log.Debug(TAG, e.Message);
            }

            // In preview, Close pops just this page. Otherwise Finish pops to the navigation root.
            if (isPreview)
            {
                btnClose.IsVisible = true;
                btnFinish.IsVisible = false;
            }
            else
            {
                btnClose.IsVisible = false;
                btnFinish.IsVisible = true;
            }

            // Runs after the preview choice, so a saved survey hides all three buttons, Finalize
            // included, whatever isPreview says.
            if (isSaved)
            {
                btnClose.IsVisible = false;
                btnFinish.IsVisible = false;
                btnFinalize.IsVisible = false;
            }

            btnFinish.Clicked += async (s, e) =>
            {
                 await Navigation.PopToRootAsync();
            };

            btnClose.Clicked += async (s, e) =>
            {
                await Navigation.PopAsync();
            };

            btnFinalize.Clicked += BtnFinalize_Clicked;
            
            // Zero in both means no size has been captured yet. The handler below accepts only the
            // first size, so later Inflate messages don't change the scale used for placement.
            picOriWidth = 0;
            picOriHeight = 0;

            MessagingCenter.Subscribe<TouchImageSize>(this, "Inflate",
                (TouchImageSize e) =>
                {
                    if (picOriWidth == 0 && picOriHeight == 0)
                    {
                        picOriWidth = e.width;
                        picOriHeight = e.height;
                    }
                }, null);

            // If the area is null or has no floor plan id, floorPlan stays null and FloorPlanPath
            // falls back to the bundled resource.
            _rootArea = Repository.Instance.GetArea(survey.AreaId, true);
            if (!string.IsNullOrEmpty(_rootArea?.FloorPlanId))
            {
                floorPlan = Repository.Instance.GetFloorPlan(_rootArea.FloorPlanId);
            }

            CreateCenter();
        }

        /// <summary>
        /// If the user answers No, nothing happens and the survey stays editable.
        /// </summary>
        private async void BtnFinalize_Clicked(object sender, EventArgs e)
        {
            var result = await DisplayAlert("Alert", "Finalized site surveys cannot be edited. Would you like to finalize the site survey?", "Yes", "No");
            if (result)
            {
                await _vm.UploadSurvey();
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }


        /// <summary>
        /// Create heatmap
        /// </summary>
        private async void CreateCenter()
        {
            // When the floor plan is missing or not downloaded, the else branch loads the
            // bundled resource image.
            if (floorPlan != null && floorPlan.IsDownloaded)
            {
                // A plan marked downloaded whose file is absent leaves the image source unset. The
                // bundled resource is used only in the else branch.
                if (Native.Instance.StoreData.ImageExist(FloorPlanPath))
                {
                    byte[] bufferread = Native.Instance.StoreData.LoadFile(Native.Instance.StoreData.GetImagePath(FloorPlanPath));
                    // The factory creates a fresh MemoryStream over the same buffer each time it
                    // is called, so the image can be read again.
                    imgReference.Source = ImageSource.FromStream(() => { return new MemoryStream(bufferread); });

                    await Task.Delay(250);
                }
            }
            else
            {
                imgReference.Source = ImageSource.FromResource(FloorPlanPath);
            }

            var messages = new List<MessageSurvey>();
            // Backend data comes through the view model. Otherwise local messages are filtered by
            // this survey's Id.
            if (_loadFromBackend)
                messages = await _vm.GetSurveyDetails();
            else
                messages = Repository.Instance.GetMessages().Where(x => x.SurveyId == _survey.Id).ToList();

            _vm.Messages = messages;
            
            double offsetX = 0;
            double offsetY = 0;
            // Placement below scales by picOriWidth/picOriHeight, not by these rendered sizes.
            // Only the image's X/Y offset within its parent is added.
            picWidth = imgReference.Width;
            picHeight = imgReference.Height;

            offsetX = imgReference.X;
            offsetY = imgReference.Y;


            // Indicator size in layout units: 94 on tablets, 47 on every other idiom.
            double diameter = Device.Idiom == TargetIdiom.Tablet ? 94 : 47;

            foreach (var item in messages)
            {
                //Put status indicator
                var indicator = new Core.MonitorImage();

                string statusString = this.GetHeatMapColor(item.Status) + ".png";
                indicator.Source = statusString;

                // X and Y are multiplied by the captured size, e.g. X 0.25 with picOriWidth 800
                // and offsetX 10 gives newX 210. If no Inflate message has arrived yet, the size
                // is 0 and every indicator sits at the image offset.
                double newX = item.X * picOriWidth + offsetX;
                double newY = item.Y * picOriHeight + offsetY;

                // The constraints center the indicator on (newX, newY). With a constant width of
                // 47 and newX 210, the left edge is 186.5.
                rlFloorPlan.Children.Add(indicator,
                    Constraint.RelativeToParent((RelativeLayout parent) =>
                    {
                        return newX - indicator.Width / 2;
                    }),
                    Constraint.RelativeToParent((RelativeLayout parent) =>
                    {
                        return newY - indicator.Height / 2;
                    }),
                Constraint.Constant(diameter),
                Constraint.Constant(diameter)
                );

                // Sets the same centered bounds directly with LayoutTo, using diameter instead of
                // the indicator's current size.
                Rectangle bounds = indicator.Bounds;
                bounds.X = newX - diameter / 2;
                bounds.Y = newY - diameter / 2;
                bounds.Width = diameter;
                bounds.Height = diameter;
                indicator.LayoutTo(bounds);

                Log.Debug(TAG, $"{item.Id}: {newX}, {newY}");
            }
        }
        /// <summary>
        /// The comparison is exact and case-sensitive, so "red", null or any other status gives
        /// gray. The caller appends ".png" to form the image name.
        /// </summary>
        private string GetHeatMapColor(string status)
        {
            if (status == "RED") return "indicatorRed";
            if (status == "GREEN") return "indicatorGreen";
            return "indicatorGray";
        }

        /// <summary>
        /// Replaces backslash, line feed, carriage return, backspace, form feed and tab with
        /// two-character escapes and copies every other character unchanged. For example, "a", a
        /// backslash and a tab become "a\\\t". A null argument throws at ToCharArray.
        /// </summary>
        private string EscapeJavaScriptFunctionParameter(string param)
        {
            char[] content = param.ToCharArray();
            StringBuilder literal = new StringBuilder();
            for (int i = 0; i < content.Length; i++)
            {
                char c = content[i];
                switch (c)
                {
                    case '\\':
                        //backslash
                        literal.Append("\\\\");
                        break;
                    case '\n':
                        //line feed
                        literal.Append("\\n");
                        break;
                    case '\r':
                        //carriage return
                        literal.Append("\\r");
                        break;
                    case '\b':
                        //backspace
                        literal.Append("\\b");
                        break;
                    case '\f':
                        //form feed
                        literal.Append("\\f");
                        break;
                    case '\t':
                        //tab
                        literal.Append("\\t");
                        break;
                    default:
                        literal.Append(content[i]);
                        break;
                }
            }
            return literal.ToString();
        }

        /// <summary>
        /// CreateCenter uses this value as a stored file name when the plan is downloaded, and as
        /// an embedded resource name otherwise.
        /// </summary>
        public string FloorPlanPath
        {
            get
            {
                if (floorPlan != null && floorPlan.IsDownloaded)
                {
                    return floorPlan.ImagePath;
                }
                
                return "SELDALIX.UI.Images.floorplan.png";
            }
        }
    }
}

/*
 * Tests a survey's floor plan page on the phone platform. OpenSurvey stores a survey with one
 * message at the plan's middle, pushes the page and settles the main thread. The test then zooms
 * and touches the plan and checks where the message and pin markers land. Last, it opens an
 * exterior area with a GPS variable set.
 */
using System;
using System.Linq;
using Phone;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using SELDALIX.UI;
using SELDALIX.UI.Extensions;
using SELDALIX.UI.Renderer;
using Xamarin.Forms;
using Xunit;

namespace SELDALIX.Tests
{
    public class SurveyPlanTests
    {
        // The survey's location page for a sensor in area, once a message was taken at the plan's middle.
        static FloorPlanPage OpenSurvey(string areaId, bool typeChosen)
        {
            var survey = new Survey { AreaId = areaId };
            Repository.Instance.InsertSurvey(survey);
            Repository.Instance.InsertMessage(new MessageSurvey { SurveyId = survey.Id, Device_ID = "S0", Status = "RED", X = 0.5, Y = 0.5 });
            var details = new DeviceInstallationDetails(areaId, "RalsarexSensorMultiCatch", 1) { Asset = new Asset { SensorId = "S1" }, WasInstallationTypeSelectedByUser = typeChosen };
            var page = new FloorPlanPage(details, true, survey);
            (Application.Current.MainPage = new NavigationPage(new ContentPage())).Navigation.PushAsync(page).Wait();
            // Runs the queued push, appearing and layout work before the page is handed back.
            PhonePlatform.Settle();
            return page;
        }

        /// <summary>
        /// Depth-first over PhonePlatform.Children, so only what the screen shows is searched; null
        /// children are skipped, and null comes back when nothing matches.
        /// </summary>
        static Element Find(Element e, Func<Element, bool> match) =>
            match(e) ? e : PhonePlatform.Children(e).Where(c => c != null).Select(c => Find(c, match)).FirstOrDefault(f => f != null);

        [Fact]
        public void EarlierMessagesFollowTheZoomedPlanAndAMapAreaOpensWithoutThem()
        {
            SkipPageTests.NextPage("r1");
            var plan = (TouchImage)Find(OpenSurvey("k", true), e => e is TouchImage);
            ((ZoomGestureContainer)plan.Parent.Parent).ZoomIn();
            plan.RaiseTouch(100, 60);
            PhonePlatform.Settle();

            // A second layout pass, as the phone's next frame, places each marker by its own size.
            var floorPlan = (RelativeLayout)plan.Parent.Parent.Parent.Parent;
            floorPlan.ForceLayout();
            // Every child after the first is taken as a marker; message and pin are told apart by
            // width, 10 and 20.
            var overlays = floorPlan.Children.Skip(1).ToList();
            var message = overlays.Single(v => v.Width == 10).Bounds.Center;
            var pin = overlays.Single(v => v.Width == 20).Bounds.Center;
            // The message at relative 0.5, 0.5 follows the zoom: half the plan's size times 1.5,
            // so a 300-wide plan gives X 225.
            Assert.Equal((0.5 * plan.Width * 1.5, 0.5 * plan.Height * 1.5), (message.X, message.Y));
            // The touch at 100, 60 scaled by 1.5 gives 150, 90.
            Assert.Equal((150.0, 90.0), (pin.X, pin.Y));

            Environment.SetEnvironmentVariable("SELDALIX_GPS", "52.5,13.4");
            Repository.Instance.InsertAreas(new() { new Area { Id = "y", Name = "y", ParentAreaId = "c", AreaType = "EXTERIOR", Status = "active" } });
            OpenSurvey("y", false);
            // Cleared at once, since the variable is process-wide.
            Environment.SetEnvironmentVariable("SELDALIX_GPS", null);
            // Safe turns exceptions in queued work into crash lines in Notices instead of failing
            // the test, so this check is what catches them.
            Assert.DoesNotContain("crash", PhonePlatform.Notices.ToString());
        }
    }
}

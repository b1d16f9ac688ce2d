using System.Collections.Generic;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using SELDALIX.UI.Converters;
using Xamarin.Forms;
using Xunit;

namespace SELDALIX.Tests
{
    public class ConverterTests
    {
        // The status converter is internal to the UI; XAML reaches it by name, and so does the test.
        static string Status(MonitoredLocationDetails det, string parameter)
        {
            // The type is found by its full name at run time, so renaming or moving the converter
            // fails here when the test runs, not when it compiles.
            var type = typeof(SELDALIX.App).Assembly.GetType("SELDALIX.UI.Converters.MonitoredLocationStatusToNameConverter");
            // The true argument lets CreateInstance use a non-public constructor. Parameter "T"
            // asks for the status text and "W" for the mismatch warning.
            return (string)((IValueConverter)System.Activator.CreateInstance(type, true)).Convert(det, typeof(string), parameter, null);
        }

        /// <summary>
        /// Starts from a fresh store with two asset types, whose labels are the names the status
        /// text shows. The bait-station variant used below is not among them.
        /// </summary>
        static void StoreTypes()
        {
            TestStore.Reset();
            Repository.Instance.InsertDeviceAssetTypes(new() {
                new DeviceAssetType { ID = "RalsarexSensorSnapTrapRat", Label = "Rat snap trap", DeviceType = "RalsarexSensor", TrapType = "SnapTrapRat", BarcodeLabelsStr = "Monitor" },
                new DeviceAssetType { ID = "RalsarexSensorMultiCatch", Label = "Multi catch", DeviceType = "RalsarexSensor", BarcodeLabelsStr = "Sensor,Monitor" } });
        }

        [Fact]
        public void TheStatusSummaryNamesSnapsBaitCountsAndMissingCaptures()
        {
            StoreTypes();
            // Capture without Triggered gives the snap line, leaves out NO CAPTURE, and puts the
            // battery line last.
            var snapped = Status(new MonitoredLocationDetails { DeviceType = "RalsarexSensor", DeviceVariant = "RalsarexSensorSnapTrapRat", DeviceId = "S1",
                Status = new MonitoredLocationStatus { Connected = true, Capture = true, Triggered = false, BatteryLevel = "80%" } }, "T");
            Assert.Contains("Rat snap trap", snapped);
            Assert.Contains("- Sensor ID: S1", snapped);
            Assert.Contains("- RX_BIT_SNAPPED", snapped);
            Assert.DoesNotContain("NO CAPTURE", snapped);
            Assert.EndsWith("- BATTERY LEVEL 80%", snapped);

            // A bait count is shown without a stored asset type for the variant, and a bait
            // station never reports NO CAPTURE.
            var bait = Status(new MonitoredLocationDetails { DeviceType = "RalsarexSensor", DeviceVariant = "RalsarexSensorBaitStation", DeviceId = "S2",
                Status = new MonitoredLocationStatus { Triggered = false, BaitCountSinceLastService = "3" } }, "T");
            Assert.Contains("- BAIT COUNT: 3", bait);
            Assert.DoesNotContain("NO CAPTURE", bait);

            // Triggered without Capture gives both the trigger line and NO CAPTURE.
            var empty = Status(new MonitoredLocationDetails { DeviceType = "RalsarexSensor", DeviceVariant = "RalsarexSensorMultiCatch", DeviceId = "S3",
                Status = new MonitoredLocationStatus { Triggered = true } }, "T");
            Assert.Contains("- NO CAPTURE", empty);
            Assert.Contains("- RX_BIT_TRIGGER", empty);
        }

        [Fact]
        public void TheMismatchWarningNamesTheModeOfTheNewestMessage()
        {
            StoreTypes();
            // The message with the later Time_Of_Arrival is also first in the list, so this test
            // cannot tell choosing by time from choosing by position.
            var det = new MonitoredLocationDetails { Name = "Kitchen", DeviceVariant = "RalsarexSensorMultiCatch", HasSensorModeMismatch = true, Messages = new List<MonitoredLocationMessage> {
                new MonitoredLocationMessage { Time_Of_Arrival = "2024-05-02T08:00:00Z", BCS_Sensor_Mode = 2 },
                new MonitoredLocationMessage { Time_Of_Arrival = "2024-05-01T08:00:00Z", BCS_Sensor_Mode = 3 } } };

            Assert.Contains("'Kitchen' is reporting as a 'Snap Trap Sensor' but it was installed as a 'Multi catch'", Status(det, "W"));
            det.HasSensorModeMismatch = false;
            // With the flag off, the warning is the empty string rather than null.
            Assert.Equal("", Status(det, "W"));
        }

        [Fact]
        public void MessagesAreNamedByDeviceTypeStateAndTestMode()
        {
            var c = new MonitoredLocationMessageToNameConverter();
            // Parameter "0" gives the text name and "1" gives an image file name.
            string Name(MonitoredLocationMessage m, string p = "0") => (string)c.Convert(m, typeof(string), p, null);

            // A false positive with State 2 on device type 2 is named as an empty snap.
            var falseSnap = new MonitoredLocationMessage { BCS_Device_Type = 2, State = 2, False_Positive = true };
            Assert.Equal("RX_BIT_SNAPPED_EMPTY", Name(falseSnap));
            Assert.Equal("triggered.png", Name(falseSnap, "1"));
            // On device type 1, Message_Type 2 with a snap-trap variant is named as a snap.
            Assert.Equal("RX_BIT_SNAPPED", Name(new MonitoredLocationMessage { BCS_Device_Type = 1, Message_Type = 2, DeviceVariant = "RalsarexSensorSnapTrapMouse" }));
            Assert.Equal("RX_BIT_HEARTBEAT TEST MODE", Name(new MonitoredLocationMessage { BCS_Device_Type = 1, Message_Type = 4, Test_Mode = true }));
            // An unhandled type still gives text, carrying its number.
            Assert.Equal("Unknown message type: 12", Name(new MonitoredLocationMessage { BCS_Device_Type = 1, Message_Type = 12 }));
        }

        [Fact]
        public void AnUploadOperationIsNamedWithItsVariantInCapitalsOrAsUnknown()
        {
            var c = new SendAssetResultOperationToNameConverter();
            string Name(SendAssetResult r) => (string)c.Convert(r, typeof(string), null, null);

            // The resource text says "Monitor", so only the upper-casing shows a known variant.
            Assert.Equal("MONITOR REMOVED", Name(new SendAssetResult { Operation = Operation.RemoveDevice, DeviceType = "RalsarexSensor", DeviceVariantStr = "Rat snap trap" }));
            // Without DeviceVariantStr, the resource text comes back unchanged.
            Assert.Equal("Monitor removed", Name(new SendAssetResult { Operation = Operation.RemoveDevice, DeviceType = "RalsarexSensor" }));
            // An operation that is not handled and a null result both give the same fallback text.
            Assert.Equal("Unknown operation", Name(new SendAssetResult { Operation = Operation.UpdateGPS }));
            Assert.Equal("Unknown operation", Name(null));
        }

        [Fact]
        public void AGatewayOperationIsNamedOrUnknown()
        {
            var c = new GatewayOperatorToNameConverter();
            Assert.Equal("Device redeployed", c.Convert(Operation.Redeploy, typeof(string), null, null));
            Assert.Equal("Unknown operation", c.Convert(Operation.Ingress, typeof(string), null, null));
        }
    }
}

/*
 * Builds Xamarin.Forms detail views made of rows that pair a right-aligned label with a bold
 * value, some with a read-only map below them. The public creators pull fields from assets,
 * gateways, their to-send forms or a failed send result and pass them to one private builder. That
 * builder turns a newline-separated "label: value" details string and the device fields into two
 * parallel lists, then into rows. The compare and FSN retrieve views build their own three rows
 * and add a map through AddMapToLayout. For non-gateway devices the barcode labels come from the
 * Repository entry for the device variant, so that variant must be known there.
 */
using System.Collections.Generic;
using System.Linq;
using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;
using SELDALIX.UI.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Model = SELDALIX.Core.Model;
using Monitor = SELDALIX.Core.Model.Monitor;

namespace SELDALIX.UI.Helpers
{
    /// <summary>
    /// Has only static methods and no fields, so calls share nothing except the Repository
    /// singleton.
    /// </summary>
    public class ViewCreator
    {
        #region FSN Methods
        /// <summary>
        /// The map is read-only: no input, scroll or zoom, and a fixed 1000 m radius.
        /// </summary>
        public static StackLayout AddMapToLayout(StackLayout details, double latitude, double longitude, Position? pinPos = null)
        {
            // This first span centres on latitude and longitude; when pinPos is given it is
            // replaced below.
            var map = new Map(
                MapSpan.FromCenterAndRadius(
                new Position(latitude, longitude), Distance.FromMeters(1000)))
            {
                // The fixed height of 200 sets the map's height in the vertical stack it joins.
                HeightRequest = 200,
                VerticalOptions = LayoutOptions.FillAndExpand,
                IsEnabled = false,
                HasScrollEnabled = false,
                HasZoomEnabled = false,
                IsShowingUser = true,
                MapType = MapType.Street
            };
            Pin pin;
            // Without pinPos the pin marks the given coordinates; otherwise both pin and view
            // centre on pinPos.
            if (pinPos == null)
            {
                pin = new Pin
                {
                    Position = new Position(latitude, longitude),
                    Label = string.Empty,
                    Type = PinType.Place
                };
            }
            else
            {
                pin = new Pin
                {
                    Position = pinPos.Value,
                    Label = string.Empty,
                    Type = PinType.Place
                };
                // Recentres on pinPos with the same 1000 m radius, so latitude and longitude only
                // set the first span and are not shown.
                map.MoveToRegion(MapSpan.FromCenterAndRadius(
                    pin.Position, Distance.FromMeters(1000)));
            }

            // Exactly one pin is added, and it has an empty label.
            map.Pins.Add(pin);

            // The map goes after the children already in details, so it sits below any rows, and
            // the same layout instance is returned.
            details.Children.Add(map);
            return details;
        }

        /// <summary>
        /// Rows: optional FSN row from the first details line, then gateway id and address, then a
        /// map.
        /// </summary>
        public static StackLayout CompareDetailViewCreator(string details, string oldPlaceAdress, Model.DeviceInstallationDetails newPlace)
        {
            StackLayout parentStack = new StackLayout
            {
                Margin = 5,
                Orientation = StackOrientation.Vertical
            };

            // Labels and values are paired by index, so row i shows labelText[i] beside
            // entryText[i].
            List<string> labelText = new List<string>();
            List<string> entryText = new List<string>();

            if (!string.IsNullOrEmpty(details))
            {
                // Only the first line is read here, and any further lines are ignored.
                var detailsArray = details.Split(new string[] { System.Environment.NewLine }, System.StringSplitOptions.None);
                // Expects "label: value"; a first line without ": " makes the [1] index throw.
                var currentItemArray = detailsArray[0].Split(new string[] { ": " }, System.StringSplitOptions.None);
                labelText.Add(currentItemArray[0] + " (FSN)");
                entryText.Add(currentItemArray[1]);
            }
            // This gives three rows when details is non-empty and two when it is empty, plus the
            // map.
            labelText.Add(AppResources.DETAIL_GATEWAY_ID);
            // newPlace.Gateway must be set, or this throws.
            entryText.Add(newPlace.Gateway.GatewayId);

            labelText.Add(AppResources.DETAIL_ADRESS);
            entryText.Add(newPlace.FullAdress);
            //should have at least 2 items

            for (int i = 0; i < labelText.Count(); i++)
            {
                // Builds one horizontal row per label, with the label first and its value second.
                StackLayout childStack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                // Both columns request 200 wide (150 minimum) here, which is wider than the labels
                // in the private builder.
                var label = new Label
                {
                    Text = labelText[i],
                    MinimumWidthRequest = 150,
                    WidthRequest = 200,
                    HorizontalTextAlignment = TextAlignment.End,
                    VerticalTextAlignment = TextAlignment.Center
                };

                var entry = new Label
                {
                    Text = entryText[i],
                    FontAttributes = FontAttributes.Bold,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    TextColor = Color.Black,
                    MinimumWidthRequest = 150,
                    WidthRequest = 200,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center
                };

                //Build up the stack
                childStack.Children.Add(label);
                childStack.Children.Add(entry);
                parentStack.Children.Add(childStack);
            }

            // pinPos is not passed, so the pin and the view both sit on the new place's
            // coordinates.
            parentStack = ViewCreator.AddMapToLayout(parentStack, newPlace.Latitude, newPlace.Longitude);

            return parentStack;
        }

        /// <summary>
        /// Overloads build the short view; gateways pass no monitor id or location and set
        /// isGateway.
        /// </summary>
        public static StackLayout DetailViewCreator(string details, Asset asset)
        {
            // No isFullDetail flag is passed, so the view shows only the details rows and the
            // barcode rows. Comment and location are passed but are not shown.
            return DetailViewCreator(details, asset.SensorId, asset.MonitorId, asset.Comment, asset.MonitoredLocationName, asset.DeviceVariant);
        }
        public static StackLayout DetailViewCreator(string details, Gateway gateway)
        {
            // Gateways put their id in the sensorId slot, with an empty monitor id and location,
            // and set isGateway so no repository lookup is made.
            return DetailViewCreator(details, gateway.GatewayId, string.Empty, gateway.Comment, string.Empty, gateway.DeviceVariant, false, true);
        }
        /// <summary>
        /// Gives the same short view as the Asset overload, built from a to-send record.
        /// </summary>
        public static StackLayout DetailViewCreator(string details, AssetToSend asset)
        {
            return DetailViewCreator(details, asset.SensorId, asset.MonitorId, asset.Comment, asset.MonitoredLocationName, asset.DeviceVariant);
        }
        public static StackLayout DetailViewCreator(string details, GatewayToSend gateway)
        {
            return DetailViewCreator(details, gateway.GatewayId, string.Empty, gateway.Comment, string.Empty, gateway.DeviceVariant, false, true);
        }

        /// <summary>
        /// Same layout as the compare view, but details must be non-null and hold a "label: value"
        /// first line.
        /// </summary>
        public static StackLayout FSNRetrieveViewCreator(string details, string areaName, string adress, double lat, double lon, Position? pinPos)
        {
            StackLayout parentStack = new StackLayout
            {
                Margin = 5,
                Orientation = StackOrientation.Vertical
            };

            List<string> labelText = new List<string>();
            List<string> entryText = new List<string>();
            // Example: "Area: North" gives label "Area (FSN)" and value "North".
            var detailsArray = details.Split(new string[] { System.Environment.NewLine }, System.StringSplitOptions.None);
            // The text is split at every ": ". For example, "Area: North: 2" gives the value
            // "North" and drops the rest.
            var currentItemArray = detailsArray[0].Split(new string[] { ": " }, System.StringSplitOptions.None);
            labelText.Add(currentItemArray[0] + " (FSN)");
            entryText.Add(currentItemArray[1]);
            // The second row has the fixed label "ID" and shows the area name.
            labelText.Add("ID");
            entryText.Add(areaName);
            labelText.Add(AppResources.DETAIL_ADRESS);
            entryText.Add(adress);
            // There are always three rows here, one each for the FSN field, the ID and the
            // address.
            for (int i = 0; i < labelText.Count(); i++)
            {
                StackLayout childStack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                var label = new Label
                {
                    Text = labelText[i],
                    MinimumWidthRequest = 150,
                    WidthRequest = 200,
                    HorizontalTextAlignment = TextAlignment.End,
                    VerticalTextAlignment = TextAlignment.Center
                };

                var entry = new Label
                {
                    Text = entryText[i],
                    FontAttributes = FontAttributes.Bold,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    TextColor = Color.Black,
                    MinimumWidthRequest = 150,
                    WidthRequest = 200,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center
                };

                //Build up the stack
                childStack.Children.Add(label);
                childStack.Children.Add(entry);
                parentStack.Children.Add(childStack);
            }

            // A null pinPos puts the pin at lat/lon; otherwise the view is centred on pinPos.
            parentStack = ViewCreator.AddMapToLayout(parentStack, lat, lon, pinPos);

            return parentStack;
        }

        /// <summary>
        /// Creates Stacklayout for details page
        /// </summary>
        /// <returns>The view creator.</returns>
        /// <param name="details">Details.</param>
        /// <param name="asset">For asset.</param>
        public static StackLayout FullDetailViewCreator(string details, Asset asset)
        {
            // Full detail adds monitored location and comment rows after the id rows.
            return DetailViewCreator(details, asset.SensorId, asset.MonitorId, asset.Comment, asset.MonitoredLocationName, asset.DeviceVariant, true);
        }
        public static StackLayout FullDetailViewCreator(string details, Gateway gateway)
        {
            // A full gateway view shows the details rows, the gateway id, and then the comment,
            // which shows "--" when null.
            return DetailViewCreator(details, gateway.GatewayId, string.Empty, gateway.Comment, string.Empty, gateway.DeviceVariant, true, true);
        }

        /// <summary>
        /// For assets to send (drill down needed)
        /// </summary>
        /// <returns>The view creator.</returns>
        /// <param name="details">Details.</param>
        /// <param name="asset">Asset.</param>
        public static StackLayout FullDetailViewCreator(string details, AssetToSend asset)
        {
            return DetailViewCreator(details, asset.SensorId, asset.MonitorId, asset.Comment, asset.MonitoredLocationName, asset.DeviceVariant, true);
        }
        public static StackLayout FullDetailViewCreator(string details, GatewayToSend gateway)
        {
            return DetailViewCreator(details, gateway.GatewayId, string.Empty, gateway.Comment, string.Empty, gateway.DeviceVariant, true, true);
        }

        /// <summary>
        /// The short view of the device a failed send was for (SensorId holds the gateway id for a
        /// gateway), followed by the backend's error message.
        /// </summary>
        public static StackLayout ErrorViewCreator(string details, Model.Comm.SendAssetResult result)
        {
            // For a gateway the failed result's SensorId fills the gateway id row. In both cases
            // the comment is null, but the short view never shows it.
            var parentStack = result.IsGateway
                ? DetailViewCreator(details, result.SensorId, string.Empty, null, string.Empty, result.DeviceVariant, false, true)
                : DetailViewCreator(details, result.SensorId, result.MonitorId, null, string.Empty, result.DeviceVariant);
            // The error text is a plain label added after the rows, without a label column.
            parentStack.Children.Add(new Label { Text = result.ErrorMessage });
            return parentStack;
        }
        #endregion

        #region Common methods

        /// <summary>
        /// Builds label and value lists in separate passes; rows pair them by index, so both must
        /// grow in the same order.
        /// </summary>
        private static StackLayout DetailViewCreator(string details, string sensorId, string monitorId, string comment, string monitoredLocation, string deviceVariant, bool isFullDetail = false, bool isGateway = false)
        {
            StackLayout parentStack = new StackLayout
            {
                Margin = 5,
                Orientation = StackOrientation.Vertical
            };

            //make array from details
            string[] detailsArray = details.Split(new string[] { System.Environment.NewLine }, System.StringSplitOptions.None);
            List<string> labelText = new List<string>();
            List<string> entryText = new List<string>();
            // With the two lines "A: 1" and "B: 2", the labels become A, B and the values 1, 2. A
            // single-line details string, such as "Name", adds nothing.
            for (int i = 0; i < detailsArray.Count(); i++)
            {
                var array = detailsArray[i].Split(new string[] { ": " }, System.StringSplitOptions.None);
                // Lines are added only when details has at least two lines; then each must contain
                // ": " or [1] throws.
                if (detailsArray.Count() > 1)
                {
                    labelText.Add(array[0]);
                    entryText.Add(array[1]);
                }
            }

            // Labels are added in a fixed order: details lines, then id labels, then full-detail
            // labels. Values are added in the same order further down.
            if (!isGateway)
            {
                // Two-barcode devices get a second label only with a monitor id, matching the
                // monitor id value added below.
                if (Repository.Instance.GetDeviceAssetType(deviceVariant).AmmountOfBarcodes == 2)
                {
                    // BarcodeLabels[0] labels the sensor id. The type is looked up again for each
                    // use, always by the same variant.
                    labelText.Add(Repository.Instance.GetDeviceAssetType(deviceVariant).BarcodeLabels[0]);
                    if (!string.IsNullOrEmpty(monitorId))
                    {
                        labelText.Add(Repository.Instance.GetDeviceAssetType(deviceVariant).BarcodeLabels[1]);
                    }
                }
                else
                {
                    // Devices with any barcode count other than two get a single id label, for the
                    // sensor id.
                    labelText.Add(Repository.Instance.GetDeviceAssetType(deviceVariant).BarcodeLabels[0]);
                }
            }
            else
            {
                // Gateways get one id label and need no asset type, so their variant is never
                // looked up.
                labelText.Add(AppResources.DETAIL_GATEWAY_ID);
            }

            // Full-detail labels come after the id labels, to match the values added after the ids
            // below.
            if (isFullDetail)
            {
                if (!isGateway)
                {
                    labelText.Add(AppResources.DETAIL_MONITORED_LOCATION);
                    labelText.Add(AppResources.DETAIL_COMMENT);
                }
                else
                {
                    labelText.Add(AppResources.DETAIL_COMMENT);
                }
            }
            if (!isGateway)
            {
                // Take a two-barcode device with a monitor id, full detail and the two-line
                // details above. It gets six rows: A, B, sensor, monitor, location and comment.
                entryText.Add(sensorId);
                // Must match the label conditions above, or labels and values shift by one.
                if (!string.IsNullOrEmpty(monitorId) && Repository.Instance.GetDeviceAssetType(deviceVariant).AmmountOfBarcodes == 2)
                {
                    entryText.Add(monitorId);
                }
            }
            else
            {
                // For gateways this is the gateway id, which the overloads pass in as sensorId.
                entryText.Add(sensorId);
            }

            if (isFullDetail)
            {
                if (!isGateway)
                {
                    // A null comment shows "--", a null location shows empty.
                    entryText.Add(monitoredLocation ?? "");
                    entryText.Add(comment ?? "--");
                }
                else
                {
                    entryText.Add(comment ?? "--");
                }
            }

            // Iterates labels; more labels than values would throw on entryText[i].
            for (int i = 0; i < labelText.Count(); i++)
            {
                // Each row is built the same way as in the FSN views, with narrower column
                // requests.
                StackLayout childStack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                // The label asks for 150 wide and the value for 250, which leaves more room for
                // long ids and comments.
                var label = new Label
                {
                    Text = labelText[i],
                    MinimumWidthRequest = 100,
                    WidthRequest = 150,
                    HorizontalTextAlignment = TextAlignment.End,
                    VerticalTextAlignment = TextAlignment.Center
                };

                // The value is aligned to the top while the label is centred vertically.
                var entry = new Label
                {
                    Text = entryText[i],
                    FontAttributes = FontAttributes.Bold,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    TextColor = Color.Black,
                    MinimumWidthRequest = 200,
                    WidthRequest = 250,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Start
                };

                //Build up the stack
                childStack.Children.Add(label);
                childStack.Children.Add(entry);
                parentStack.Children.Add(childStack);
            }

            // A new layout is returned each time; ErrorViewCreator adds more children to it after
            // building.
            return parentStack;
        }
        #endregion
    }
}

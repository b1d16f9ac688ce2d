/*
 * Chooses and pushes the next page when a user drills into an area, reading areas, surveys,
 * gateways and asset types from the Repository singleton. It first descends through chains of
 * areas that each have a single child. From what remains it picks an area list if sub-areas exist,
 * and otherwise monitored locations, a survey flow or an installation flow for a gateway or trap.
 * The flags are checked in order, so isToMonitoredLocationsPage takes precedence over
 * isOnSiteSurvey.
 */
using System.Linq;
using System.Threading.Tasks;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Persistence;
using SELDALIX.UI.Pages;
using Xamarin.Forms;
using Monitor = SELDALIX.Core.Model.Monitor;
using Model = SELDALIX.Core.Model;

namespace SELDALIX.UI.Helpers
{
    public class SkipPageHelper
    {
        /// <summary>
        /// AreaService drill down. Pushes the right page to the navigation. 
        /// </summary>
        /// <returns>The navigate.</returns>
        /// <param name="navigation">Navigation.</param>
        /// <param name="areaId">Area identifier.</param>
        /// <param name="isToMonitoredLocationsPage">should we navigate to the MonitoredLocation.</param>
        /// <param name="isOnSiteSurvey">If set to <c>true</c> is on site survey.</param>
        public static async Task AreaNavigateTo(INavigation navigation, string areaId, bool isToMonitoredLocationsPage = false, bool isOnSiteSurvey=false)
        {
            var currentAreas = Repository.Instance.GetAreas(areaId);

            // Drill down if only 1 item in list
            while (currentAreas.Count == 1)
            {
                // Example: area A has one child B, B has one child C, and C has two children; the
                // loop ends with areaId = C and currentAreas holding those two, so an AreaListPage
                // for C is pushed.
                areaId = currentAreas[0].Id;
                currentAreas = Repository.Instance.GetAreas(areaId);
            }

            // If there are sub areas (or no area is selected) navigate down to the next area list
            if (currentAreas.Any() || areaId == null)
            {
                // A null areaId always leads to an area list, even when it has no areas.
                await navigation.PushAsync(new AreaListPage(areaId, isToMonitoredLocationsPage, isOnSiteSurvey));
            }
            else if (isToMonitoredLocationsPage) // Navigate to Monitored Locations
            {
                // navigate to monitored locations page
                await navigation.PushAsync(new MonitoredLocationsPagev2(new DeviceInstallationDetails(areaId, "RalsarexSensorMultiCatch", 1), null, null));
            }
            else if (isOnSiteSurvey) // Navigate to gateways 
            {
                // If this area already has surveys, their list is shown; otherwise the user goes
                // to the gateway floor plan.
                var surveyList = Repository.Instance.GetSurveys().Where(x => x.AreaId == areaId);
                if (surveyList != null && surveyList.Count() > 0)
                {
                    await navigation.PushAsync(new SurveyListPage(areaId));

                }
                else
                {
                    // Only gateways owned by this area that have no pending ingress send entry
                    // (lookup returns null) are candidates.
                    var gateways = Repository.Instance.GetGateways().Where(x => x.OwningAreaId == areaId && Repository.Instance.GetGatewayToSendByGatewayId(x.GatewayId, Operation.Ingress) == null);
                    // With no candidate, a new Asset owned by the area is passed in place of a
                    // gateway; otherwise the first candidate is used.
                    if (gateways == null || gateways.Count() == 0)
                    {
                        var asset = new Asset { OwningAreaId = areaId };
                        await navigation.PushAsync(new SurveyGatewayFloorPlanPage(areaId, asset));
                    }
                    else
                    {
                        await navigation.PushAsync(new SurveyGatewayFloorPlanPage(areaId, gateways.FirstOrDefault()));
                    }
                }
            }
            // Gateway and traps
            else
            {
                // Check if pickup place
                Area currentArea = Repository.Instance.GetArea(areaId);
                // An FSN area without gateways starts with gateway installation, and once it has
                // one, trap installation follows.
                if (currentArea.IsFSN)
                {
                    if (currentArea.Gateways.Count == 0)
                    {
                        // gateway (FSN)
                        var gatewayDeviceProps = new DeviceInstallationDetails(areaId, "Gateway", 1);
                        // The new gateway sits at the origin (X = 0, Y = 0) and is linked into the
                        // details object that the scan page receives.
                        var gateway = new Gateway() { OwningAreaId = currentArea.Id, DeviceVariant = gatewayDeviceProps.DeviceVariant.ToString(), X = 0, Y = 0 };
                        gatewayDeviceProps.Gateway = gateway;

                        await navigation.PushAsync(new GatewayScanSensorIdPage(gatewayDeviceProps, isFSNRedeploy: false));
                    }
                    else
                    {
                        // traps at pickup place (FSN)
                        var trapDeviceProps = new DeviceInstallationDetails(areaId, SELDALIX.Core.Configuration.FSNDefaultInstallationTrap, 1);
                        trapDeviceProps.BarcodesCount = Repository.Instance.GetDeviceAssetType(trapDeviceProps.DeviceVariant).AmmountOfBarcodes;
                        var trap = new Asset() { OwningAreaId = currentArea.Id, DeviceVariant = trapDeviceProps.DeviceVariant.ToString(), X = 0, Y = 0 };
                        trapDeviceProps.Asset = trap;

                        // The asset type's barcode count picks the scan flow: exactly 2 opens
                        // ScanSensorIdPage, and any other count opens ScanMonitorIdPage.
                        if (trapDeviceProps.BarcodesCount == 2)
                        {
                            await navigation.PushAsync(new ScanSensorIdPage(trapDeviceProps, isFSN: currentArea.IsFSN));
                        }
                        else
                        {
                            await navigation.PushAsync(new ScanMonitorIdPage(trapDeviceProps, isFSN: currentArea.IsFSN ));
                        }
                    }
                }
                else
                {
                    // navigate to panorama selectCell
                    await navigation.PushAsync(new FloorPlanPage(new DeviceInstallationDetails(areaId, "RalsarexSensorMultiCatch", 1), isOnSiteSurvey: false));
                }

            }
        }
    }
}

using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Persistence;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// A device shown on its area's floor plan: its id, its position (fractions of the image),
    /// the area details and the floor plan image.
    /// </summary>
    public class BaseFloorPlanViewModel : BaseViewModel
    {
        protected object _device;

        public string SensorId { get; protected set; }

        public double X { get; set; }

        public double Y { get; set; }

        public string Details { get; set; }

        public FloorPlan floorPlan { get; protected set; }

        /// <summary>
        /// The stored image file of the floor plan once downloaded, else the bundled placeholder.
        /// </summary>
        public string FloorPlanPath => floorPlan != null && floorPlan.IsDownloaded ? floorPlan.ImagePath : "SELDALIX.UI.Images.floorplan.png";

        public BaseFloorPlanViewModel() : base()
        {
        }

        /// <summary>
        /// Takes an Asset, Gateway, AssetToSend, GatewayToSend or SendAssetResult. Returns true
        /// for a gateway.
        /// </summary>
        public virtual bool Init(object device)
        {
            if (device is SendAssetResult result)
            {
                device = result.IsGateway
                    ? (object)Repository.Instance.GetGatewayToSendByGatewayId(result.SensorId, result.Operation)
                    : Repository.Instance.GetAssetToSendBySensorId(result.SensorId, result.Operation);
            }
            _device = device;
            string areaId = null;
            switch (device)
            {
                case Asset asset:
                    SensorId = asset.SensorId; X = asset.X; Y = asset.Y; areaId = asset.OwningAreaId;
                    break;
                case Gateway gateway:
                    SensorId = gateway.GatewayId; X = gateway.X; Y = gateway.Y; areaId = gateway.OwningAreaId;
                    break;
                case AssetToSend assetToSend:
                    SensorId = assetToSend.SensorId; X = assetToSend.X; Y = assetToSend.Y; areaId = assetToSend.OwningAreaId;
                    break;
                case GatewayToSend gatewayToSend:
                    SensorId = gatewayToSend.GatewayId; X = gatewayToSend.X; Y = gatewayToSend.Y; areaId = gatewayToSend.OwningAreaId;
                    break;
            }
            var area = areaId == null ? null : Repository.Instance.GetArea(areaId, true);
            Details = area?.Detail;
            floorPlan = area?.FloorPlanId == null ? null : Repository.Instance.GetFloorPlan(area.FloorPlanId);
            return device is Gateway || device is GatewayToSend;
        }

        public void Init(string sensorId, Operation operation, bool isGateway)
        {
            Init(isGateway ? (object)Repository.Instance.GetGatewayByGatewayId(sensorId) : Repository.Instance.GetAssetBySensorId(sensorId));
        }
    }
}

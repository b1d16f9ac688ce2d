using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Persistence;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// A change a synchronization could not send, on its floor plan; it can be taken back.
    /// </summary>
    public class ErrorDetailFloorPlanPageViewModel : BaseFloorPlanViewModel
    {
        static readonly string TAG = "ErrorDetailFloorPlanPageViewModel";

        public void RevertGatewayDB(Operation operation)
        {
            SyncDetailsPageViewModel.Revert(Repository.Instance.GetGatewayToSendByGatewayId(SensorId, operation));
        }

        public void RevertDB(Operation operation)
        {
            SyncDetailsPageViewModel.Revert(Repository.Instance.GetAssetToSendBySensorId(SensorId, operation));
        }
    }
}

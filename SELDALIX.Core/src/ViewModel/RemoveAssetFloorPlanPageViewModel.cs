/*
 * Confirms removal of the device shown on the floor plan by passing it to the repository's removed
 * assets to send, then returns its SensorId.
 */
using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;

namespace SELDALIX.Core.ViewModel
{
    public class RemoveAssetFloorPlanPageViewModel : BaseFloorPlanViewModel
    {
        static readonly string TAG = "RemoveAssetFloorPlanPageViewModel";

        /// <summary>
        /// Casts the base class's device field. A non-null device that is not an Asset throws
        /// InvalidCastException.
        /// </summary>
        public Asset Asset { get { return (Asset)_device; } }

        public RemoveAssetFloorPlanPageViewModel() : base()
        {
            Util.Log.Debug(TAG, ".ctor");
        }

        /// <summary>
        /// Continue for this device
        /// </summary>
        /// <returns></returns>
        public string ConfirmButtonClicked()
        {
            Repository.Instance.InsertRemovedAssetToSend(Asset);
            return SensorId;
        }

    }
}

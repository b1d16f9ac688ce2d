using System.Collections.ObjectModel;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Persistence;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// The changes a synchronization could not send; each can be taken back.
    /// </summary>
    public class ErrorDetailsPageViewModel : BaseViewModel
    {
        static readonly string TAG = "ErrorDetailsPageViewModel";

        ObservableCollection<SendAssetResult> _listItems;
        public ObservableCollection<SendAssetResult> ListItems
        {
            get => _listItems;
            set => SetProperty(ref _listItems, value);
        }

        /// <summary>
        /// Takes back the queued gateway change the result tells of (its id and operation).
        /// </summary>
        public void RevertGatewayDB(SendAssetResult result)
        {
            SyncDetailsPageViewModel.Revert(Repository.Instance.GetGatewayToSendByGatewayId(result.SensorId, result.Operation));
        }

        public void RevertDB(SendAssetResult result)
        {
            SyncDetailsPageViewModel.Revert(Repository.Instance.GetAssetToSendBySensorId(result.SensorId, result.Operation));
        }
    }
}

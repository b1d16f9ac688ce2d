using System.Linq;
using System.Threading.Tasks;
using FreshMvvm;
using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// Keeps the sensor / monitor id pairs scanned in the update IRT flow and sends them.
    /// </summary>
    public class UpdateIRTSummaryViewModel : BaseViewModel
    {
        static readonly string TAG = "UpdateIRTSummaryViewModel";

        /// <summary>
        /// A sensor scanned again replaces its earlier pair, to be sent again.
        /// </summary>
        public void InsertPestPacAsset(PestPacAsset asset)
        {
            Repository.Instance.InsertPestPacAsset(asset);
        }

        /// <summary>
        /// Sets the monitor id of each pair not sent yet on the backend. A pair the backend took is
        /// marked sent; the others stay for the next time.
        /// </summary>
        public async Task UpdatePestPacIRTs()
        {
            var backend = FreshIOC.Container.Resolve<IBackendConnector>();
            foreach (var asset in Repository.Instance.GetPestPacAssets().Where(x => !x.AlreadySent))
            {
                var response = await backend.EditAssetID(asset.SensorId, asset.MonitorId);
                Log.Debug(TAG, $".UpdatePestPacIRTs {asset.SensorId} :: {response.StatusCode}");
                if (response.StatusCode >= 200 && response.StatusCode < 300)
                {
                    asset.AlreadySent = true;
                    Repository.Instance.UpdatePestPacAsset(asset);
                }
            }
        }
    }
}

/*
 * Adds only a log tag to BaseScanSensorIdViewModel; scanning behavior comes from the base.
 */
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    public class ReplaceScanNewSensorIdViewModel : BaseScanSensorIdViewModel
    {
        static readonly string TAG = "ReplaceScanNewSensorIdViewModel";

    }
}

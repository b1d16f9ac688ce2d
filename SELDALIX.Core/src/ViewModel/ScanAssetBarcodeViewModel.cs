/*
 * Adds nothing to BaseScanMonitorIdViewModel; all behavior comes from the base.
 */
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;

namespace SELDALIX.Core.ViewModel
{
    public class ScanAssetBarcodeViewModel : BaseScanMonitorIdViewModel
    {
    }
}

/*
 * Adds nothing to BaseScanMonitorIdViewModel; all behavior comes from the base.
 */
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    public class ReplaceScanNewMonitorIdViewModel : BaseScanMonitorIdViewModel
    {
    }
}

/*
 * Declares the single Selection feedback property that each selection-feedback backing object must
 * provide.
 */
using Evsanix.DataCapture.Core.Common.Feedback.Unified;

namespace Evsanix.DataCapture.Barcode.Selection.Feedback.Unified.Shared
{
    abstract class BarcodeSelectionFeedbackAbstract
    {
        public abstract Core.Common.Feedback.Unified.Feedback Selection
        {
            get;
            set;
        }
    }
}

/*
 * Produces the feedback backing object. Because creator is a non-null readonly delegate,
 * IsSupported is always true and Create always returns a new
 * BarcodeSelectionFeedbackImplementation.
 */
using System;
using Evsanix.DataCapture.Barcode.Selection.Feedback.Unified.Implementation;
using Evsanix.DataCapture.Barcode.Selection.Feedback.Unified.Shared;

namespace Evsanix.DataCapture.Barcode.Selection.Feedback.Unified
{
    class BarcodeSelectionFeedbackFactory
    {
        private static readonly Func<BarcodeSelectionFeedbackAbstract> creator = () =>
        {
            return new BarcodeSelectionFeedbackImplementation();
        };

        public bool IsSupported => creator != null;

        public BarcodeSelectionFeedbackAbstract Create()
        {
            return creator?.Invoke();
        }
    }
}

/*
 * Backs unified selection feedback with a platform BarcodeSelectionFeedback, by default the
 * platform's DefaultFeedback. Feedback objects are mapped between the two sides through
 * DependencyRegistry.
 */
using Evsanix.DataCapture.Barcode.Selection.Feedback.Unified.Shared;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Common.Feedback.Unified;
using Evsanix.DataCapture.Core.Common.Feedback.Unified.Shared;

namespace Evsanix.DataCapture.Barcode.Selection.Feedback.Unified.Implementation
{
    class BarcodeSelectionFeedbackImplementation : BarcodeSelectionFeedbackAbstract
    {
        public Barcode.Selection.Feedback.BarcodeSelectionFeedback PlatformImpl { get; private set; }

        public BarcodeSelectionFeedbackImplementation() : this(Barcode.Selection.Feedback.BarcodeSelectionFeedback.DefaultFeedback) { }

        public BarcodeSelectionFeedbackImplementation(Barcode.Selection.Feedback.BarcodeSelectionFeedback nativeInstance)
        {
            PlatformImpl = ArgumentValidation.RequireNotNull(nativeInstance, nameof(nativeInstance));
        }

        public override Core.Common.Feedback.Unified.Feedback Selection
        {
            // If a wrapper is registered for the platform feedback, it is returned, so a value set
            // earlier comes back as the same object. Otherwise a fresh wrapper is made on each
            // read.
            get => DependencyRegistry<Core.Common.Feedback.Unified.Feedback>.TryGet(PlatformImpl.Selection, out var wrappedResult) ? wrappedResult : FeedbackFactory.Create(PlatformImpl.Selection);
            set
            {
                var feedback = DependencyRegistry<Core.Common.Feedback.Feedback>.Get(value);
                PlatformImpl.Selection = feedback;
                // The mapping is keyed on the platform object read back after assignment, so the
                // getter can find value again. For example, setting X stores X's platform
                // feedback, and later reads return X.
                DependencyRegistry<Core.Common.Feedback.Unified.Feedback>.Add(PlatformImpl.Selection, value);
            }
        }
    }
}

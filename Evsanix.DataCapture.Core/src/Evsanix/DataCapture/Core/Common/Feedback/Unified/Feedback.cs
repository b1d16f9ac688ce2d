using Evsanix.DataCapture.Core.Additions;

namespace Evsanix.DataCapture.Core.Common.Feedback.Unified
{
    /// <summary>
    /// Sound and vibration given on an event; wraps a native feedback.
    /// </summary>
    public class Feedback
    {
        internal Feedback(Common.Feedback.Feedback nativeFeedback)
        {
            DependencyRegistry<Common.Feedback.Feedback>.Add(this, ArgumentValidation.RequireNotNull(nativeFeedback, nameof(nativeFeedback)));
            DependencyRegistry<Feedback>.Add(nativeFeedback, this);
        }
    }
}

namespace Evsanix.DataCapture.Core.Common.Feedback.Unified.Shared
{
    static class FeedbackFactory
    {
        /// <summary>
        /// Wraps a native feedback; both are registered against each other.
        /// </summary>
        public static Feedback Create(Common.Feedback.Feedback nativeFeedback) => new Feedback(nativeFeedback);
    }
}

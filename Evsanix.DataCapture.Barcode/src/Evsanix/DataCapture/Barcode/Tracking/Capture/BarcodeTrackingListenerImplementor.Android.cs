/*
 * Turns tracking listener callbacks into a C# event. Each session update is repackaged as a
 * BarcodeTrackingEventArgs and raised through OnSessionUpdatedHandler with the fixed sender given
 * at construction. Observation start and stop are accepted and ignored.
 */
using System;
using Evsanix.DataCapture.Core.Additions;

namespace Evsanix.DataCapture.Barcode.Tracking.Capture
{
    internal sealed class BarcodeTrackingListenerImplementor : Java.Lang.Object,
                                                               IBarcodeTrackingListener
    {
        private readonly object sender;

        public EventHandler<BarcodeTrackingEventArgs> OnSessionUpdatedHandler;

        public BarcodeTrackingListenerImplementor(object sender)
        {
            // The sender is required up front, so every raised event carries a non-null sender.
            this.sender = ArgumentValidation.RequireNotNull(sender, nameof(sender));
        }

        public void OnSessionUpdated(
            BarcodeTracking barcodeTracking,
            BarcodeTrackingSession session,
            Core.Data.IFrameData frameData)
        {
            OnSessionUpdatedHandler?.Invoke(
                sender,
                new BarcodeTrackingEventArgs(barcodeTracking, session, frameData));
        }

        public void OnObservationStarted(BarcodeTracking barcodeTracking)
        {
        }

        public void OnObservationStopped(BarcodeTracking barcodeTracking)
        {
        }

        /// <summary>
        /// True when no handler is attached; value itself must not be null, because its field is
        /// read directly.
        /// </summary>
        internal static bool IsEmpty(BarcodeTrackingListenerImplementor value)
        {
            return value.OnSessionUpdatedHandler == null;
        }
    }
}

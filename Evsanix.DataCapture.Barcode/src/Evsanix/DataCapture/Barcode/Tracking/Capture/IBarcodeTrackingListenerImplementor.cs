/*
 * Adapts Java barcode tracking callbacks to .NET events. The constructor creates the registered
 * Java peer object. Each of the three listener callbacks wraps its arguments in an event-args
 * object and raises the matching handler field with the stored sender. A callback whose handler is
 * null does nothing, and __IsEmpty reports when no handler remains attached.
 */
using Android.Runtime;
using Evsanix.DataCapture.Barcode.Tracking.Capture;
using System;

namespace Evsanix.DataCapture.Barcode.Tracking.Capture
{
    [Register("mono/com/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingListenerImplementor")]
    internal sealed class IBarcodeTrackingListenerImplementor : Java.Lang.Object, IBarcodeTrackingListener
    {
        /// <summary>
        /// Passed as the sender of every raised event; it is set once at construction and may be
        /// null.
        /// </summary>
        private object sender;

        public EventHandler<ObservationStartedEventArgs> OnObservationStartedHandler;
        public EventHandler<ObservationStoppedEventArgs> OnObservationStoppedHandler;
        public EventHandler<SessionUpdatedEventArgs> OnSessionUpdatedHandler;

        /// <summary>
        /// Creates the Java instance through its no-argument constructor signature before sender is
        /// stored, so the peer exists first.
        /// </summary>
        public IBarcodeTrackingListenerImplementor(object sender)
            : base(JNIEnv.StartCreateInstance("mono/com/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            JNIEnv.FinishCreateInstance(Handle, "()V");
            this.sender = sender;
        }

        public void OnObservationStarted(BarcodeTracking barcodeTracking)
        {
            OnObservationStartedHandler?.Invoke(sender, new ObservationStartedEventArgs(barcodeTracking));
        }

        public void OnObservationStopped(BarcodeTracking barcodeTracking)
        {
            OnObservationStoppedHandler?.Invoke(sender, new ObservationStoppedEventArgs(barcodeTracking));
        }

        public void OnSessionUpdated(BarcodeTracking barcodeTracking, BarcodeTrackingSession session, Evsanix.DataCapture.Core.Data.IFrameData frameData)
        {
            OnSessionUpdatedHandler?.Invoke(sender, new SessionUpdatedEventArgs(barcodeTracking, session, frameData));
        }

        /// <summary>
        /// True only when all three handlers are null; value itself must not be null, since its
        /// fields are read directly.
        /// </summary>
        internal static bool __IsEmpty(IBarcodeTrackingListenerImplementor value)
        {
            return value.OnObservationStartedHandler == null &&
                value.OnObservationStoppedHandler == null &&
                value.OnSessionUpdatedHandler == null;
        }
    }
}

/*
 * Receives barcode capture listener callbacks and raises them as .NET events, passing the stored
 * sender and a new BarcodeCaptureEventArgs. Only the scan and session-update callbacks are
 * forwarded. Observation start and stop are received and dropped.
 */
using System;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Data;

namespace Evsanix.DataCapture.Barcode.Capture
{
    internal sealed class BarcodeCaptureListenerImplementor : Java.Lang.Object, IBarcodeCaptureListener
    {
        private readonly object sender;

        /// <summary>
        /// These are public fields so an owner can combine and remove delegates directly. IsEmpty
        /// reports when both are null.
        /// </summary>
        public EventHandler<BarcodeCaptureEventArgs> OnBarcodeScannedHandler;

        public EventHandler<BarcodeCaptureEventArgs> OnSessionUpdatedHandler;

        public BarcodeCaptureListenerImplementor(object sender)
        {
            this.sender = sender.RequireNotNull(nameof(sender));
        }

        public void OnBarcodeScanned(
            BarcodeCapture barcodeCapture,
            BarcodeCaptureSession session,
            IFrameData frameData)
        {
            // With no handler attached, the null-conditional call skips evaluating its arguments,
            // so no event args are allocated. The field is read once, so a removal between the
            // check and the call cannot cause a null invocation.
            OnBarcodeScannedHandler?.Invoke(sender, new BarcodeCaptureEventArgs(
                barcodeCapture,
                session,
                frameData));
        }

        public void OnSessionUpdated(
            BarcodeCapture barcodeCapture,
            BarcodeCaptureSession session,
            IFrameData frameData)
        {
            OnSessionUpdatedHandler?.Invoke(sender, new BarcodeCaptureEventArgs(
                barcodeCapture,
                session,
                frameData));
        }

        public void OnObservationStarted(BarcodeCapture barcodeCapture)
        {
        }

        public void OnObservationStopped(BarcodeCapture barcodeCapture)
        {
        }

        internal static bool IsEmpty(BarcodeCaptureListenerImplementor value) =>
            value.OnBarcodeScannedHandler == null &&
            value.OnSessionUpdatedHandler == null;
    }
}

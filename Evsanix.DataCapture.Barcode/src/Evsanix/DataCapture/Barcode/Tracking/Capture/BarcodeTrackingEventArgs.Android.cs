/*
 * Carries one session update as an event payload: the tracking mode, the session and the frame
 * data. All three are set once in the constructor and are not checked, so any of them may be null.
 */
using System;
using Evsanix.DataCapture.Core.Data;

namespace Evsanix.DataCapture.Barcode.Tracking.Capture
{
    public class BarcodeTrackingEventArgs : EventArgs
    {
        public BarcodeTracking BarcodeTracking { get; }

        public BarcodeTrackingSession Session { get; }

        public IFrameData FrameData { get; }

        public BarcodeTrackingEventArgs(
            BarcodeTracking barcodeTracking,
            BarcodeTrackingSession session,
            IFrameData frameData)
        {
            BarcodeTracking = barcodeTracking;
            Session = session;
            FrameData = frameData;
        }
    }
}

/*
 * Bundles the three values of one barcode capture callback (the capture mode, its session and the
 * frame data) into a single EventArgs for .NET event handlers, exposed as read-only properties.
 */
using System;
using Evsanix.DataCapture.Core.Data;

namespace Evsanix.DataCapture.Barcode.Capture
{
    public class BarcodeCaptureEventArgs : EventArgs
    {
        public BarcodeCapture BarcodeCapture { get; }

        public BarcodeCaptureSession Session { get; }

        public IFrameData FrameData { get; }

        public BarcodeCaptureEventArgs(
            BarcodeCapture barcodeCapture,
            BarcodeCaptureSession session,
            IFrameData frameData)
        {
            BarcodeCapture = barcodeCapture;
            Session = session;
            FrameData = frameData;
        }
    }
}

namespace Evsanix.DataCapture.Core.UI.Overlay.Unified
{
    /// <summary>
    /// Something a DataCaptureView draws over the camera preview.
    /// </summary>
    public interface IDataCaptureOverlay
    {
    }
}

using Evsanix.DataCapture.Core.Additions;

namespace Evsanix.DataCapture.Core.Data.Unified
{
    /// <summary>
    /// The frame a capture result was read from.
    /// </summary>
    public interface IFrameData
    {
    }

    /// <summary>
    /// A native frame handed to Unified listeners.
    /// </summary>
    class FrameData : IFrameData
    {
        internal FrameData(Data.IFrameData nativeFrameData)
        {
            if (nativeFrameData != null)
                DependencyRegistry<Data.IFrameData>.Add(this, nativeFrameData);
        }
    }
}

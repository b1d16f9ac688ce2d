namespace Evsanix.DataCapture.Core.UI.Viewfinder.Unified.Shared
{
    static class AimerViewfinderFactory
    {
        /// <summary>
        /// Returns a new Unified wrapper around the given native viewfinder on every call.
        /// </summary>
        public static IViewfinder Create(Viewfinder.AimerViewfinder nativeViewfinder) => new AimerViewfinder(nativeViewfinder);
    }
}

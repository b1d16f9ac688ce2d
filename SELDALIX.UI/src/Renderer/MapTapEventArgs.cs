/*
 * Event data carrying the map position passed to CustomMap.Tapped.
 */
using System;
using Xamarin.Forms.Maps;

namespace SELDALIX.UI.Renderer
{
    public class MapTapEventArgs : EventArgs
    {
        public Position Position { get; set; }
    }
}

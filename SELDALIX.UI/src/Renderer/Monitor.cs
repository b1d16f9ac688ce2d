/*
 * Plain data holder with x and y coordinates, an image string and a size.
 */
using System;
namespace SELDALIX.UI.Renderer
{
    public class Monitor
    {
        public Monitor()
        {

        }

        public Double x { get; set; }
        public Double y { get; set; }
        public String image { get; set; }
        public Double size { get; set; }
    }
}

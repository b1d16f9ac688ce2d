/*
 * Image subclass whose measure and size-allocation overrides pass straight to the base. Its two
 * static width and height fields are shared by all instances and reset to zero by each
 * constructor.
 */
using Xamarin.Forms;

namespace SELDALIX.UI.Renderer
{
    public class ImageForFloorplan : Image
    {
        static double previousw = 0;
        static double previoush = 0;

        public ImageForFloorplan()
        {
            previousw = 0;
            previoush = 0;
        }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            return base.OnMeasure(widthConstraint, heightConstraint);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

        }

    }
}

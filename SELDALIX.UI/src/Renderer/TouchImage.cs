using System.Windows.Input;
using SELDALIX.UI.Extensions;
using Xamarin.Forms;

namespace SELDALIX.UI.Renderer
{
    /// <summary>
    /// Floor plan image that reports touches. The platform calls RaiseTouch with the touch point
    /// in image coordinates; the point is kept in currentXTapped/currentYTapped and reported with
    /// the zoom and offset of the view the image sits in (the ZoomGestureContainer's content).
    /// </summary>
    public class TouchImage : Image
    {
        public event ZoomGestureContainer.DeleteCoordsEventHandler ImageDeleteViews = delegate { };
        public event ZoomGestureContainer.TouchCoordsEventHandler ImageViewTouched = delegate { };

        /// <summary>
        /// The point the page placed its pin at, in image coordinates.
        /// </summary>
        public float XEvent { get; set; }
        public float YEvent { get; set; }

        /// <summary>
        /// The last touch in image coordinates.
        /// </summary>
        public float currentXTapped { get; private set; }
        public float currentYTapped { get; private set; }

        /// <summary>
        /// The size of the layout the page shows the image in.
        /// </summary>
        public float FloorWidth { get; set; }
        public float FloorHeight { get; set; }

        // The container declares these properties for this image, so both share them.
        public ICommand ImageTappedCommand {
            get { return (ICommand)GetValue(ZoomGestureContainer.ImageTappedCommandProperty); }
            set { SetValue(ZoomGestureContainer.ImageTappedCommandProperty, value); }
        }

        public object ImageTappedParameter {
            get { return GetValue(ZoomGestureContainer.ImageTappedParameterProperty); }
            set { SetValue(ZoomGestureContainer.ImageTappedParameterProperty, value); }
        }

        /// <summary>
        /// A touch at (x, y) in image coordinates. The page clears its overlay markers first, then
        /// gets the touch; for example x 100 in content zoomed 2× and moved by -30 is at 170 on
        /// screen.
        /// </summary>
        public void RaiseTouch(double x, double y, TypeGestures type = TypeGestures.Tap)
        {
            currentXTapped = (float)x;
            currentYTapped = (float)y;

            var zoomed = Parent as VisualElement;
            float scale = (float)(zoomed?.Scale ?? 1);
            float moveX = (float)(zoomed?.TranslationX ?? 0);
            float moveY = (float)(zoomed?.TranslationY ?? 0);

            var touchEvt = new ImageCoordsEvent {
                originalX = (float)x,
                originalY = (float)y,
                transformX = (float)x * scale + moveX,
                transformY = (float)y * scale + moveY,
                moveX = moveX,
                moveY = moveY,
                scale = scale,
                type = type
            };

            ImageDeleteViews();
            ImageTappedCommand?.Execute(touchEvt);
            ImageViewTouched(touchEvt);
        }

        /// <summary>
        /// Reports the size the picture is shown at under "Inflate" each time it is laid out.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (width > 0 && height > 0) {
                MessagingCenter.Send(new TouchImageSize { width = width, height = height }, "Inflate");
            }
        }
    }
}

/*
 * Wraps one child view so pinch, pan and tap gestures zoom and move it, and reports each finished
 * gesture as an ImageCoordsEvent. Pinch changes currentScale and Content.Scale while keeping the
 * pinch point roughly in place. Pan moves the zoomed child within bounds taken from
 * App.ScreenWidth and App.ScreenHeight, which OnSizeAllocated sets from this view's size. xOffset
 * and yOffset hold the translation at the end of the last gesture, and the next gesture builds on
 * them. ZoomIn, ZoomOut and Reset change the same state from code.
 */
using System;
using SELDALIX.UI.Renderer;
using Xamarin.Forms;

namespace SELDALIX.UI.Extensions {

    public class ZoomGestureContainer : ContentView {

        public delegate void DeleteCoordsEventHandler();
        public delegate void TouchCoordsEventHandler(ImageCoordsEvent e);
        /// <summary>
        /// Both events start with an empty handler, so raising them with no subscribers does
        /// nothing.
        /// </summary>
        public event DeleteCoordsEventHandler ImageDeleteViews = delegate { };
        public event TouchCoordsEventHandler ImageViewTouched = delegate { };

        /// <summary>
        /// Bindable command executed with the ImageCoordsEvent of every tap and every completed
        /// pinch or pan, just before ImageViewTouched is raised.
        /// </summary>
        public System.Windows.Input.ICommand ImageTappedCommand {
            get { return (System.Windows.Input.ICommand)GetValue(ImageTappedCommandProperty); }
            set { SetValue(ImageTappedCommandProperty, value); }
        }

        public object ImageTappedParameter {
            get { return GetValue(ImageTappedParameterProperty); }
            set { SetValue(ImageTappedParameterProperty, value); }
        }

        public static BindableProperty ImageTappedCommandProperty = BindableProperty.Create<TouchImage, System.Windows.Input.ICommand>(p => p.ImageTappedCommand, default(System.Windows.Input.ICommand));
        public static BindableProperty ImageTappedParameterProperty = BindableProperty.Create<TouchImage, Object>(p => p.ImageTappedParameter, null);

        /// <summary>
        /// Zoom factor that gestures and the zoom buttons build on; pinch and ZoomOut keep it at 1
        /// or more, and every event reports it.
        /// </summary>
        double currentScale = 1;
        /// <summary>
        /// Content.Scale captured when a pinch starts; it weights each pinch step and the origin
        /// math.
        /// </summary>
        double startScale = 1;
        /// <summary>
        /// True while a pan that began with a Started update is in progress; any pinch update
        /// clears it.
        /// </summary>
        private bool panStarted;
        /// <summary>
        /// Translation committed when the last pinch or pan completed; ZoomIn, ZoomOut and Reset
        /// set it back to 0.
        /// </summary>
        private double xOffset;
        private double yOffset;

        public ZoomGestureContainer()
        {

            // All three recognizers are attached to this container rather than to Content, so
            // gestures anywhere inside it drive the child's transform.
            var pinchGesture = new PinchGestureRecognizer();
            pinchGesture.PinchUpdated += OnPinchUpdated;
            this.GestureRecognizers.Add(pinchGesture);


            var panGesture = new PanGestureRecognizer();
            panGesture.PanUpdated += OnPanUpdated;
            GestureRecognizers.Add(panGesture);


            var TapGesture = new TapGestureRecognizer();
            TapGesture.Tapped += OnTapUpdated;
            GestureRecognizers.Add(TapGesture);
        }

        protected override void OnSizeAllocated(double width, double height) {
            base.OnSizeAllocated(width, height);
            // Xamarin.Forms reports -1 before layout, so only real sizes are stored as the screen
            // size that pan bounds use.
            if (width > -1 && height > -1) {
                App.ScreenWidth = (int)Width;
                App.ScreenHeight = (int)Height;
                // A child taller than wide is asked for a height equal to this view's width and a
                // width scaled by width/height. For example, a 400×800 view requests a child 400
                // high and 200 wide.
                if (Content.Height > Content.Width) {
                    Content.HeightRequest = width;
                    Content.WidthRequest = width * (width / height);
                }
            }
        }

        public double ZoomOut() {
            // Zooming out stops at 1: at or below that, the scale is left alone and 1 is returned.
            if (currentScale <= 1) {
                return 1;
            }
            // Each step removes 0.5, so 2.0 becomes 1.5. The offsets return to 0 and the anchor
            // moves back to the centre, so the child shrinks about its middle.
            currentScale -= 0.5;
            xOffset = 0;
            yOffset = 0;
            Content.Scale = currentScale;
            Content.AnchorX = 0.5;
            Content.AnchorY = 0.5;
            return currentScale;
        }

        public double ZoomIn() {
            // Each step adds 0.5, with no upper limit in this method. Like ZoomOut, it clears the
            // stored offsets and scales about the centre.
            currentScale += 0.5;
            xOffset = 0;
            yOffset = 0;
            Content.Scale = currentScale;
            Content.AnchorX = 0.5;
            Content.AnchorY = 0.5;
            return currentScale;
        }

        /// <summary>
        /// Returns scale, offsets, translation and anchor to their starting values, so the child
        /// shows unzoomed and unmoved.
        /// </summary>
        public void Reset() {
            currentScale = 1;
            startScale = 1;
            xOffset = 0;
            yOffset = 0;
            Content.Scale = 1;
            Content.TranslationX = 0;
            Content.TranslationY = 0;
            Content.AnchorX = 0.5;
            Content.AnchorY = 0.5;
        }


        void OnTapUpdated(object sender, EventArgs e) {
            // A tap reports the current offsets and scale, not where the tap landed, tagged as
            // Tap.
            var tapEvt = new ImageCoordsEvent {
                moveX = (float)(xOffset),
                moveY = (float)(yOffset),
                scale = (float)(currentScale),
                type = TypeGestures.Tap
            };

            if (ImageTappedCommand != null) {
                ImageTappedCommand.Execute(tapEvt);
            }
            if (ImageViewTouched != null) {
                ImageViewTouched(tapEvt);
            }
        }

        void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e) {
            // Any pinch update ends a pan in progress, so the pan handler drops later pan updates
            // until a new Started arrives.
            panStarted = false;
            if (e.Status == GestureStatus.Started) {
                // Store the current scale factor applied to the wrapped user interface element,
                // and zero the components for the center point of the translate transform.
                startScale = Content.Scale;
                // Anchoring at the top-left makes scaling grow from the child's corner; the
                // translation computed while running shifts it so the pinch point stays under the
                // fingers.
                Content.AnchorX = 0;
                Content.AnchorY = 0;
            }
            // e.Scale is the change since the previous update, so each step is added to
            // currentScale weighted by startScale. For example, from 1 with e.Scale 1.1,
            // currentScale becomes 1.1.
            if (e.Status == GestureStatus.Running) {
                // Calculate the scale factor to be applied.
                currentScale += (e.Scale - 1) * startScale;
                currentScale = Math.Max(1, currentScale);

                // The ScaleOrigin is in relative coordinates to the wrapped user interface element,
                // so get the X pixel coordinate.
                double renderedX = Content.X + xOffset;
                // Converts the pinch origin, given relative to this view, into a fraction of the
                // child's scaled size. Take Width and Content.Width both 400, Content.X and
                // xOffset 0, and startScale 1: deltaX is 0, deltaWidth is 1, and originX equals
                // e.ScaleOrigin.X, say 0.5.
                double deltaX = renderedX / Width;
                double deltaWidth = Width / (Content.Width * startScale);
                double originX = (e.ScaleOrigin.X - deltaX) * deltaWidth;

                // The ScaleOrigin is in relative coordinates to the wrapped user interface element,
                // so get the Y pixel coordinate.
                double renderedY = Content.Y + yOffset;
                double deltaY = renderedY / Height;
                double deltaHeight = Height / (Content.Height * startScale);
                double originY = (e.ScaleOrigin.Y - deltaY) * deltaHeight;

                // Calculate the transformed element pixel coordinates.
                double targetX = xOffset - (originX * Content.Width) * (currentScale - startScale);
                // Continuing the example, targetX = 0 - (0.5 × 400) × (1.1 - 1) = -20, which moves
                // the child left so the point under the fingers stays put; targetY works the same
                // way on the vertical axis.
                double targetY = yOffset - (originY * Content.Height) * (currentScale - startScale);

                // Apply translation based on the change in origin.
                Content.TranslationX = targetX.Clamp(-Content.Width * (currentScale - 1), 0);
                // The bounds passed to Clamp are -size × (currentScale - 1) and 0, which are -40
                // and 0 for X in the example. This ties the translation range to the extra size
                // gained by zooming.
                Content.TranslationY = targetY.Clamp(-Content.Height * (currentScale - 1), 0);

                // Apply scale factor
                Content.Scale = currentScale;
            }
            // The translation becomes the offset that later pinches and pans start from only when
            // the pinch completes.
            if (e.Status == GestureStatus.Completed) {
                // Store the translation delta's of the wrapped user interface element.
                xOffset = Content.TranslationX;
                yOffset = Content.TranslationY;
            }
            if (e.Status == GestureStatus.Completed) {
                // A finished pinch reports the new offsets and scale, tagged as Pinch.
                var changeEvt = new ImageCoordsEvent {
                    moveX = (float)xOffset,
                    moveY = (float)yOffset,
                    scale = (float)(currentScale),
                    type = TypeGestures.Pinch
                };
                if (ImageTappedCommand != null) {
                    ImageTappedCommand.Execute(changeEvt);
                }
                if (ImageViewTouched != null) {
                    ImageViewTouched(changeEvt);
                }
            }
        }

        /// <summary>
        /// A pan counts only when it began with Started or continues one already flagged; updates
        /// that arrive after a pinch cleared the flag are ignored.
        /// </summary>
        void OnPanUpdated(object sender, PanUpdatedEventArgs e) {
            //Unfortunately PanGestureRecognizer conflicts with parent ScrollViews 
            //(discussion here https://forums.xamarin.com/discussion/comment/54681#Comment_54681)
            if ((e.StatusType == GestureStatus.Started) || (e.StatusType != GestureStatus.Started && panStarted))
                panStarted = true;
            else {
                panStarted = false;
            }
            if (!panStarted)
                return;

            // An unzoomed child is not panned.
            if (Content.Scale == 1)
                return;

            switch (e.StatusType) {
                case GestureStatus.Running:
                    // TotalX and TotalY are measured from the start of the pan, so adding the
                    // committed offset gives the absolute translation. Scale here is this
                    // container's own scale.
                    double newPanX = (e.TotalX * Scale + xOffset);
                    double newPanY = (e.TotalY * Scale + yOffset);

                    double childWidth = Content.Width * Content.Scale;
                    double childHeight = Content.Height * Content.Scale;

                    // Each axis can pan only when the zoomed child is larger than the screen size
                    // stored by OnSizeAllocated; otherwise that axis is held at 0.
                    bool zoomX = childWidth > App.ScreenWidth;
                    bool zoomY = childHeight > App.ScreenHeight;

                    if (zoomX) {
                        // With ScreenWidth 400 and a child 400 wide at scale 2, childWidth is 800,
                        // minX = -(800 - 200) = -600 and maxX = min(200, 400) = 200. ScreenWidth
                        // is an int, so ScreenWidth / 2 drops any remainder.
                        double minX = (childWidth - App.ScreenWidth / 2) * -1;
                        double maxX = Math.Min(App.ScreenWidth / 2, childWidth / 2);
                        if (newPanX < minX) {
                            newPanX = minX;
                        }
                        if (newPanX > maxX) {
                            newPanX = maxX;
                        }
                    } else {
                        newPanX = 0;
                    }

                    if (zoomY) {
                        // Same bounds as on X, computed from the child's height and ScreenHeight.
                        double minY = (childHeight - App.ScreenHeight / 2) * -1;
                        double maxY = Math.Min(App.ScreenHeight / 2, childHeight / 2);
                        if (newPanY < minY) {
                            newPanY = minY;
                        }
                        if (newPanY > maxY) {
                            newPanY = maxY;
                        }
                    } else {
                        newPanY = 0;
                    }

                    Content.TranslationX = newPanX;
                    Content.TranslationY = newPanY;
                    break;

                case GestureStatus.Completed:
                    // Commits the final translation as the offset that the next pan or pinch
                    // starts from.
                    xOffset = Content.TranslationX;
                    yOffset = Content.TranslationY;
                    break;
            }

            // A completed pan reports the committed offsets and the current scale, tagged as Pan.
            if (e.StatusType == GestureStatus.Completed) {
                var changeEvt = new ImageCoordsEvent {
                    moveX = (float)xOffset,
                    moveY = (float)yOffset,
                    scale = (float)(currentScale),
                    type = TypeGestures.Pan
                };
                if (ImageTappedCommand != null) {
                    ImageTappedCommand.Execute(changeEvt);
                }
                if (ImageViewTouched != null) {
                    ImageViewTouched(changeEvt);
                }
            }
        }
    }
}

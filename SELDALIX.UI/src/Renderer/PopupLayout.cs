using Xamarin.Forms;

namespace SELDALIX.UI.Renderer
{
    /// <summary>
    /// Hosts the page content and shows one popup view above it. On the first popup the content
    /// moves into a RelativeLayout that fills this view; the popup is placed there by the given
    /// constraints, over a background that takes the touches aimed at the content behind.
    /// </summary>
    public class PopupLayout : ContentView
    {
        private RelativeLayout layout;
        private View content;
        private View background;
        private View popup;

        /// <summary>
        /// Shows popupView, replacing any popup already shown. closeOnTouch closes it on a touch
        /// outside it, disableBack disables the content behind while it is open, and dimBackground
        /// darkens that content.
        /// </summary>
        public void ShowPopup(View popupView, Constraint xConstraint, Constraint yConstraint, Constraint widthConstraint = null, Constraint heightConstraint = null,
            bool closeOnTouch = false, bool disableBack = false, bool dimBackground = false)
        {
            DismissPopup();

            if (layout == null || Content != layout) {
                content = Content;
                Content = null;
                layout = new RelativeLayout();
                layout.Children.Add(content, Constraint.Constant(0), Constraint.Constant(0),
                    Constraint.RelativeToParent(parent => parent.Width), Constraint.RelativeToParent(parent => parent.Height));
                Content = layout;
            }

            background = new BoxView { Color = dimBackground ? Color.FromRgba(0, 0, 0, 0.5) : Color.Transparent };
            if (closeOnTouch) {
                var tap = new TapGestureRecognizer();
                tap.Tapped += (s, e) => DismissPopup();
                background.GestureRecognizers.Add(tap);
            }
            layout.Children.Add(background, Constraint.Constant(0), Constraint.Constant(0),
                Constraint.RelativeToParent(parent => parent.Width), Constraint.RelativeToParent(parent => parent.Height));

            content.IsEnabled = !disableBack;
            popup = popupView;
            layout.Children.Add(popup, xConstraint, yConstraint, widthConstraint, heightConstraint);
        }

        public void DismissPopup()
        {
            if (popup == null)
                return;
            layout.Children.Remove(popup);
            layout.Children.Remove(background);
            content.IsEnabled = true;
            popup = null;
        }
    }
}

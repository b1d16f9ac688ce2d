using Xamarin.Forms;

namespace SELDALIX.UI.Renderer
{
    /// <summary>
    /// A button showing an image (Source, a file name or any image source) beside its text.
    /// </summary>
    public class ImageButton : Button
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(ImageButton), null,
            propertyChanged: (bindable, oldValue, newValue) => ((ImageButton)bindable).ImageSource = (ImageSource)newValue);

        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        /// <summary>
        /// Sizes a wide button; the scan pages pass the full and the half screen width.
        /// </summary>
        public void SetLongButtonSize(double width, double height)
        {
            WidthRequest = width;
            HeightRequest = height;
        }
    }
}

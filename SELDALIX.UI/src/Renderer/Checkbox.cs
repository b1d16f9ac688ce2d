/*
 * Builds a tappable checkbox from a two-column Grid. The first column has a fixed width and holds
 * an Image that swaps between a checked and an unchecked asset. The second, star-sized column gets
 * a Label only once the text, text size or text colour is first changed. Each bindable property
 * has a static propertyChanged callback that pushes the new value into these child views, so the
 * public properties are thin wrappers over GetValue and SetValue. A tap flips Checked while the
 * control is enabled, and CheckedValueChanged then swaps the image source.
 */
using System;

using Xamarin.Forms;

namespace SELDALIX.UI.Renderer
{
    public class Checkbox : ContentView
    {
        #region BINDABLE PROPERTIES

        /// <summary>
        /// Stored as a nullable bool and bound two-way by default, so a toggle made by a tap flows
        /// back to a bound source; the callback only updates the image.
        /// </summary>
        public static BindableProperty CheckedProperty = BindableProperty.Create("Checked", typeof(bool?), typeof(Checkbox), defaultBindingMode: BindingMode.TwoWay, propertyChanged: CheckedValueChanged);
        /// <summary>
        /// The default of 42 matches the size hard-coded in the constructor, because the callback
        /// does not run for a default value and so never sizes the image at creation.
        /// </summary>
        public static BindableProperty ImageSizeProperty = BindableProperty.Create("ImageSize", typeof(int), typeof(Checkbox), 42, propertyChanged: ImageSizeValueChanged);
        public static BindableProperty ImageCheckedSourceProperty = BindableProperty.Create("ImageCheckedSource", typeof(string), typeof(Checkbox), propertyChanged: ImageCheckedSourceValueChanged);
        public static BindableProperty ImageUnCheckedSourceProperty = BindableProperty.Create("ImageUnCheckedSource", typeof(string), typeof(Checkbox), propertyChanged: ImageUnCheckedSourceValueChanged);
        /// <summary>
        /// IsEnabled is redeclared here as a nullable bool property. Its callback writes back
        /// through the IsEnabled setter, and the loop stops there because SetValue with an
        /// unchanged value raises no further change.
        /// </summary>
        public static BindableProperty IsEnabledProperty = BindableProperty.Create("IsEnabled", typeof(bool?), typeof(Checkbox), true, BindingMode.TwoWay, propertyChanged: IsEnabledValueChanged);
        /// <summary>
        /// The white default matches the Label that GenerateTextArea creates.
        /// </summary>
        public static BindableProperty TextColorProperty = BindableProperty.Create("TextColor", typeof(Color), typeof(Checkbox), Color.White, propertyChanged: TextColorValueChanged);
        /// <summary>
        /// The default is empty; setting any other Text creates the label area through the
        /// callback.
        /// </summary>
        public static BindableProperty TextProperty = BindableProperty.Create("Text", typeof(string), typeof(Checkbox), "", propertyChanged: TextValueChanged);
        /// <summary>
        /// This default applies only to the stored value; the Label keeps its own font size until
        /// TextSize is changed.
        /// </summary>
        public static BindableProperty TextSizeProperty = BindableProperty.Create("TextSize", typeof(int), typeof(Checkbox), 42, propertyChanged: TextSizeValueChanged);

        #endregion

        /// <summary>
        /// Current asset names for each state, resolved through OSHelper. The image callbacks
        /// replace them, and CheckedValueChanged reads whichever one matches the state.
        /// </summary>
        private string _checkedSource = OSHelper.AssetNameOnPlatform("checkbox_check");
        private string _unCheckedSource = OSHelper.AssetNameOnPlatform("checkbox");

        /// <summary>
        /// Child views built in the constructor, except _contentViewContainer and _textContainer,
        /// which stay null until GenerateTextArea runs.
        /// </summary>
        private ColumnDefinition _columnDefinitionContainer;
        private ContentView _contentViewContainer;
        private Grid _gridContainer;
        private Image _imageContainer;
        private Label _textContainer;


        #region CONSTRUCTOR

        public Checkbox()
        {
            // The recognizer sits on the whole ContentView, so taps on the text as well as on the
            // image toggle the state.
            TapGestureRecognizer tap = new TapGestureRecognizer();
            tap.Tapped += TapGestureOnTapped;
            GestureRecognizers.Add(tap);

            _gridContainer = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            // The first column keeps the image at a fixed width. ImageSizeValueChanged later
            // resizes this same definition, which is why it is kept in a field.
            _columnDefinitionContainer = new ColumnDefinition() { Width = new GridLength(42) };
            _gridContainer.ColumnDefinitions.Add(_columnDefinitionContainer);

            // The second column takes the remaining width for the optional label.
            _gridContainer.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // Starts unchecked, which agrees with Checked reading false while its stored value is
            // still null.
            _imageContainer = new Image()
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Source = _unCheckedSource,
                HeightRequest = 42,
                WidthRequest = 42
            };
            _gridContainer.Children.Add(_imageContainer);

            Content = _gridContainer;
            BackgroundColor = Color.Transparent;
        }

        #endregion 

        #region GETTERS & SETTERS

        /// <summary>
        /// A null in the store (the default) reads as false, so a new checkbox reports unchecked.
        /// </summary>
        public bool Checked
        {
            get
            {
                if (GetValue(CheckedProperty) == null)
                    return false;

                return (bool)GetValue(CheckedProperty);
            }
            set
            {
                // SetValue runs CheckedValueChanged when the value differs; OnPropertyChanged then
                // raises a notification named after this property.
                SetValue(CheckedProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Hides the inherited IsEnabled so the control can dim itself; code holding a
        /// VisualElement reference still reaches the base property.
        /// </summary>
        public new bool IsEnabled
        {
            get
            {
                if (GetValue(IsEnabledProperty) == null)
                    return false;

                return (bool)GetValue(IsEnabledProperty);
            }
            set
            {
                SetValue(IsEnabledProperty, value);
                OnPropertyChanged();

                // Keeps the base flag in step. Opacity 0.5 gives the greyed look when disabled,
                // and 1 restores it.
                base.IsEnabled = value;
                Opacity = value ? 1 : 0.5;
            }
        }

        public string ImageCheckedSource
        {
            get
            {
                return (string)GetValue(ImageCheckedSourceProperty);
            }
            set
            {
                SetValue(ImageCheckedSourceProperty, value);
                OnPropertyChanged();
            }
        }

        public string ImageUnCheckedSource
        {
            get
            {
                return (string)GetValue(ImageUnCheckedSourceProperty);
            }
            set
            {
                SetValue(ImageUnCheckedSourceProperty, value);
                OnPropertyChanged();
            }
        }

        public int ImageSize
        {
            get
            {
                return (int)GetValue(ImageSizeProperty);
            }
            set
            {
                SetValue(ImageSizeProperty, value);
                OnPropertyChanged();
            }
        }

        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }
            set
            {
                SetValue(TextProperty, value);
                OnPropertyChanged();
            }
        }

        public int TextSize
        {
            get
            {
                return (int)GetValue(TextSizeProperty);
            }
            set
            {
                SetValue(TextSizeProperty, value);
                OnPropertyChanged();
            }
        }

        public Color TextColor
        {
            get
            {
                return (Color)GetValue(TextColorProperty);
            }
            set
            {
                SetValue(TextColorProperty, value);
                OnPropertyChanged();
            }
        }

        #endregion

        #region STATIC PROPERTIES RELATED METHODS

        /// <summary>
        /// Null and false both select the unchecked asset; for example, a binding that supplies
        /// null after true shows the unchecked image.
        /// </summary>
        private static void CheckedValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue != null && (bool)newValue)
                ((Checkbox)bindable)._imageContainer.Source = ((Checkbox)bindable)._checkedSource;
            else
                ((Checkbox)bindable)._imageContainer.Source = ((Checkbox)bindable)._unCheckedSource;
        }

        /// <summary>
        /// Builds the label area once: an auto-height row, a ContentView placed in column 1 and a
        /// white Label inside it. Later calls find _textContainer set and do nothing, so the text,
        /// size and colour callbacks can run in any order without duplicating views.
        /// </summary>
        private static void GenerateTextArea(BindableObject bindable)
        {
            if (((Checkbox)bindable)._textContainer == null)
            {
                ((Checkbox)bindable)._gridContainer.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

                ((Checkbox)bindable)._contentViewContainer = new ContentView
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                // Column 1 is the star column; the row stays 0, so the label sits beside the
                // image.
                Grid.SetColumn(((Checkbox)bindable)._contentViewContainer, 1);

                ((Checkbox)bindable)._textContainer = new Label()
                {
                    TextColor = Color.White,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                };

                ((Checkbox)bindable)._contentViewContainer.Content = ((Checkbox)bindable)._textContainer;

                ((Checkbox)bindable)._gridContainer.Children.Add(((Checkbox)bindable)._contentViewContainer);
            }
        }

        /// <summary>
        /// The image and its column share one value; for example, 30 gives a 30x30 image in a
        /// column 30 wide, with the int converting implicitly to an absolute GridLength.
        /// </summary>
        private static void ImageSizeValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((Checkbox)bindable)._imageContainer.HeightRequest = (int)newValue;
            ((Checkbox)bindable)._imageContainer.WidthRequest = (int)newValue;
            ((Checkbox)bindable)._columnDefinitionContainer.Width = (int)newValue;
        }

        /// <summary>
        /// Routes bound changes through the IsEnabled setter, so base.IsEnabled and Opacity follow
        /// the bindable value.
        /// </summary>
        private static void IsEnabledValueChanged(BindableObject bindable, object oldValue, object newValue)
            => ((Checkbox)bindable).IsEnabled = (bool)newValue;
        

        /// <summary>
        /// Creates the label if needed before styling it, since it does not exist until a text
        /// property changes.
        /// </summary>
        private static void TextColorValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            GenerateTextArea(bindable);
            ((Checkbox)bindable)._textContainer.TextColor = (Color)newValue;
        }

        private static void TextSizeValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            GenerateTextArea(bindable);
            ((Checkbox)bindable)._textContainer.FontSize = (int)newValue;
        }

        private static void TextValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            GenerateTextArea(bindable);
            ((Checkbox)bindable)._textContainer.Text = (string)newValue;
        }

        /// <summary>
        /// Stores the resolved name for later toggles and shows it at once if the box is checked;
        /// otherwise the new image appears on the next check.
        /// </summary>
        private static void ImageCheckedSourceValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((Checkbox)bindable)._checkedSource = OSHelper.AssetNameOnPlatform((string)newValue);
            if (((Checkbox)bindable).Checked)
                ((Checkbox)bindable)._imageContainer.Source = OSHelper.AssetNameOnPlatform((string)newValue);
        }

        /// <summary>
        /// Mirrors the checked case: the new image is applied at once only while the box is
        /// unchecked.
        /// </summary>
        private static void ImageUnCheckedSourceValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((Checkbox)bindable)._unCheckedSource = OSHelper.AssetNameOnPlatform((string)newValue);
            if (!((Checkbox)bindable).Checked)
                ((Checkbox)bindable)._imageContainer.Source = OSHelper.AssetNameOnPlatform((string)newValue);
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// A tap is ignored while disabled. The assignment goes through the Checked setter, so
        /// bindings and CheckedValueChanged both see it.
        /// </summary>
        private void TapGestureOnTapped(object sender, EventArgs eventArgs)
        {
            if (IsEnabled)
                Checked = !Checked;
        }

        #endregion
    }
}

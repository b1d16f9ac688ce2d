/*
 * Builds the row template for the page's list view in code, as a three-column grid holding a
 * status image, a name label and a fixed arrow. Each row binds to its item's Instance through
 * converters fetched by key, and a tap recognizer on the grid passes the tapped item on to
 * OnListviewTapped. GetStaticResource resolves those keys from the page's resources first, then
 * from the application's.
 */
using SELDALIX.UI.Core;
using Xamarin.Forms;

namespace SELDALIX.UI.Pages
{
    public partial class MonitoredLocationsPagev2 : ContentPage, ITapLock
    {
        /// <summary>
        /// Returns a new cell with its own grid and recognizer on each call, so rows share no view
        /// objects.
        /// </summary>
        private ViewCell CreateLocationCell()
        {
            var grid = new Grid
            {
                Padding = new Thickness(10.0),
                ColumnSpacing = 5.0
            };
            // The grid's width request follows the list view's Width, so each row spans the list.
            grid.SetBinding(VisualElement.WidthRequestProperty, new Binding("Width", source: listView));
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            // For a list 400 wide, padding of 10 on each side and two column gaps of 5 leave 370,
            // of which the status column takes 20, the arrow column its own width, and the name
            // column the rest.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var tapGestureRecognizer = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            tapGestureRecognizer.Tapped += OnListviewTapped;
            // Binding "." makes the whole row item the command parameter, so the tap handler can
            // tell which location was tapped.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tapGestureRecognizer);

            var statusLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            Grid.SetColumn(statusLayout, 0);

            var statusImage = new Image
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = 30.0,
                VerticalOptions = LayoutOptions.Center
            };
            // The image source comes from the item's Instance through a converter, one way only,
            // since the image never writes back.
            statusImage.SetBinding(Image.SourceProperty, new Binding(
                "Instance",
                BindingMode.OneWay,
                (IValueConverter)GetStaticResource("monitoredLocationsToActiveStatusConverter")));
            statusLayout.Children.Add(statusImage);
            grid.Children.Add(statusLayout);

            var nameLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            Grid.SetColumn(nameLayout, 1);

            var nameLabel = new Label
            {
                Style = (Style)GetStaticResource("Label_List_Header_Medium"),
                LineBreakMode = LineBreakMode.WordWrap,
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalOptions = LayoutOptions.Center
            };
            nameLabel.SetBinding(Label.TextProperty, new Binding(
                "Instance",
                converter: (IValueConverter)GetStaticResource("monitoredLocationsToFullNameConverter")));
            nameLayout.Children.Add(nameLabel);
            grid.Children.Add(nameLayout);

            var arrowLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.End,
                Orientation = StackOrientation.Horizontal
            };
            Grid.SetColumn(arrowLayout, 2);

            // The arrow is plain fixed text with no binding and looks the same on every row.
            var arrowLabel = new Label
            {
                Margin = new Thickness(5.0, 0.0, 0.0, 0.0),
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                Text = ">",
                TextColor = (Color)GetStaticResource("SELDALIXGreen"),
                VerticalOptions = LayoutOptions.Center
            };
            arrowLayout.Children.Add(arrowLabel);
            grid.Children.Add(arrowLayout);

            var viewCell = new ViewCell();
            viewCell.View = grid;
            return viewCell;
        }

        private object GetStaticResource(string key)
        {
            // Page-level entries win over application entries with the same key; the null check
            // covers a page with no dictionary of its own.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}

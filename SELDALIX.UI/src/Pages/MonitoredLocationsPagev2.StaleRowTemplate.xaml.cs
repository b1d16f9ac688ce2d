using SELDALIX.UI.Core;
using SELDALIX.UI.Extensions;
using FreshMvvm;
using Xamarin.Forms;

namespace SELDALIX.UI.Pages
{
    public partial class MonitoredLocationsPagev2 : ContentPage, ITapLock
    {
#if STALE_COPIES // another row for LoadDataTemplate; MonitoredLocationsPagev2.RemoveTemplate.xaml.cs holds the one CreateRemoveTemplate uses
        /// <summary>
        /// DataTemplate loader and anything else that is needed to 
        /// make the list view work.
        /// </summary>
        private object LoadDataTemplate()
        {
            // A single tap is enough; raising the count would make rows need a double tap before
            // the site opens.
            var tapGestureRecognizer = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            // Binding to "." hands the row's own item, the MonitoredLocationItemViewModel, to
            // OnListviewTapped as the command parameter, so the handler knows which site was
            // tapped without looking up an index.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            // The tap is attached to the content grid rather than handled by the list's item
            // selection, so a tap on any part of the row, icons included, reaches the handler.
            tapGestureRecognizer.Tapped += OnListviewTapped;

            // SideActionBarCell holds the visible row in Content and the side panel in
            // ContextTemplate; the grid width is bound to the list view below so the row fills its
            // full width.
            var listViewCell =
                new ContextMenu.SideActionBarCell
                {

                    #region Listview Cells

                    Content = new Grid
                    {
                        Padding = 10,
                        ColumnDefinitions =
                        {
                            new ColumnDefinition { Width = new GridLength(40)},
                            new ColumnDefinition { Width = GridLength.Star},
                            new ColumnDefinition { Width = GridLength.Auto},
                            new ColumnDefinition { Width = new GridLength(15)}
                        },
                        ColumnSpacing = 5,
                        GestureRecognizers =
                        {
                            tapGestureRecognizer
                        },
                        Children =
                        {
                            new StackLayout {
                                // The status icon and the warning icon sit side by side in the
                                // 40-unit first column; the warning is shown only when the
                                // mismatch converter returns true for the item.
                                Children = {
                                    new Image
                                    {
                                        // AspectFit with a 30-unit height keeps the status icon
                                        // whole inside the fixed first column.
                                        Aspect = Aspect.AspectFit,
                                        HeightRequest = 30
                                    }.Binding(
                                        Image.SourceProperty, 
                                        nameof(MonitoredLocationItemViewModel.Instance), 
                                        converter: (StaticResource("monitoredLocationsToActiveStatusConverter") as IValueConverter),
                                        mode: BindingMode.OneWay
                                    ).Center(),
                                    new Image
                                    {
                                        HeightRequest = 20,
                                        WidthRequest = 20,
                                        Aspect = Aspect.AspectFit,
                                        VerticalOptions = LayoutOptions.Center,
                                        Source = new ImageSourceConverter().ConvertFromInvariantString("warning")
                                    }.Binding(
                                        Image.IsVisibleProperty,
                                        nameof(MonitoredLocationItemViewModel.Instance),
                                        converter: (StaticResource("MonitoredLocationToMismatchWarning") as IValueConverter)
                                    )
                                }
                            }.Column(0).StackOrientation(StackOrientation.Horizontal).
                            MarginZero().
                            PaddingZero().
                            HorizontalOptions(LayoutOptions.StartAndExpand).
                            StackSpacing(0d),

                            new StackLayout(){
                                Children =
                                {
                                    // the title and contents
                                    new Label()
                                    {
                                        // The full name takes the star column and is cut off at
                                        // the tail, so long names never push the arrow out of
                                        // view.
                                        Style = StaticResource("Label_List_Header_Medium") as Style,
                                    }.Binding(
                                        Label.TextProperty, 
                                        nameof(MonitoredLocationItemViewModel.Instance), 
                                        converter: (StaticResource("monitoredLocationsToFullNameConverter") as IValueConverter),
                                        mode: BindingMode.OneWay
                                    ).LineBreak(LineBreakMode.TailTruncation).
                                    Start().
                                    TextAlignment(TextAlignment.Start).
                                    Center()
                                }
                            }.Column(1).
                            StackOrientation(StackOrientation.Horizontal).
                            HorizontalOptions(LayoutOptions.StartAndExpand),
                            
                            // the arrow
                            new StackLayout()
                            {
                                Children =
                                {
                                    new Label()
                                    {
                                        // The left margin keeps the arrow apart from the name
                                        // label.
                                        Margin = new Thickness(5,0,0,0),
                                        FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                                        Text = ">",
                                        TextColor = (Color)StaticResource("SELDALIXGreen"),
                                        VerticalOptions = LayoutOptions.Center
                                    }
                                }
                            }.Column(2).HorizontalOptions(LayoutOptions.End).StackOrientation(StackOrientation.Horizontal)
                        }
                    },

                    #endregion

                    #region context actions

                    ContextTemplate = new DataTemplate(()=>
                    {
                        // The side panel template is an empty StackLayout for now; actions placed
                        // here appear in the row's side panel.
                        return new StackLayout();
                    })

                    #endregion
                };

            ((Grid)listViewCell.Content).SetBinding(VisualElement.WidthRequestProperty, new Binding("Width", source: listView));

            // The cell is returned as an object so it can serve as the factory result of the list
            // view's DataTemplate; a new cell, with its own tap recognizer, is built for each row.
            return listViewCell;
        }
#endif
    }
}

/*
 * Builds, in code, the row view for one message in this page's list: a SideActionBarCell whose
 * content shows an icon, the arrival time, the message label and the species quantity, and whose
 * context template shows a MessageActionsView bound to the same item. LoadActionsTemplate creates
 * an ActionsRowTemplate with root set to the page before calling LoadDataTemplate, because the
 * width binding and resource lookups both read from root. Resources are resolved in the manner of
 * StaticResource, searching parentValues, then the page, then the application.
 */
using System.Collections.Generic;
using ContextMenu;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using SELDALIX.UI.Core;

namespace SELDALIX.UI.Pages
{
    public partial class MonitoredLocationDetailsPage : ContentPage, ITapLock
    {
        /// <summary>
        /// Each call asks the template from CreateMonitoredLocationTemplate for new content, so
        /// every row gets its own view.
        /// </summary>
        private object LoadNormalTemplate() => CreateMonitoredLocationTemplate().CreateContent();

        /// <summary>
        /// root must be set in the initializer, because LoadDataTemplate calls root.FindByName
        /// without a null check.
        /// </summary>
        private object LoadActionsTemplate() => new ActionsRowTemplate { root = this }.LoadDataTemplate();

        private sealed partial class ActionsRowTemplate
        {
            internal MonitoredLocationDetailsPage root;
            private object[] parentValues;

            internal object LoadDataTemplate()
            {
                var contextMenuCell = new SideActionBarCell();
                // The cell gets its own name scope so that "ctxView" is registered on this cell
                // rather than on the page.
                var nameScope = new NameScope();
                NameScope.SetNameScope(contextMenuCell, nameScope);
                ((INameScope)nameScope).RegisterName("ctxView", contextMenuCell);
                // An existing StyleId is kept; "ctxView" is only a default.
                if (contextMenuCell.StyleId == null)
                {
                    contextMenuCell.StyleId = "ctxView";
                }

                var rowLayout = new StackLayout();
                // The row's requested width tracks the Width of the page element named "listView",
                // so the row follows the list's width as it changes.
                rowLayout.SetBinding(VisualElement.WidthRequestProperty, new Binding("Width", source: root.FindByName<VisualElement>("listView")));
                rowLayout.Margin = new Thickness(0, 5, 0, 5);
                rowLayout.HorizontalOptions = LayoutOptions.StartAndExpand;
                rowLayout.Orientation = StackOrientation.Horizontal;
                rowLayout.VerticalOptions = LayoutOptions.CenterAndExpand;

                var tapGestureRecognizer = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                tapGestureRecognizer.Tapped += root.Tapped;
                // Binding "." makes the row's item the CommandParameter that root.Tapped receives.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                rowLayout.GestureRecognizers.Add(tapGestureRecognizer);

                var image = new Image
                {
                    Margin = new Thickness(0),
                    HeightRequest = 30,
                    WidthRequest = 30,
                    Aspect = Aspect.AspectFit
                };
                // The icon comes from the item's Message, passed through the page or app converter
                // with parameter "1".
                image.SetBinding(Image.SourceProperty, new Binding(
                    "Message",
                    converter: (IValueConverter)FindResource("monitoredLocationMessageToNameConverter"),
                    converterParameter: "1"));
                rowLayout.Children.Add(image);

                var textLayout = new StackLayout
                {
                    Margin = new Thickness(0, 5, 0, 5),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Orientation = StackOrientation.Vertical,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };

                var arrivalLabel = new Label { HorizontalOptions = LayoutOptions.Start };
                arrivalLabel.Style = (Style)FindResource("Label_List_Header_Medium_2");
                arrivalLabel.SetBinding(Label.TextProperty, new Binding("Time_Of_Arrival_TimeZoned"));
                textLayout.Children.Add(arrivalLabel);

                // The negative top margin pulls the message label up closer to the arrival label
                // above it.
                var messageLabel = new Label
                {
                    Margin = new Thickness(0, -7, 0, 0),
                    HorizontalOptions = LayoutOptions.Start
                };
                messageLabel.Style = (Style)FindResource("Label_List_Header_Medium_2");
                messageLabel.SetBinding(Label.TextProperty, new Binding("Message.Label"));
                textLayout.Children.Add(messageLabel);

                rowLayout.Children.Add(textLayout);

                var quantityLabel = new Label();
                quantityLabel.SetBinding(Label.TextProperty, new Binding("Message.TotalSpeciesQuantity"));
                rowLayout.Children.Add(quantityLabel);

                var contentView = new ContentView { Content = rowLayout };
                // The row is wrapped in a ContentView and set as the cell's main content through
                // BaseActionViewCell.ContentProperty.
                contextMenuCell.SetValue(BaseActionViewCell.ContentProperty, contentView);

                // This factory runs each time the cell creates its context view; the new
                // MessageActionsView binds its ClickCommand to the item's ActionCommand and its
                // Message to the item itself.
                var contextTemplate = new DataTemplate(() =>
                {
                    var messageActionsView = new MessageActionsView { Margin = new Thickness(10, 0, 10, 0) };
                    messageActionsView.SetBinding(MessageActionsView.ClickCommandProperty, new Binding("ActionCommand"));
                    messageActionsView.SetBinding(MessageActionsView.MessageProperty, new Binding("."));
                    return messageActionsView;
                });
                contextMenuCell.SetValue(BaseActionViewCell.ContextTemplateProperty, contextTemplate);
                return contextMenuCell;
            }

            /// <summary>
            /// The first match wins: a key defined on both the page and the application resolves to
            /// the page's value. If no level has the key, a KeyNotFoundException is thrown instead
            /// of returning null.
            /// </summary>
            private object FindResource(string key)
            {
                // When parentValues is null, this step is skipped. Otherwise elements are checked
                // in array order, and entries that are not VisualElements are passed over.
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                        {
                            return value;
                        }
                    }
                }

                if (root != null && root.Resources != null && root.Resources.TryGetValue(key, out var pageValue))
                {
                    return pageValue;
                }

                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                {
                    return appValue;
                }

                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}

/*
 * Renders one button per action of the bound message item in a single grid row, and routes each
 * click to the bindable ClickCommand with an ActionsArgs carrying the action and the item. Setting
 * Message triggers Refresh, which rebuilds the buttons. The EDIT_QUANTITY action gets the inverse
 * button style and is left out for the RalsarexSensorBaitStation device variant. ActionsArgs is
 * the command parameter type.
 */
using SELDALIX.UI.Renderer;
using SELDALIX.UI.Resx;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELDALIX.Core.ViewModel;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Util;

namespace SELDALIX.UI.Pages
{
    public partial class MessageActionsView : ContentView
    {
        /// <summary>
        /// Button_Default style, resolved once in the constructor and applied to every button
        /// except edit quantity.
        /// </summary>
        Style style;

        /// <summary>
        /// Every change of Message calls Refresh, which rebuilds all buttons from the new value.
        /// </summary>
        public static readonly BindableProperty MessageProperty = BindableProperty.Create(propertyName: "Message", returnType: typeof(MonitoredLocationDetailsPageMessageItemViewModel), declaringType: typeof(MessageActionsView), defaultValue: null, defaultBindingMode: BindingMode.TwoWay, validateValue: null, propertyChanged: Refresh);
        /// <summary>
        /// Read at click time, so a command set after the buttons exist is still used; while it is
        /// null, clicks do nothing.
        /// </summary>
        public static readonly BindableProperty ClickCommandProperty = BindableProperty.Create("ClickCommand",
                                                                        typeof(ICommand),
                                                                        typeof(MessageActionsView),
                                                                        null, BindingMode.OneWay);

        public MonitoredLocationDetailsPageMessageItemViewModel Message
        {
            get { return (MonitoredLocationDetailsPageMessageItemViewModel)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        public ICommand ClickCommand
        {
            get { return (ICommand)GetValue(ClickCommandProperty); }
            set { SetValue(ClickCommandProperty, value); }
        }
        /// <summary>
        /// Buttons are added to column "placement" of row 0 in grdActions, left to right in action
        /// order. Existing children are removed first, so each new Message replaces the buttons
        /// already in the grid.
        /// </summary>
        private static void Refresh(BindableObject bindable, object oldValue, object newValue)
        {
            var ctr = bindable as MessageActionsView;
            ctr.grdActions.Children.Clear();
            // Next free column. It advances only when a button is added, so a skipped
            // edit-quantity action leaves no gap: for actions [EDIT_QUANTITY, X] on the
            // bait-station variant, X lands in column 0.
            int placement = 0;
            if (ctr.Message != null)
            {
                foreach (action action in ctr.Message.Message.Actions)
                {
                    // Matching uses the label text against the localized resource string, not an
                    // action id.
                    if (action.label == AppResources.EDIT_QUANTITY)
                    {
                        // Case-insensitive comparison under the current culture; DeviceVariant
                        // must be non-null here.
                        if (!ctr.Message.Message.DeviceVariant.Equals("RalsarexSensorBaitStation", StringComparison.CurrentCultureIgnoreCase))
                        {
                            Button button = new Button
                            {
                                Text = AppResources.EDIT_QUANTITY,
                                FontSize = 14,
                                Padding = new Thickness(10,0,10,0),
                                Style = App.Current.Resources["Button_Inverse"] as Style
                            };
                            button.Clicked += (s, ea) =>
                            {
                                if (ctr.ClickCommand != null)
                                {
                                    // Sends a new action holding only the label rather than the
                                    // action from the list.
                                    ctr.ClickCommand.Execute(new ActionsArgs() { action = new action() { label = AppResources.EDIT_QUANTITY }, item = ctr.Message });
                                }
                            };

                            ctr.grdActions.Children.Add(button, placement, 0);
                            placement++;
                        }
                    }
                    else
                    {
                        Button button = new Button
                        {
                            Text = action.label,
                            FontSize = 14,
                            Padding = new Thickness(10, 0, 10, 0),

                            Style = ctr.style
                        };
                        button.Clicked += (s, ea) =>
                        {
                            if (ctr.ClickCommand != null)
                            {
                                // The foreach variable is fresh on each iteration, so each handler
                                // sends the action of its own button.
                                ctr.ClickCommand.Execute(new ActionsArgs() { action = action, item = ctr.Message });
                            }
                        };

                        ctr.grdActions.Children.Add(button, placement, 0);
                        placement++;
                    }
                }
            }
        }

        public MessageActionsView()
        {
            InitializeComponent();
            style = App.Current.Resources["Button_Default"] as Style;
        }
    }

    public class ActionsArgs
    {
        public MonitoredLocationDetailsPageMessageItemViewModel item { get; set; }
        public action action { get; set; }
    }
}

using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using static SELDALIX.UI.Core.Controls.TapGestureHandler;


using SELDALIX.UI.Core;
using SELDALIX.UI.Core.Controls;

namespace SELDALIX.UI.Pages
{
    public partial class MonitoredLocationDetailsPage : ContentPage, ITapLock
    {
        /// <summary>
        /// Set and cleared through TryLock/TryUnlock so that a second tap can't start another
        /// selection while one is still being handled.
        /// </summary>
        public bool TapLock { get; set; }

#if STALE_COPIES // an older Tapped for another row model; the main part's Tapped is the one in use
        /// <summary>
        /// async void because it is hooked up as an event handler. Exceptions thrown after the
        /// first await are not returned to the caller.
        /// </summary>
        public async void Tapped(object sender, EventArgs args)
        {
            // Only the tap that gets the lock sends the message. Taps that arrive while it is held
            // are dropped, not queued.
            if(await TryLock(sender))
            {
                // The sender is the row the gesture is attached to. Its BindingContext is the list
                // item, so a different item type would throw InvalidCastException here.
                var value = (MonitoredLocationCellModel)((View)sender).BindingContext;
                MessagingCenter.Send<MonitoredLocationDetailsPage, MonitoredLocationCellModel>(this, ON_SELECT_MONITORED_LOCATION, value);
                // Runs only on the success path. If Send throws, the lock stays held and later
                // taps on this page are ignored.
                await TryUnlock(sender);
            }
        }
#endif

        private DataTemplate CreateMonitoredLocationTemplate()
        {
            return new DataTemplate(() =>
            {
                var tapGesture = new TapGestureRecognizer
                {
                    NumberOfTapsRequired = 1
                };
                tapGesture.Tapped += Tapped;
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

                var messageImage = new Image
                {
                    Margin = new Thickness(0),
                    HeightRequest = 30,
                    WidthRequest = 30,
                    Aspect = Aspect.AspectFit
                };
                // The converter turns the Message into an image source. Parameter "1" is passed as
                // a string.
                messageImage.SetBinding(Image.SourceProperty, new Binding("Message",
                    converter: (IValueConverter)FindStaticResource("monitoredLocationMessageToNameConverter"),
                    converterParameter: "1"));

                var arrivalLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Start,
                    Style = (Style)FindStaticResource("Label_List_Header_Medium_2")
                };
                arrivalLabel.SetBinding(Label.TextProperty, new Binding("Time_Of_Arrival_TimeZoned"));

                var messageLabel = new Label
                {
                    Margin = new Thickness(0, -7, 0, 0),
                    HorizontalOptions = LayoutOptions.Start,
                    Style = (Style)FindStaticResource("Label_List_Header_Medium_2")
                };
                messageLabel.SetBinding(Label.TextProperty, new Binding("Message.Label"));

                var textLayout = new StackLayout
                {
                    Margin = new Thickness(0, 5, 0, 5),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Orientation = StackOrientation.Vertical,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                textLayout.Children.Add(arrivalLabel);
                textLayout.Children.Add(messageLabel);

                var rowLayout = new StackLayout
                {
                    Margin = new Thickness(0, 5, 0, 5),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                // Ties the row width to the list's width, so rows fill the list as it resizes.
                rowLayout.SetBinding(VisualElement.WidthRequestProperty, new Binding("Width", source: listView));
                rowLayout.GestureRecognizers.Add(tapGesture);
                rowLayout.Children.Add(messageImage);
                rowLayout.Children.Add(textLayout);

                var contentView = new ContentView
                {
                    Content = rowLayout
                };

                var cell = new ContextMenu.SideActionBarCell();
                cell.SetValue(ContextMenu.BaseActionViewCell.ContentProperty, contentView);
                return cell;
            });
        }

        /// <summary>
        /// The page's own resources take precedence over application resources. An unknown key
        /// gives null, so the casts at the call sites give a null style or converter.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}

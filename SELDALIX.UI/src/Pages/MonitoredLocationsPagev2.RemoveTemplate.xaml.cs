/*
 * Builds, in code, the row template for a list of monitored locations: a horizontal stack holding
 * one fixed-width Remove button. CreateRemoveTemplate wraps LoadDataTemplate as a factory, and
 * each row's button binds its command parameter to that row's whole binding context and sends
 * clicks to OnRemove.
 */
namespace SELDALIX.UI.Pages
{
    public partial class MonitoredLocationsPagev2 : Xamarin.Forms.ContentPage, SELDALIX.UI.Core.ITapLock
    {
        private global::Xamarin.Forms.DataTemplate CreateRemoveTemplate()
        {
            // Passing the method instead of a built view lets the template call LoadDataTemplate
            // again for each item, so no two rows share a view.
            return new global::Xamarin.Forms.DataTemplate(LoadDataTemplate);
        }

        private object LoadDataTemplate()
        {
            var st = new global::Xamarin.Forms.StackLayout();
            var remove = new global::Xamarin.Forms.Button();
            st.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 0.0);
            // Only top and bottom margins of 5 are set, which spaces rows apart vertically.
            st.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0.0, 5.0, 0.0, 5.0));
            st.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Fill);
            st.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Horizontal);
            remove.SetValue(global::Xamarin.Forms.VisualElement.WidthRequestProperty, 100.0);
            remove.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.FromUint(4294901760));
            remove.SetValue(global::Xamarin.Forms.Button.TextColorProperty, global::Xamarin.Forms.Color.FromUint(4294967295U));
            remove.SetValue(global::Xamarin.Forms.Button.TextProperty, "Remove");
            // The path "." binds the item itself, so each button carries its own row's object.
            remove.SetBinding(global::Xamarin.Forms.Button.CommandParameterProperty, new global::Xamarin.Forms.Binding("."));
            remove.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(5.0, 0.0, 5.0, 0.0));
            remove.Clicked += OnRemove;
            st.Children.Add(remove);
            return st;
        }
    }
}

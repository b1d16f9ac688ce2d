/*
 * RelativeLayout exposing one bindable property, NewMonitor, which holds a Monitor record. The
 * binding is one-way by default, the value starts null, and the class itself does nothing with it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
namespace SELDALIX.UI.Renderer
{
    public class LayoutRenderer : RelativeLayout
    {
        public static readonly BindableProperty NewMonitorProperty = BindableProperty.Create(propertyName: "NewMonitor", returnType: typeof(Monitor), declaringType: typeof(LayoutRenderer), defaultValue: default(Monitor), defaultBindingMode: BindingMode.OneWay);

        public LayoutRenderer()
        {
        }

        public Monitor NewMonitor
        {
            get
            {
                return (Monitor)GetValue(NewMonitorProperty);
            }
            set { SetValue(NewMonitorProperty, value); }
        }
    }
}

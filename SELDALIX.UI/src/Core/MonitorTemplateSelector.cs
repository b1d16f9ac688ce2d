/*
 * Chooses a list template for a monitored location by its Active flag: active locations get
 * ActiveMonitorTemplate and inactive ones get InactiveMonitorTemplate.
 */
using SELDALIX.Core.Model.Monitor;
using Xamarin.Forms;
namespace SELDALIX.UI.Core
{
    public class MonitorTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ActiveMonitorTemplate { get; set; }
        public DataTemplate InactiveMonitorTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is MonitoredLocation)
            {
                if ((item as MonitoredLocation).Active)
                    return ActiveMonitorTemplate;
                else
                    return InactiveMonitorTemplate;
            }
            // Items that are not a MonitoredLocation, including null, fall back to the active
            // template.
            return ActiveMonitorTemplate;
        }
    }
}

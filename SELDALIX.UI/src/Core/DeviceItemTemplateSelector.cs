/*
 * Picks GatewaysTemplate for Gateway items and AssetsTemplate for anything else, including null,
 * so one list can show gateways and assets with different layouts.
 */
using SELDALIX.Core.Model;
using Xamarin.Forms;
namespace SELDALIX.UI.Core
{
    public class DeviceItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate AssetsTemplate { get; set; }
        public DataTemplate GatewaysTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is Gateway)
                return GatewaysTemplate;
            return AssetsTemplate;
        }
    }
}

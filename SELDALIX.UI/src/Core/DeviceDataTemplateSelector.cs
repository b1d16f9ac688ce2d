/*
 * Picks GatewaysTemplate for GatewayToSend items and AssetsTemplate for every other item,
 * including null, so a mixed list renders each kind differently.
 */
using SELDALIX.Core.Model;
using Xamarin.Forms;
namespace SELDALIX.UI.Core
{
    public class DeviceDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate GatewaysTemplate { get; set; }
        public DataTemplate AssetsTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is GatewayToSend)
                return GatewaysTemplate;
            return AssetsTemplate;
        }
    }
}

/*
 * Chooses AssetsTemplate when a SendAssetResult has IsGateway equal to false, and GatewaysTemplate
 * otherwise. The item is cast directly, so it must be a SendAssetResult.
 */
using SELDALIX.Core.Model.Comm;
using Xamarin.Forms;
namespace SELDALIX.UI.Core
{
    public class SendAssetDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate GatewaysTemplate { get; set; }
        public DataTemplate AssetsTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (((SendAssetResult)item).IsGateway == false)
                return AssetsTemplate;
            return GatewaysTemplate;
        }
    }
}

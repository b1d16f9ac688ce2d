/*
 * Chooses ActionsTemplate for a message item whose message has at least one action, and
 * NormalTemplate when the action list is null or empty. The item must be a
 * MonitoredLocationDetailsPageMessageItemViewModel with a non-null Message.
 */
using SELDALIX.Core.ViewModel;
using Xamarin.Forms;
namespace SELDALIX.UI.Core
{
    public class MonitoredLocationDetailsTemplateSelector : DataTemplateSelector
    {
        public DataTemplate NormalTemplate { get; set; }
        public DataTemplate ActionsTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var message = item as MonitoredLocationDetailsPageMessageItemViewModel;
            if (message.Message.Actions != null && message.Message.Actions.Count > 0)
                return ActionsTemplate;
            return NormalTemplate;
        }
    }
}

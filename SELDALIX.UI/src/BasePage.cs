/*
 * Base content page that opts into the iOS safe area, so content stays clear of notches and system
 * bars. It can also add a toolbar item that opens the imprint link.
 */
using SELDALIX.Core.Model;
using SELDALIX.Core.Util;
using SELDALIX.UI.Resx;
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace SELDALIX.UI
{
    public class BasePage : ContentPage
    {
        public BasePage()
        {
            On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(true);
        }
        private void BuildToolBar()
        {
            //Build Menu toolbar item

            var loadToolBarItem = new ToolbarItem(
                 "", //name
                 OSHelper.AssetNameOnPlatform("logo_status_bar"), //icon
                   async () =>
                   {
                       Log.Debug(this, ".ToolbarItem PP ");

                       // The link is the imprintUrl field of the privacy policy JSON held in
                       // configuration, opened with the system handler for the URI.
                       Device.OpenUri(new Uri(Newtonsoft.Json.JsonConvert.DeserializeObject<PrivacyPolicyData>(SELDALIX.Core.Configuration.Privacy_Policy_Data).imprintUrl));
                   });

            ToolbarItems.Add(loadToolBarItem);
        }
    }
}

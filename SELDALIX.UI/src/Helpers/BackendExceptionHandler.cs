/*
 * Turns a backend error into app navigation, and handles only HTTP status 410. For that status it
 * alerts the user, resets settings to their defaults and rebuilds navigation so that a fresh
 * LoginPage is the only page on the stack. It then opens the platform's store page. It returns
 * true when it handled the status and false for every other one, so callers can fall back to their
 * own handling.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SELDALIX.Core;
using SELDALIX.Core.Util;
using SELDALIX.UI.Resx;
using Xamarin.Forms;

namespace SELDALIX.UI.Helpers
{
    public class BackendExceptionHandler: ContentPage
    {
        private static readonly string TAG = "HandleException";

        public static async Task<bool> HandleBackendExceptionAsync(BackendException e, Page page)
        {
            switch (e.HTTPStatusCode)
            {
                case 410: // API no longer supported, redirect to app store
                    Log.Debug(TAG, $"{".HandleBackendException"} - {e.HTTPStatusCode}");
                    await page.DisplayAlert(AppResources.LOGINPAGE_MSG_TITLE, AppResources.LOGINPAGE_NOT_SUPPORTED_TXT, AppResources.OK);
                    // Reset properties to default
                    Configuration.ResetSettingsToDefaults();

                    // Only the topmost modal page is popped; without this step the LoginPage would
                    // be pushed onto the main stack beneath the modal.
                    if (App.navigation.ModalStack.Count > 0)
                    {
                        await App.navigation.PopModalAsync();
                    }
                    await App.navigation.PopToRootAsync();
                    Page loginPage = new LoginPage();
                    await App.navigation.PushAsync(loginPage, false);
                    Page p = App.navigation.NavigationStack.FirstOrDefault();
                    // Removes pages from the bottom until only the LoginPage just pushed
                    // remains.
                    while (p != null && p != loginPage)
                    {
                        App.navigation.RemovePage(p);
                        p = App.navigation.NavigationStack.FirstOrDefault();
                    }
                    // iOS gets the iOS store resource, and every other platform gets the Android
                    // one.
                    var uri = new Uri(Device.RuntimePlatform == Device.iOS ? AppResources.APPSTORE_IOS : AppResources.APPSTORE_DROID); 
                    Device.OpenUri(uri);
                    return true;
            }
            return false;
        }
    }
}

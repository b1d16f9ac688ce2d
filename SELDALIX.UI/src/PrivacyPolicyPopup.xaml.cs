using System;
using FreshMvvm;
using SELDALIX.Core;
using SELDALIX.Core.Content;
using SELDALIX.Core.Util;
using SELDALIX.UI.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI
{
    /// <summary>
    /// Asks the user to accept the privacy policy. The link opens the policy page; accepting
    /// records it for the logged-in user on the backend and on the phone, then raises Close.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrivacyPolicyPopup : ContentView
    {
        static readonly string TAG = "PrivacyPolicyPopup";

        public event EventHandler Close;

        public PrivacyPolicyPopup(string privacyPolicyUrl)
        {
            Log.Debug(TAG, ".ctor");
            InitializeComponent();

            var link = new TapGestureRecognizer();
            link.Tapped += async (s, e) => await Navigation.PushModalAsync(new WebViewPage(privacyPolicyUrl));
            lblLink.GestureRecognizers.Add(link);

            btnAccept.Clicked += async (s, e) =>
            {
                btnAccept.IsEnabled = false;
                var result = await FreshIOC.Container.Resolve<IBackendConnector>().UpdatePrivacyPolicy(Configuration.LoggedInUser);
                Log.Debug(TAG, "UpdatePrivacyPolicy :: " + result?.StatusCode);
                PrivacyPolicyHelper.AcceptPolicy();
                Close?.Invoke(this, EventArgs.Empty);
            };
        }
    }
}

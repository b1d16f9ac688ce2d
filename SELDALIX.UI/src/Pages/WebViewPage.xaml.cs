/*
 * Shows the privacy policy or imprint in a plugin web view and closes itself through an accept
 * button bound to AcceptCommand. One constructor loads a given URL and treats it as the privacy
 * policy. The other picks content by type, using a bundled file path for the imprint on Android or
 * an embedded resource read as HTML text on iOS. Both constructors bind the page to itself and log
 * completed navigations. Accepting the privacy policy records it before the page is popped, so the
 * page must be shown modally.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using SELDALIX.Core.Content;
using SELDALIX.Core.Util;
using Xam.Plugin.WebView.Abstractions.Enumerations;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;

namespace SELDALIX.UI.Pages
{
    /// <summary>
    /// Page to show the web view and handle the Imprint and privacy policy.
    /// </summary>
    public partial class WebViewPage : ContentPage
    {

        /// <summary>
        /// The content type to initialize the page with the right data.
        /// </summary>
        private ContentHelper.ContentType ctype;

        /// <summary>
        /// Src: https://developer.xamarin.com/guides/xamarin-forms/app-fundamentals/data-binding/
        /// Expression that returns a source of a HTML page.
        /// </summary>
        public HtmlWebViewSource Path { get; set; }

        /// <summary>
        /// Gets the command handling clicks on the accept button.
        /// </summary>
        ///
        /// <value>
        /// The accept command.
        /// </value>
        public Command AcceptCommand{ get {
                // A new Command instance is built on every read of this property.
                return new Command(async () =>
                {
                    // Only the privacy policy is recorded as accepted; for the imprint the button
                    // just closes the page.
                    if (ctype == ContentHelper.ContentType.PrivacyPolicy)
                    {
                        Log.Debug(this, ".AcceptCommand Setting privacy policy accepted");
                        PrivacyPolicyHelper.AcceptPolicy();
                    }
                    Log.Debug(this, ".AcceptCommand Popping page");
                    await Navigation.PopModalAsync();
                });
            }
        }
        

        public WebViewPage(string url)
        {
            Log.Debug(this, ".ctor");
            InitializeComponent();
            // Android allows JavaScript content and iOS is limited to local content; on any other
            // platform ContentType keeps its default.
            if (Device.RuntimePlatform == Device.Android)
            {
                wvMain.ContentType = WebViewContentType.JavaScriptOnly;
            }
            if (Device.RuntimePlatform == Device.iOS)
            {
                wvMain.ContentType = WebViewContentType.LocalOnly;
            }
            // A URL-based page is always treated as the privacy policy, so accepting it records
            // acceptance.
            ctype = ContentHelper.ContentType.PrivacyPolicy;
            wvMain.Source = url;
            lblAcceptButton.Text = Resx.AppResources.WEBVIEWPAGE_ACCEPT;
            BindingContext = this;
            wvMain.OnNavigationCompleted += WvMain_OnNavigationCompleted;
            Title = Resx.AppResources.MAINPAGE_WELCOME;
        }

        public WebViewPage(ContentHelper.ContentType type)
        {
            Log.Debug(this, ".ctor");
            ctype = type;
            InitializeComponent();
            if (Device.RuntimePlatform == Device.Android)
            {
                wvMain.ContentType = WebViewContentType.JavaScriptOnly;
                // On Android only the imprint gets a source here; for any other type the source is
                // left unset.
                if (type == ContentHelper.ContentType.Imprint)
                {
                    wvMain.Source = "policy/imprint.html";
                }
            }
            if (Device.RuntimePlatform == Device.iOS)
            {
                wvMain.ContentType = WebViewContentType.LocalOnly;
                // ContentLocation gives the manifest resource name, and a missing resource throws
                // instead of showing an empty page.
                string filePath = ContentHelper.ContentLocation(ctype);
                var assembly = typeof(ContentHelper).GetTypeInfo().Assembly;
                Stream stream = assembly.GetManifestResourceStream(filePath);
                if(stream == null)
                {
                    throw new InvalidOperationException(String.Format("Cannot create stream from specified URL: {0}", filePath));
                }
                string text = "";
                using (var reader = new System.IO.StreamReader(stream))
                {
                    text = reader.ReadToEnd();
                }
                // The resource's text itself, not a path, becomes the web view source.
                wvMain.Source = text;
            }
            wvMain.OnNavigationStarted += (object s, Xam.Plugin.WebView.Abstractions.Delegates.DecisionHandlerDelegate e) =>
            {
                // Links ending in "php" (ignoring case) are opened externally and cancelled in the
                // web view; a malformed URI is swallowed, but navigation is still cancelled.
                if (e.Uri.EndsWith("php", StringComparison.CurrentCultureIgnoreCase))
                {
                    try
                    {
                        Device.OpenUri(new Uri(e.Uri));
                    }
                    catch (Exception)
                    {
                    }
                    e.Cancel = true;
                }
            };
            // The imprint shows OK and the privacy policy shows the accept text; other types keep
            // the label's existing text.
            switch(ctype)
            {
                case ContentHelper.ContentType.Imprint:
                    lblAcceptButton.Text = Resx.AppResources.OK;
                    break;
                case ContentHelper.ContentType.PrivacyPolicy:
                    lblAcceptButton.Text = Resx.AppResources.WEBVIEWPAGE_ACCEPT;
                    break;
            }
            BindingContext = this;
            wvMain.OnNavigationCompleted += WvMain_OnNavigationCompleted;
            Title = Resx.AppResources.MAINPAGE_WELCOME;
        }

        private void WvMain_OnNavigationCompleted(object sender, string e)
        {
            Log.Debug(this, ".Navigated " + e);
        }

        private void WvMain_Navigated(object sender, WebNavigatedEventArgs e)
        {
            Log.Debug(this, String.Format(".Navigated {0} {1}", e.Url, e.Result));
        }
    }
}

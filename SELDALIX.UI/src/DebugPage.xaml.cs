/*
 * Debug screen that shows the app version and offers two database buttons. Both handlers make the
 * same call, InitializeDatabase(true), and differ only in their alert text. Each holds the tap
 * lock until its alert is dismissed, so repeated taps during the operation or while the alert is
 * open do nothing.
 */
using System;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Util;
using SELDALIX.Core.Persistence;
using Plugin.Connectivity;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELDALIX.Core.Model.Monitor;
using LaunchDarkly.Sdk.Client;
using LaunchDarkly.Sdk;
using SELDALIX.UI.Renderer;
using SELDALIX.UI.Core;

namespace SELDALIX.UI
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DebugPage : GradientContentPage, ITapLock
    {
        private readonly string UserEndPointHost = "http://usermanagement.example:8004";
        private readonly string MobileAppUserDataHost = "http://customermgmt.example";

        private static readonly string TAG = "DebugPage";

        public DebugPage()
        {
            Log.Debug(TAG, ".ctor");
            InitializeComponent();
            Title = "SELDALIX Debug";
            // The version label is the native app version number prefixed with "v.".
            lblAppVersion.Text = "v." + Native.Instance.DeviceInfo.AppVersionNumber;
            btnWipeDataBase.Clicked += async delegate (object s, EventArgs e)
            {
                if (this.AquireTapLock())
                {
                    Repository.Instance.InitializeDatabase(true);
                    await DisplayAlert("DEBUG", "Database wipe completed.", "OK");
                    this.ReleaseTapLock();
                }
            };
            btnPreloadDataBase.Clicked += async delegate (object s, EventArgs e)
            {
                if (this.AquireTapLock())
                {
                    Repository.Instance.InitializeDatabase(true);
                    await DisplayAlert("DEBUG", "Database preload completed.", "OK");
                    this.ReleaseTapLock();
                }
            };
        }
        TapLock ITapLock.TapLockVar { get; set; }
    }
}

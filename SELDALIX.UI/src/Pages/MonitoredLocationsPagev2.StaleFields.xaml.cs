using System;
using SELDALIX.UI.Core;
using Xamarin.Forms;
using System.Reactive.Disposables;
using ContentPage = Xamarin.Forms.ContentPage;

namespace SELDALIX.UI.Pages
{
    public partial class MonitoredLocationsPagev2 : ContentPage, ITapLock
    {
#if STALE_COPIES // copies of the main part's TAG and EventSubscriptions, which are the ones in use
        private static readonly String TAG = "SyncDetailsPage";

        /// <summary>
        /// Static, so every page instance shares it; once disposed, later additions are disposed
        /// immediately.
        /// </summary>
        private static readonly CompositeDisposable EventSubscriptions = new CompositeDisposable();
#endif
    }
}

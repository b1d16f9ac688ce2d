/*
 * Throttles pan-gesture updates so the quick-menu pull layout slides vertically, kept between 0
 * and the notification's requested height, and stores its final offset in _transY when the gesture
 * completes. Each running update goes through MethodLockedSync, which cancels the previous pending
 * delay through the shared _throttleCts field, so only the last update within the delay window
 * runs.
 */
using SELDALIX.UI.Core;
using SELDALIX.UI.Helpers;
using FreshMvvm;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;
using DateTime = System.DateTime;
using Device = Xamarin.Forms.Device;

namespace SELDALIX.UI.Pages
{
    public partial class MonitoredLocationsPagev2 : ContentPage, ITapLock
    {
        #region Private Methods

        private void CheckQuickMenuPullOutGesture(EventPattern<PanUpdatedEventArgs> x)
        {
            var e = x.EventArgs;
            var s = x.Sender;
            switch (e.StatusType)
            {
                default:
                    return;
                case GestureStatus.Running:
                    {
                        MethodLockedSync(() =>
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // Clamp example: TranslationY 100 plus TotalY 50 with
                                // HeightRequest 120 animates to 120, while any negative sum
                                // animates to 0.
                                QuickMenuPullLayout.TranslateTo(QuickMenuPullLayout.TranslationX, Math.Max(0, Math.Min(Notification.HeightRequest, QuickMenuPullLayout.TranslationY + e.TotalY)), 250, Easing.Linear);
                            });
                        }, 2);
                        break;
                    }
                case GestureStatus.Completed:
                    {
                        _transY = QuickMenuPullLayout.TranslationY;
                        break;
                    }
            }
        }

        private void MethodLockedSync(Action method, double timeDelay = 500)
        {
            // Swapping in a fresh source before cancelling the old one makes the earlier delay end
            // as cancelled, so OnlyOnRanToCompletion skips its continuation.
            var cts = Interlocked.Exchange(ref this._throttleCts, new CancellationTokenSource());
            cts.Cancel();
            Task.Delay(TimeSpan.FromMilliseconds(timeDelay), this._throttleCts.Token)
                .ContinueWith(t =>
                {
                    method();
                }, CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion,
                    TaskScheduler.FromCurrentSynchronizationContext());
        }

        #endregion Private Methods
    }
}

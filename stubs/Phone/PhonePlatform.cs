// Stands for the phone: the Android Xamarin.Forms platform (main thread, timers, sizes, URIs,
// system resources, dialogs) for plain .NET. Its screen is PhoneScreen.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Switch = Xamarin.Forms.Switch;

namespace Phone
{
    public static class PhonePlatform
    {
        public const double ScreenWidth = 360, ScreenHeight = 640;

        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static readonly object subscriber = new object();
        static readonly PropertyInfo platformEnabled = typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        static readonly Loop loop = new Loop();
        static Thread uiThread;
        static int busy;
        static List<Page> shown = new List<Page>();

        /// <summary>Open dialogs (AlertArguments, ActionSheetArguments, PromptArguments), the top one last.</summary>
        public static readonly List<object> Dialogs = new List<object>();
        /// <summary>What the phone did outside the app (opened links, crashes) since the screen last showed it.</summary>
        public static readonly StringBuilder Notices = new StringBuilder();
        public static bool Quit;

        /// <summary>Makes the calling thread the phone's main thread and starts the platform.</summary>
        public static void Init()
        {
            ClaimMainThread();
            // Work left queued runs rather than being dropped: Xamarin queues no new layout pass while one it queued is pending.
            while (queue.TryTake(out var left)) Safe(left);
            Dialogs.Clear(); Notices.Clear(); Quit = false; shown.Clear();
            Device.PlatformServices = new Services();
            Device.Info = new Screen();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, Resources>();
            MessagingCenter.Unsubscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(subscriber, Page.ActionSheetSignalName);
            MessagingCenter.Unsubscribe<Page, PromptArguments>(subscriber, Page.PromptSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName, (p, a) => Post(() => Dialogs.Add(a)));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(subscriber, Page.ActionSheetSignalName, (p, a) => Post(() => Dialogs.Add(a)));
            MessagingCenter.Subscribe<Page, PromptArguments>(subscriber, Page.PromptSignalName, (p, a) => Post(() => Dialogs.Add(a)));
        }

        internal static void ClaimMainThread()
        {
            uiThread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(loop);
        }

        public static void Post(Action action) => queue.Add(action);

        /// <summary>Runs one queued piece of main-thread work, waiting up to waitMs for it.</summary>
        public static bool RunOne(int waitMs)
        {
            if (!queue.TryTake(out var action, waitMs)) return false;
            Safe(action);
            Safe(Refresh);
            return true;
        }

        // What would stop the app on the phone is shown, and the phone goes on.
        static void Safe(Action action)
        {
            try { action(); }
            catch (Exception e) { Notices.AppendLine("!! crash: " + e); }
        }

        /// <summary>Pumps the main thread until the app is quiet: nothing queued for a while, and
        /// no event handler still running unless a dialog waits for the user. Gives up after maxMs.</summary>
        public static void Settle(int maxMs = 10000)
        {
            Safe(Refresh);
            var clock = Stopwatch.StartNew();
            long lastWork = 0;
            while (clock.ElapsedMilliseconds < maxMs)
            {
                if (RunOne(50)) { lastWork = clock.ElapsedMilliseconds; continue; }
                long quiet = busy > 0 && Dialogs.Count == 0 ? 1500 : 300;
                if (clock.ElapsedMilliseconds - lastWork >= quiet) return;
            }
        }

        /// <summary>The page on top of the screen: the top modal page, else the main page.</summary>
        public static Page TopPage()
        {
            var app = Application.Current;
            return app?.MainPage == null ? null : app.MainPage.Navigation.ModalStack.LastOrDefault() ?? app.MainPage;
        }

        /// <summary>What the screen holds inside an element: a container page shows its current page.</summary>
        public static IEnumerable<Element> Children(Element e)
        {
            switch (e)
            {
                case FlyoutPage f: return f.IsPresented ? new Element[] { f.Flyout, f.Detail } : new Element[] { f.Detail };
                case IPageContainer<Page> c: return new Element[] { c.CurrentPage };
                case ListView l: return ((IElementController)l).LogicalChildren.Concat(Cells(l).Select(c => c is ViewCell v ? v.View : (Element)c));
                default: return ((IElementController)e).LogicalChildren;
            }
        }

        /// <summary>A list view's rows as the phone draws them: group index, index in group, cell.</summary>
        public static List<(int group, int index, Cell cell)> Rows(ListView l)
        {
            var rows = new List<(int, int, Cell)>();
            var items = l.TemplatedItems;
            if (!l.IsGroupingEnabled) { for (int i = 0; i < items.Count; i++) rows.Add((-1, i, items[i])); return rows; }
            for (int g = 0; g < items.Count; g++)
            {
                var group = ((ITemplatedItemsList<Cell>)items).GetGroup(g);
                for (int i = 0; i < group.Count; i++) rows.Add((g, i, group[i]));
            }
            return rows;
        }

        static IEnumerable<Cell> Cells(ListView l) => Rows(l).Select(r => r.cell);

        /// <summary>Shows what the app put on the screen, as the Android platform does after every
        /// change: the pages shown appear, those gone disappear, shown elements are platform-enabled, pages are laid out.</summary>
        static void Refresh()
        {
            var top = TopPage();
            if (top == null) return;
            var chain = Chain(top).ToList();
            foreach (var page in shown.Except(chain).Reverse()) page.SendDisappearing();
            foreach (var page in chain.Except(shown)) page.SendAppearing();
            shown = chain;
            foreach (var page in new[] { Application.Current.MainPage }.Concat(top.Navigation.ModalStack)) Enable(page);
        }

        // A date picker given focus opens Android's date dialog, here a prompt answered with the date.
        static bool OpenDateDialog(DatePicker picker)
        {
            var dialog = new PromptArguments("Date", "YYYY-MM-DD", initialValue: picker.Date.ToString("yyyy-MM-dd"));
            dialog.Result.Task.ContinueWith(t => Post(() =>
            {
                if (DateTime.TryParseExact(t.Result, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out var date)) picker.Date = date;
            }));
            Dialogs.Add(dialog);
            return true;
        }

        static IEnumerable<Page> Chain(Page page) => new[] { page }.Concat(Children(page).OfType<Page>().SelectMany(Chain));

        static void Enable(Element e)
        {
            if (e is VisualElement v && !v.IsPlatformEnabled)
            {
                platformEnabled.SetValue(v, true);
                if (v is DatePicker picker) picker.FocusChangeRequested += (s, f) => { if (f.Focus) f.Result = OpenDateDialog(picker); };
                // As on Android, a popped page disappears while it is still on the stack.
                if (v is NavigationPage nav) ((INavigationPageController)nav).PopRequested += (s, a) => a.Page.SendDisappearing();
            }
            if (e is Page p && p.Width <= 0) p.Layout(new Rectangle(0, 0, ScreenWidth, ScreenHeight));
            foreach (var c in Children(e).ToList()) if (c != null) Enable(c);
        }

        class Loop : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));
            public override void Send(SendOrPostCallback d, object state)
            {
                if (Thread.CurrentThread == uiThread) { d(state); return; }
                using (var done = new ManualResetEventSlim())
                {
                    queue.Add(() => { try { d(state); } finally { done.Set(); } });
                    done.Wait();
                }
            }
            public override void OperationStarted() => Interlocked.Increment(ref busy);
            public override void OperationCompleted() => Interlocked.Decrement(ref busy);
            public override SynchronizationContext CreateCopy() => this;
        }

        class Ticker60 : Ticker
        {
            Timer timer;
            protected override void EnableTimer() => timer = new Timer(_ => queue.Add(() => SendSignals()), null, 16, 16);
            protected override void DisableTimer() { timer?.Dispose(); timer = null; }
        }

        class Screen : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(ScreenWidth * 3, ScreenHeight * 3);
            public override Size ScaledScreenSize => new Size(ScreenWidth, ScreenHeight);
            public override double ScalingFactor => 3;
        }

        class Resources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        class Services : IPlatformServices
        {
            static readonly HttpClient http = new HttpClient();
            static readonly HashSet<Timer> timers = new HashSet<Timer>();

            public bool IsInvokeRequired => Thread.CurrentThread != uiThread;
            public string RuntimePlatform => Device.Android;
            public OSAppTheme RequestedTheme => OSAppTheme.Light;
            public void BeginInvokeOnMainThread(Action action) => queue.Add(action);
            public Ticker CreateTicker() => new Ticker60();
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            public string GetHash(string input) => GetMD5Hash(input);
            public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
            public Color GetNamedColor(string name) => Color.Default;
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => http.GetStreamAsync(uri, cancellationToken);
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("The phone keeps no isolated storage.");
            public void OpenUriAction(Uri uri) => queue.Add(() => Notices.AppendLine("-> opens " + uri));
            public void QuitApplication() => Quit = true;

            // Android's sizes for the named font sizes, in dp.
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    case NamedSize.Body: case NamedSize.Subtitle: return 16;
                    case NamedSize.Title: return 24;
                    case NamedSize.Caption: return 12;
                    default: return 14;
                }
            }

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => queue.Add(() =>
                {
                    if (callback()) timer.Change(interval, Timeout.InfiniteTimeSpan);
                    else lock (timers) { timers.Remove(timer); timer.Dispose(); }
                }), null, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
                lock (timers) timers.Add(timer);
                timer.Change(interval, Timeout.InfiniteTimeSpan);
            }

            // A view's own size, as its native widget would measure it: text by its length, other views by kind.
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                string text = view is Label l ? l.Text ?? l.FormattedText?.ToString() ?? "" : (view as Button)?.Text;
                double font = view is Label fl ? fl.FontSize : view is Button fb ? fb.FontSize : 14;
                double width = Math.Min(widthConstraint, ScreenWidth);
                Size size;
                if (text != null)
                {
                    double line = text.Length * font * 0.55 + (view is Button ? 32 : 0);
                    size = new Size(Math.Min(line, width), Math.Ceiling(Math.Max(line, 1) / width) * font * 1.4 + (view is Button ? 24 : 0));
                }
                else if (view is Image || view is ImageButton) size = new Size(width, width * 2 / 3);
                else if (view is Switch || view is CheckBox) size = new Size(48, 32);
                else size = new Size(Math.Min(200, width), 48);
                return new SizeRequest(size);
            }
        }
    }
}

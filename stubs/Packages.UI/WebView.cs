// Stand-in for Xam.Plugin.WebView (FormsWebView): there is no browser engine here. It keeps the
// source and reports the navigation to it; no page script runs, so none calls back or answers.
using System;
using System.Threading.Tasks;
using Xam.Plugin.WebView.Abstractions.Delegates;
using Xam.Plugin.WebView.Abstractions.Enumerations;
using Xamarin.Forms;

namespace Xam.Plugin.WebView.Abstractions.Enumerations
{
    public enum WebViewContentType { JavaScriptOnly, LocalOnly }
}

namespace Xam.Plugin.WebView.Abstractions.Delegates
{
    public class DecisionHandlerDelegate
    {
        public string Uri { get; set; }
        public bool Cancel { get; set; }
    }
}

namespace Xam.Plugin.WebView.Abstractions
{
    public class FormsWebView : View
    {
        /// <summary>Setting it starts a navigation, which runs later on the main thread, as loading would.</summary>
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(string), typeof(FormsWebView),
            propertyChanged: (b, o, n) => Device.BeginInvokeOnMainThread(() => ((FormsWebView)b).Navigate((string)n)));

        public string Source { get => (string)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }

        public WebViewContentType ContentType { get; set; }

        public event EventHandler<DecisionHandlerDelegate> OnNavigationStarted;
        public event EventHandler<string> OnNavigationCompleted;

        private void Navigate(string uri)
        {
            var decision = new DecisionHandlerDelegate { Uri = uri };
            OnNavigationStarted?.Invoke(this, decision);
            if (!decision.Cancel)
                OnNavigationCompleted?.Invoke(this, uri);
        }

        public void AddLocalCallback(string functionName, Action<string> action) { }

        public Task<string> InjectJavascriptAsync(string js) => Task.FromResult<string>(null);
    }
}

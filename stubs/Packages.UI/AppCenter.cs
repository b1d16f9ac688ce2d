// Stand-in for Microsoft.AppCenter and Microsoft.AppCenter.Crashes: crash reporting that records
// and sends nothing; its log goes to Debug output.
using System;
using System.Threading.Tasks;

namespace Microsoft.AppCenter
{
    public enum LogLevel { Verbose }

    public static class AppCenter
    {
        public static LogLevel LogLevel { get; set; }

        // No install is registered anywhere, so there is no id.
        public static Task<Guid?> GetInstallIdAsync() => Task.FromResult<Guid?>(null);

        public static void Start(string appSecret, params Type[] services) { }
    }

    public static class AppCenterLog
    {
        public static void Info(string tag, string message) => System.Diagnostics.Debug.WriteLine(tag + ": " + message);
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class ErrorReport
    {
        public Exception Exception { get; }
    }

    public static class Crashes
    {
        public static Func<ErrorReport, bool> ShouldProcessErrorReport { get; set; }

        // Nothing records crashes, so there is never one from the last session.
        public static Task<bool> HasCrashedInLastSessionAsync() => Task.FromResult(false);

        public static Task<ErrorReport> GetLastSessionCrashReportAsync() => Task.FromResult<ErrorReport>(null);

        // No report is ever sent, so these never fire.
        public static event EventHandler SendingErrorReport { add { } remove { } }
        public static event EventHandler SentErrorReport { add { } remove { } }
        public static event EventHandler FailedToSendErrorReport { add { } remove { } }
    }
}

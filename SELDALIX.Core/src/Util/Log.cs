using System;

namespace SELDALIX.Core.Util
{
    /// <summary>
    /// Static entry to the logger. It needs no platform service, so it works before Native is
    /// filled in.
    /// </summary>
    public static class Log
    {
        static readonly ILLog logger = new LLog();

        public static void Debug(string source, string message) => logger.Debug(source, message);

        public static void Debug(object source, string message) => logger.Debug(source, message);

        public static void Error(string source, string message) => logger.Error(source, message);

        public static void Exception(string source, string message, Exception ex = null) => logger.Exception(source, message, ex);
    }
}

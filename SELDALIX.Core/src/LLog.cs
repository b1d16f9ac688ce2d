using System;

namespace SELDALIX.Core
{
    /// <summary>
    /// A simple logger.
    /// </summary>
    public class LLog : ILLog
    {
        /// <summary>
        /// Every public write method ends here, so output is decided in this one place.
        /// </summary>
        void WriteLogLine(String source, String message)
        {
        }

        public void Debug(String source, String message)
        {
        }

        /// <summary>
        /// Uses the runtime type name of source as the tag, so source must not be null.
        /// </summary>
        public void Debug(Object source, String message)
        {
            Debug(source.GetType().Name, message);
        }

        public void Verbose(Object source, String message)
        {
        }

        /// <summary>
        /// Write an error to the log
        /// </summary>
        /// <param name="source"></param>
        /// <param name="message"></param>
        public void Error(Object source, String message)
        {
            // Tags the line with the runtime type name, so source must not be null.
            Error(source.GetType().Name, message);
        }

        /// <summary>
        /// Write an error to the log
        /// </summary>
        /// <param name="source"></param>
        /// <param name="message"></param>
        public void Error(String source, String message)
        {
            // Every error line carries the ERR prefix ahead of the message.
            WriteLogLine(source, "ERR " + message);
        }

        /// <summary>
        /// Writ an exception, including the exception contents from an object
        /// </summary>
        /// <param name="source">Source of tha message</param>
        /// <param name="message">The message</param>
        /// <param name="ex">(optional) exception</param>
        public void Exception(String source, String message, Exception ex = null)
        {
            // Writes one header line, plus four more when an exception is given. Each line goes
            // through Error and gets the ERR prefix.
            Error(source, "Exception " + message);
            if (ex != null)
            {
                Error(source, $"Message: {ex.Message}");
                Error(source, $"Exception Type: {ex.GetType().FullName}");
                Error(source, $"Source: {ex.Source}");
                Error(source, $"StrackTrace: {ex.StackTrace}");
            }
        }
    }
}

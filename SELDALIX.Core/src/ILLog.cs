using System;

namespace SELDALIX.Core
{
    /// <summary>
    /// The logger's write methods, as LLog implements them.
    /// </summary>
    public interface ILLog
    {
        void Debug(String source, String message);
        void Debug(Object source, String message);
        void Verbose(Object source, String message);
        void Error(Object source, String message);
        void Error(String source, String message);
        void Exception(String source, String message, Exception ex = null);
    }
}

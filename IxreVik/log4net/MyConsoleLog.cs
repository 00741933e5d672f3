/*
 * log4net ILog fallback that writes every message straight to standard error, one line per call.
 * It ignores any log4net configuration, and nothing reaches log4net appenders. Each level method
 * and format overload builds its text with string.Format and forwards it to LogMsg with the
 * matching Level. MyLogManager.GetLogger returns this type when log4net throws while supplying a
 * logger, so logging code keeps working without setup.
 */
namespace log4net
{
    using System;
    using System.Threading;
    using log4net.Core;

    internal class MyConsoleLog : ILog, ILoggerWrapper
    {
        /// <summary>
        /// Every level check returns true, so there is no filtering and guarded log calls always
        /// produce output.
        /// </summary>
        public bool IsDebugEnabled { get { return true; } }
        public bool IsInfoEnabled { get { return true; } }
        public bool IsWarnEnabled { get { return true; } }
        public bool IsErrorEnabled { get { return true; } }
        public bool IsFatalEnabled { get { return true; } }
        /// <summary>
        /// No underlying log4net logger exists, so code that unwraps through ILoggerWrapper.Logger
        /// receives null.
        /// </summary>
        public ILogger Logger { get { return null; } }
        public string LoggerName { get; }

        /// <summary>
        /// The name given here appears in every line this instance writes.
        /// </summary>
        public MyConsoleLog(string loggerName)
        {
            LoggerName = loggerName;
        }

        /// <summary>
        /// Each line holds local time with milliseconds, the managed thread id in brackets, the
        /// level name, the logger name, a dash and the message; thread 7 logging "started" at Debug
        /// gives a line ending "[7] DEBUG Import - started".
        /// </summary>
        public void LogMsg(object message, Level level)
        {
            Console.Error.WriteLine(string.Format("{0} [{1:5}] {2:7} {3} - {4}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), Thread.CurrentThread.ManagedThreadId.ToString(), level, LoggerName, message));
        }

        public void Debug(object message) { LogMsg(message, Level.Debug); }
        /// <summary>
        /// The exception overloads join the message and the exception's ToString, which includes
        /// the type, message and stack trace, as "message - exception". A null exception leaves
        /// nothing after the dash.
        /// </summary>
        public void Debug(object message, Exception exception) { LogMsg(string.Format("{0} - {1}", message, exception), Level.Debug); }
        /// <summary>
        /// The Format overloads run string.Format before logging, so a malformed format string
        /// throws FormatException to the caller.
        /// </summary>
        public void DebugFormat(string format, params object[] args) { LogMsg(string.Format(format, args), Level.Debug); }
        public void DebugFormat(string format, object arg0) { LogMsg(string.Format(format, arg0), Level.Debug); }
        public void DebugFormat(string format, object arg0, object arg1) { LogMsg(string.Format(format, arg0, arg1), Level.Debug); }
        public void DebugFormat(string format, object arg0, object arg1, object arg2) { LogMsg(string.Format(format, arg0, arg1, arg2), Level.Debug); }
        /// <summary>
        /// The provider overload formats numbers and dates with the supplied culture.
        /// </summary>
        public void DebugFormat(IFormatProvider provider, string format, params object[] args) { LogMsg(string.Format(provider, format, args), Level.Debug); }
        /// <summary>
        /// The Error, Fatal, Info and Warn groups below repeat the Debug pattern and differ only in
        /// the Level passed to LogMsg.
        /// </summary>
        public void Error(object message) { LogMsg(message, Level.Error); }
        public void Error(object message, Exception exception) { LogMsg(string.Format("{0} - {1}", message, exception), Level.Error); }
        public void ErrorFormat(string format, params object[] args) { LogMsg(string.Format(format, args), Level.Error); }
        public void ErrorFormat(string format, object arg0) { LogMsg(string.Format(format, arg0), Level.Error); }
        public void ErrorFormat(string format, object arg0, object arg1) { LogMsg(string.Format(format, arg0, arg1), Level.Error); }
        public void ErrorFormat(string format, object arg0, object arg1, object arg2) { LogMsg(string.Format(format, arg0, arg1, arg2), Level.Error); }
        public void ErrorFormat(IFormatProvider provider, string format, params object[] args) { LogMsg(string.Format(provider, format, args), Level.Error); }
        public void Fatal(object message) { LogMsg(message, Level.Fatal); }
        public void Fatal(object message, Exception exception) { LogMsg(string.Format("{0} - {1}", message, exception), Level.Fatal); }
        public void FatalFormat(string format, params object[] args) { LogMsg(string.Format(format, args), Level.Fatal); }
        public void FatalFormat(string format, object arg0) { LogMsg(string.Format(format, arg0), Level.Fatal); }
        public void FatalFormat(string format, object arg0, object arg1) { LogMsg(string.Format(format, arg0, arg1), Level.Fatal); }
        public void FatalFormat(string format, object arg0, object arg1, object arg2) { LogMsg(string.Format(format, arg0, arg1, arg2), Level.Fatal); }
        public void FatalFormat(IFormatProvider provider, string format, params object[] args) { LogMsg(string.Format(provider, format, args), Level.Fatal); }
        public void Info(object message) { LogMsg(message, Level.Info); }
        public void Info(object message, Exception exception) { LogMsg(string.Format("{0} - {1}", message, exception), Level.Info); }
        public void InfoFormat(string format, params object[] args) { LogMsg(string.Format(format, args), Level.Info); }
        public void InfoFormat(string format, object arg0) { LogMsg(string.Format(format, arg0), Level.Info); }
        public void InfoFormat(string format, object arg0, object arg1) { LogMsg(string.Format(format, arg0, arg1), Level.Info); }
        public void InfoFormat(string format, object arg0, object arg1, object arg2) { LogMsg(string.Format(format, arg0, arg1, arg2), Level.Info); }
        public void InfoFormat(IFormatProvider provider, string format, params object[] args) { LogMsg(string.Format(provider, format, args), Level.Info); }
        public void Warn(object message) { LogMsg(message, Level.Warn); }
        public void Warn(object message, Exception exception) { LogMsg(string.Format("{0} - {1}", message, exception), Level.Warn); }
        public void WarnFormat(string format, params object[] args) { LogMsg(string.Format(format, args), Level.Warn); }
        public void WarnFormat(string format, object arg0) { LogMsg(string.Format(format, arg0), Level.Warn); }
        public void WarnFormat(string format, object arg0, object arg1) { LogMsg(string.Format(format, arg0, arg1), Level.Warn); }
        public void WarnFormat(string format, object arg0, object arg1, object arg2) { LogMsg(string.Format(format, arg0, arg1, arg2), Level.Warn); }
        public void WarnFormat(IFormatProvider provider, string format, params object[] args) { LogMsg(string.Format(provider, format, args), Level.Warn); }
    }
}

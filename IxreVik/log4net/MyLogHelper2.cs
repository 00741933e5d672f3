/*
 * Adds extension methods to log4net's ILog for the Trace level, which ILog has no shortcut for,
 * for logging at any given level, and for flushing buffered appenders. Every call goes to the
 * underlying ILogger, with this class passed as the declaring type.
 */
using log4net.Appender;
using log4net.Repository.Hierarchy;
using System;
using System.Globalization;

namespace log4net
{
    public static class MyLogHelper2
    {
        /// <summary>
        /// Passed as the stack boundary, so log4net's caller location points at the code that
        /// called these helpers rather than at this class.
        /// </summary>
        private static readonly Type _thisDeclaringType = typeof(MyLogHelper2);

        public static void Trace2(this ILog log, object message)
        {
            log.Logger.Log(_thisDeclaringType, log4net.Core.Level.Trace, message, null);
        }

        public static void Trace2(this ILog log, object message, Exception ex)
        {
            log.Logger.Log(_thisDeclaringType, log4net.Core.Level.Trace, message, ex);
        }

        /// <summary>
        /// The format overloads check the level first, so no formatter object is created for a
        /// disabled logger; formatting uses the invariant culture unless a provider is given.
        /// </summary>
        public static void TraceFormat2(this ILog log, string format, params object[] args)
        {
            if (log.IsTraceEnabled2())
            {
                log.Logger.Log(_thisDeclaringType, log4net.Core.Level.Trace, new log4net.Util.SystemStringFormat(CultureInfo.InvariantCulture, format, args), null);
            }
        }

        public static void TraceFormat2(this ILog log, IFormatProvider provider, string format, params object[] args)
        {
            if (log.IsTraceEnabled2())
            {
                log.Logger.Log(_thisDeclaringType, log4net.Core.Level.Trace, new log4net.Util.SystemStringFormat(provider, format, args), null);
            }
        }

        public static bool IsTraceEnabled2(this ILog log)
        {
            return log.Logger.IsEnabledFor(log4net.Core.Level.Trace);
        }
        public static void Log2(this ILog log, log4net.Core.Level level, object message)
        {
            log.Logger.Log(_thisDeclaringType, level, message, null);
        }

        public static void Log2(this ILog log, log4net.Core.Level level, object message, Exception ex)
        {
            log.Logger.Log(_thisDeclaringType, level, message, ex);
        }

        public static void Log2(this ILog log, log4net.Core.Level level, string format, params object[] args)
        {
            if (log.Logger.IsEnabledFor(level))
            {
                log.Logger.Log(_thisDeclaringType, level, new log4net.Util.SystemStringFormat(System.Globalization.CultureInfo.InvariantCulture, format, args), null);
            }
        }

        public static void Log2(this ILog log, log4net.Core.Level level, IFormatProvider provider, string format, params object[] args)
        {
            if (log.Logger.IsEnabledFor(level))
            {
                log.Logger.Log(_thisDeclaringType, level, new log4net.Util.SystemStringFormat(provider, format, args), null);
            }
        }

        /// <summary>
        /// 刷新buffer。一定要调用这个方法，否则日志将丢失
        /// </summary>
        public static void FlushBuffers2(this ILog log)
        {
            // Walks from this logger up through its parents, flushing every buffering appender,
            // and stops after the first logger whose Additivity is false, since that logger's
            // events never reach its parents' appenders. Example: an additive logger A.B flushes
            // A.B, then A, then the root. A logger that is not a Logger ends the walk at once, and
            // an appender that throws while flushing is skipped silently.
            var logger = log.Logger as Logger;
            for (; logger != null; logger = logger.Additivity ? logger.Parent : null)
            {
                foreach (var appender in logger.Appenders)
                {
                    try
                    {
                        var bufferingAppenderSkeleton = appender as BufferingAppenderSkeleton;
                        if (bufferingAppenderSkeleton != null)
                        {
                            bufferingAppenderSkeleton.Flush();
                        }
                    }
                    catch { }
                }
            }
        }
    }
}

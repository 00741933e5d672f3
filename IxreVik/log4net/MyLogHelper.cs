using System;

namespace log4net
{
    /// <summary>
    /// Trace-level logging through the log's logger; a log without one (MyConsoleLog) falls back to
    /// its own Debug.
    /// </summary>
    public static class MyLogHelper
    {
        public static void Trace(ILog log, object message)
        {
            Log(log, typeof(MyLogHelper), log4net.Core.Level.Trace, message);
        }

        internal static void Log(ILog log, Type declaringType, log4net.Core.Level level, object message)
        {
            if (log.Logger != null)
            {
                log.Logger.Log(declaringType, level, message, null);
            }
            else
            {
                log.Debug(message);
            }
        }
    }
}

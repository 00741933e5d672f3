/*
 * Timer logger that writes its begin and end lines to the console, to Trace, or to both. The base
 * class does the timing, and this class only decides where each line goes.
 */
using System;
using System.Threading;
using System.Diagnostics;

namespace IxreVik.Common
{
    public class SimpleTimeSpanLogger : TimeSpanLoggerBase
    {
        public enum LoggerType
        {
            Console,
            Trace,
            All
        }
        private LoggerType _loggerType;

        public SimpleTimeSpanLogger(string name, LoggerType loggerType) : base(name)
        {
            this._loggerType = loggerType;
            // Timing starts at construction, so a using block around the code measures from here
            // until Dispose logs the end.
            Begin();
        }

        protected override void LogMessage(string message)
        {
            message = DateTime.Now.ToString("HH:mm:ss.fff") + " [" + System.Threading.Thread.CurrentThread.ManagedThreadId + "]: " + message;
            if (this._loggerType == LoggerType.Console)
            {
                Console.WriteLine(message);
            }
            else if (this._loggerType == LoggerType.Trace)
            {
                Trace.WriteLine(message);
            }
            else
            {
                Console.WriteLine(message);
                Trace.WriteLine(message);
            }
        }
    }

}

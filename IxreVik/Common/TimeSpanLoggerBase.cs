/*
 * Measures wall-clock time between Begin and End, with Dispose calling End, and hands both lines
 * to the subclass's LogMessage.
 */
using System;

namespace IxreVik.Common
{
    public abstract class TimeSpanLoggerBase : IDisposable
    {
        private string _name;

        protected abstract void LogMessage(string message);

        public TimeSpanLoggerBase(string name)
        {
            this._name=name;
        }

        public void Dispose()
        {
            End();
        }

        /// <summary>
        /// The constructor does not call Begin. A subclass that never calls it leaves the start at
        /// DateTime.MinValue.
        /// </summary>
        protected void Begin()
        {
            _dtBegin = DateTime.Now;
            LogMessage($"Begin [----{_name}----]");
        }

        protected void End()
        {
            TimeSpan ts = DateTime.Now - _dtBegin;
            LogMessage($"End   [----{_name}----]; TimeSpan={ts}");
        }

        private DateTime _dtBegin;
    }
}

using IxreVik.Common;
using log4net;
using log4net.Core;

namespace IxreVik.MyLog4net
{
    /// <summary>
    /// The log4net form of SimpleTimeSpanLogger: the Begin and End lines go to the given log at the
    /// given level (Debug unless one is passed).
    /// </summary>
    public class TimeSpanLogger : TimeSpanLoggerBase
    {
        private readonly ILog _log;
        private readonly Level _level;

        public TimeSpanLogger(ILog log, string name) : this(log, name, Level.Debug)
        {
        }

        public TimeSpanLogger(ILog log, string name, Level level) : base(name)
        {
            _log = log;
            _level = level;
            Begin();
        }

        protected override void LogMessage(string message)
        {
            MyLogHelper.Log(_log, typeof(TimeSpanLogger), _level, message);
        }
    }
}

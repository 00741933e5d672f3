/*
 * Hands out log4net loggers. On first use of the class, it creates the repository named by
 * GetMyRepositoryName if none with that name is registered. Loggers are requested by explicit
 * name, or by the calling method's class or namespace, which is found from the caller's stack
 * frame. The lookup by explicit name falls back to a console logger when log4net throws.
 */
namespace log4net
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using log4net.Repository;

    public static class MyLogManager
    {
        /// <summary>
        /// Runs before any member of this class is used, so the repository check happens before the
        /// first logger is requested.
        /// </summary>
        static MyLogManager()
        {
            ProtectMyRepo();
        }

        public static string GetMyRepositoryName()
        {
            return "";
        }

        public static ILoggerRepository GetMyRepository()
        {
            return LogManager.GetRepository(GetMyRepositoryName());
        }

        private static void ProtectMyRepo()
        {
            // Errors are only traced, because an exception escaping the static constructor would
            // make every later use of this class throw TypeInitializationException.
            try
            {
                string myRepositoryName = GetMyRepositoryName();
                if (LogManager.GetAllRepositories().Where(x => x.Name == myRepositoryName).FirstOrDefault() == null)
                {
                    LogManager.CreateRepository(myRepositoryName);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILog GetLogger(string loggerName)
        {
            try
            {
                // If log4net throws, the error goes to standard error and a MyConsoleLog with the
                // same name is returned instead.
                return LogManager.GetLogger("", loggerName);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                return new MyConsoleLog(loggerName);
            }
        }

        /// <summary>
        /// NoInlining keeps this method in its own stack frame, so frame 1 is the method that
        /// called it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILog GetCurrentClassLogger()
        {
            // The caller's declaring type names the logger; if the frame yields no method, a fixed
            // name is used instead.
            MethodBase callingMethod = new StackFrame(1, false).GetMethod();
            if (callingMethod != null)
            {
                return LogManager.GetLogger("", callingMethod.DeclaringType);
            }
            return LogManager.GetLogger("", "CurrentClassLogger");
        }

        private static void ValidCallingMethod(MethodBase callingMethod)
        {
            if (!callingMethod.IsStatic)
            {
                Debugger.Break();
                throw new Exception("只应当在静态函数中或者静态变量初始化时调用 MyLogManager 的方法. 否则Release版本在某些电脑中会出错, 而且性能比较差.");
            }
        }

        /// <summary>
        /// NoInlining keeps frame 1 pointing at the caller, as in GetCurrentClassLogger; here the
        /// logger is named by the caller's namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILog GetCurrentNamespaceLogger()
        {
            MethodBase callingMethod = new StackFrame(1, false).GetMethod();
            if (callingMethod != null)
            {
                return LogManager.GetLogger("", callingMethod.DeclaringType.Namespace);
            }
            return LogManager.GetLogger("", "CurrentNamespaceLogger");
        }
    }
}

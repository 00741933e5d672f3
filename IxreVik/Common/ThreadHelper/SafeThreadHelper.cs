/*
 * Runs delegates on new threads, pool threads or tasks inside try/catch wrappers, so exceptions
 * are logged or handed to a handler instead of escaping. ThreadStartState carries either a
 * parameterless delegate or a delegate plus its argument. SafeThread and QueueUserWorkItem pass it
 * to SafeWrapper, which runs it and hands any exception to the instance's Cather. The static Run
 * and TaskRun methods log begin and end through log4net and send exceptions to DefautCather,
 * whatever Cather an instance holds.
 */
using log4net;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace IxreVik.Common.ThreadHelper
{
    internal class ThreadStartState
    {
        public readonly ThreadStart Action;
        public readonly Action<object> ParameterAction;
        public readonly object State;

        /// <summary>
        /// Each constructor sets only its own delegate and leaves the other null.
        /// </summary>
        public ThreadStartState(ThreadStart action)
        {
            Action = action;
        }

        public ThreadStartState(Action<object> parameterAction,object state)
        {
            ParameterAction = parameterAction;
            State = state;
        }
    }


    public class SafeThread
    {
        public Thread InternalThread { get; private set; }

        /// <summary>
        /// Because this constructor is internal, code outside this assembly gets instances only
        /// from CreateSafeThread, whose thread already runs SafeWrapper.
        /// </summary>
        internal SafeThread(Thread internalThread)
        {
            InternalThread = internalThread;
        }

        public void StartThread(ThreadStart start)
        {
            // A thread can be started only once, so each SafeThread runs a single delegate.
            InternalThread.Start(new ThreadStartState(start));
        }

        public void StartThread(Action<Object> start, Object state)
        {
            InternalThread.Start(new ThreadStartState(start, state));
        }

    }

    public class SafeThreadHelper
    {
        

        /// <summary>
        /// 错误处理方法
        /// </summary>
        public Action<Exception> Cather { get; set; }

        public SafeThreadHelper()
        {
            // Without an explicit handler, exceptions are logged at error level through log4net.
            Cather = DefautCather;
        }

        public SafeThreadHelper(Action<Exception> cather)
        {
            Cather = cather;
        }

        public SafeThread CreateSafeThread()
        {
            return new SafeThread(new Thread(SafeWrapper));
        }

        public static Task Run(Action action)
        {
            // The exception is caught inside the task, so the returned Task completes successfully
            // even when action throws, and awaiting it does not surface the error.
            return Task.Run(() => 
            {
                try
                {
                    log.Info("Begin a new task");

                    action();
                
                    log.Info("End a new task");
                }
                catch (Exception ex)
                {
                    DefautCather(ex);
                    log.Info("catch Exception in a new task");
                }
            });
        }

        public static Task Run(WaitCallback waitCallback,object state)
        {
            return Task.Run(() =>
            {
                try
                {
                    log.Info("Begin a new task");

                    waitCallback(state);

                    log.Info("End a new task");
                }
                catch (Exception ex)
                {
                    DefautCather(ex);
                    log.Info("catch Exception in a new task");
                }
            });
        }

        public static Task Run(WaitCallback waitCallback)
        {
            return Task.Run(() =>
            {
                try
                {
                    log.Info("Begin a new task");

                    // The callback receives null as its state.
                    waitCallback(null);

                    log.Info("End a new task");
                }
                catch (Exception ex)
                {
                    DefautCather(ex);
                    log.Info("catch Exception in a new task");
                }
            });
        }

        public static Task TaskRun(Action action)
        {
            return Task.Run(() =>
            {
                try
                {
                    log.Info("Begin a new task");

                    action();

                    log.Info("End a new task");
                }
                catch (Exception ex)
                {
                    DefautCather(ex);
                    log.Info("catch Exception in a new task");
                }
            });
        }

        [Obsolete("建议改用 SafeThreadHelper.Run ")]
        public bool QueueUserWorkItem(ThreadStart action)
        {
            return ThreadPool.QueueUserWorkItem(SafeWrapper, new ThreadStartState(action));
        }

        [Obsolete("建议改用 SafeThreadHelper.Run ")]
        public bool QueueUserWorkItem(Action<Object> parameterAction, Object state)
        {
            return ThreadPool.QueueUserWorkItem(SafeWrapper, new ThreadStartState(parameterAction, state));
        }

        void SafeWrapper(object ob)
        {
            try
            {
                ThreadStartState state = ob as ThreadStartState;
                // Action is checked first, so a state holding both delegates runs only Action. An
                // argument that is not a ThreadStartState makes state null, and the resulting
                // exception also reaches Cather.
                if (state.Action != null)
                {
                    state.Action();
                }
                else if (state.ParameterAction != null)
                {
                    state.ParameterAction(state.State);
                }
                else
                {
                    throw new Exception("Error ThreadStartState");
                }
            }
            catch (Exception ex)
            {
                Cather(ex);
            }
        }

        static void DefautCather(Exception ex)
        {
            log.Error(ex.Message,ex);
        }

        /// <summary>
        /// Static logger shared by every instance and by the static Run methods.
        /// </summary>
        private static ILog log = MyLogManager.GetLogger("IxreVik.Common.SafeThreadHelper");
    }
}

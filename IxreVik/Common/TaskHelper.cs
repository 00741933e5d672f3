/*
 * Runs a function or task with a timeout and blocks the caller until the work finishes or the
 * delay elapses, then invokes exactly one of the two callbacks.
 */
using System;
using System.Threading.Tasks;

namespace IxreVik.Common
{
    public class TaskHelper
    {
        public static void DoTaskWithTimeout<TResult>(Func<TResult> myFunc, int timeoutMilliseconds, Action<TResult> endCallback, Action timeoutCallBack)
        {
            Task<TResult> task = new Task<TResult>(
                () =>
                {
                    return myFunc();
                }
            );

            DoTaskWithTimeout(task, timeoutMilliseconds, endCallback, timeoutCallBack);
        }

        public static void DoTaskWithTimeout<TResult>(Task<TResult> myTask, int timeoutMilliseconds,Action<TResult> endCallback,Action timeoutCallBack)
        {
            // Only an unstarted task is started, so an already running task can be passed in;
            // calling Start on it would throw.
            if (myTask.Status == TaskStatus.Created)
            {
                myTask.Start();
            }

            Task taskDelay = Task.Delay(timeoutMilliseconds);
            
            // Result blocks the calling thread. On timeout the task is not cancelled and keeps
            // running. A faulted task also wins the race, and its Result then throws
            // AggregateException.
            if (Task.WhenAny(myTask, taskDelay).Result == myTask)
            {
                endCallback(myTask.Result);
            }
            else
            {
                timeoutCallBack();
            }
        }
    }
}

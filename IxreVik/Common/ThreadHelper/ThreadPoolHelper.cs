/*
 * Raises the thread pool's minimum and maximum worker and I/O thread counts to at least the
 * requested values, without lowering any of them, then traces the counts the pool reports.
 */
using System;
using System.Threading;

namespace IxreVik.Common.ThreadHelper
{
    [Serializable]
    public class ThreadPoolHelper
    {
        public static void SetThreadPoolThreadsCount(int myMinWorkerThreads,int myMinIoThreads)
        {
            try
            {
                int maxWorkerThreads, maxIoThreads;
                ThreadPool.GetMaxThreads(out maxWorkerThreads, out maxIoThreads);
                int minWorkerThreads, minIoThreads;
                ThreadPool.GetMinThreads(out minWorkerThreads, out minIoThreads);

                if (maxWorkerThreads < myMinWorkerThreads)
                {
                    maxWorkerThreads = myMinWorkerThreads;
                }

                if(minWorkerThreads<myMinWorkerThreads)
                {
                    minWorkerThreads = myMinWorkerThreads;
                }

                if(maxIoThreads<myMinIoThreads)
                {
                    maxIoThreads = myMinIoThreads;
                }

                if(minIoThreads < myMinIoThreads)
                {
                    minIoThreads = myMinIoThreads;
                }

                // Maximums are set before minimums because the pool rejects a minimum above the
                // current maximum. For example, with min 4, max 20 and a request of 50, max
                // becomes 50 first, so min can then become 50. The false returned on rejection is
                // ignored, so the traced read-back values are the only confirmation.
                ThreadPool.SetMaxThreads(maxWorkerThreads, maxIoThreads);
                ThreadPool.SetMinThreads(minWorkerThreads, minIoThreads);
                ThreadPool.GetMaxThreads(out maxWorkerThreads, out maxIoThreads);
                ThreadPool.GetMinThreads(out minWorkerThreads, out minIoThreads);

                System.Diagnostics.Trace.WriteLine($"maxWorkerThreads={maxWorkerThreads} maxIoThreads={maxIoThreads}");
                System.Diagnostics.Trace.WriteLine($"minWorkerThreads={minWorkerThreads} minIoThreads={minIoThreads}");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }
    }
}

/*
 * Sliding-window call limiter that keeps the timestamps of permitted calls in a queue. Each check
 * first drops timestamps older than the window, then compares the remaining count with a limit.
 * Locking on the queue serializes concurrent checks.
 */
namespace IxreVik.Common
{
    using System;
    using System.Collections.Generic;

    public class CallCounter
    {
        private TimeSpan timeSpan;
        private long maxCountForSaveMem;
        private Queue<DateTime> callRecords = new Queue<DateTime>();

        public CallCounter(TimeSpan timeSpan, long maxCountForSaveMem)
        {
            this.timeSpan = timeSpan;
            this.maxCountForSaveMem = maxCountForSaveMem;
        }

        /// <summary>
        /// count is the number of calls already recorded in the window. needDo is true, and this
        /// call is recorded, when count &lt;= maxCount; with maxCount 2, counts 0, 1 and 2 pass, so
        /// three calls fit in each window.
        /// </summary>
        public void GetCallCount(long maxCount, out int count, out bool needDo)
        {
            // The limit must stay below the stored-record cap given to the constructor; otherwise
            // this throws before any counting.
            if (maxCount >= maxCountForSaveMem)
            {
                throw new ArgumentException("maxCount >= maxCountForSaveMem is not allowed.");
            }
            lock (callRecords)
            {
                DateTime now = DateTime.Now;
                while (callRecords.Count > 0 && (callRecords.Count > maxCountForSaveMem || now - callRecords.Peek() > timeSpan))
                {
                    callRecords.Dequeue();
                }
                count = callRecords.Count;
                needDo = count <= maxCount;
                if (needDo)
                {
                    callRecords.Enqueue(now);
                }
            }
        }
    }
}

/*
 * Single-consumer queue: any thread may call Enqueue, and one background thread started by Start
 * dequeues messages in order and passes each to the callback. A ManualResetEvent signals that
 * messages are waiting. It is reset only while the queue lock is held and the queue is empty, so a
 * Set from Enqueue cannot be lost between the check and the reset. Exceptions from the callback
 * are swallowed, and the loop moves on to the next message.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace IxreVik.Common.ThreadHelper
{
    public class MessageQueue<T>
    {
        /// <summary>
        /// 队列
        /// </summary>
        Queue<T> _queue = new Queue<T>();

        /// <summary>
        /// 处理函数
        /// </summary>
        Action<T> _processCallBack;

        /// <summary>
        /// 处理线程
        /// </summary>
        Thread _thProcess;

        /// <summary>
        /// 发包信号量
        /// </summary>
        ManualResetEvent _hasMessageSignal = new ManualResetEvent(false);

        /// <summary>
        /// 消息队列的名称
        /// </summary>
        string _name;

        public MessageQueue(string name, Action<T> processCallBack)
        {
            _name = name;
            _processCallBack = processCallBack;
            _thProcess = new Thread(Process);
            // As a background thread, it does not keep the process alive on exit.
            _thProcess.IsBackground = true;
        }

        public void Start()
        {
            _thProcess.Start();
        }

        void Process()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        T message;
                        lock (_queue)
                        {
                            if (_queue.Count == 0)
                            {
                                _hasMessageSignal.Reset();
                            }
                        }

                        // The event stays set across iterations while messages remain, so queued
                        // items are drained without further waiting.
                        _hasMessageSignal.WaitOne();

                        lock (_queue)
                        {
                            message = _queue.Dequeue();
                        }

                        // The callback runs outside the lock, so Enqueue is not blocked by slow
                        // processing.
                        this._processCallBack(message);
                        Thread.Sleep(0);
                    }
                    catch (ThreadAbortException)
                    {
                        Thread.ResetAbort();
                        break;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Messages enqueued before Start are kept and processed once the thread starts.
        /// </summary>
        public void Enqueue(T message)
        {
            lock (this._queue)
            {
                this._queue.Enqueue(message);
                this._hasMessageSignal.Set();
            }
        }

        #region "IDisposable Support"

        private bool _disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path touches the thread and the event. The finalizer's call merely
        /// marks the instance disposed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (_thProcess != null)
                    {
                        try
                        {
                            _thProcess.Abort();
                        }
                        catch (ThreadAbortException)
                        {
                            Thread.ResetAbort();
                        }
                        catch (Exception)
                        {
                        }
                    }

                    if (_hasMessageSignal != null)
                    {
                        this._hasMessageSignal.Set();
                    }
                }
            }

            this._disposed = true;
        }

        ~MessageQueue()
        {
            Dispose(false);
        }

        #endregion
    }
}

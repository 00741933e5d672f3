// Stand-in for Windows.UI.Core's CoreDispatcher as Uno runs it on Android's main looper.
// There is one UI thread for the whole process: a background thread started on first use that
// takes work items from a queue (High before Normal before Low, first in first out within a
// priority) and runs idle work (RunIdleAsync) only when that queue is empty. Every
// DependencyObject.Dispatcher and CoreDispatcher.Main is this one instance. Hosts and tests wait
// for the queues to drain with WhenIdleAsync / WaitForIdle.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.UI.Core
{
    public enum CoreDispatcherPriority { Idle = -2, Low = -1, Normal = 0, High = 1 }

    public delegate void DispatchedHandler();

    public delegate void IdleDispatchedHandler(IdleDispatchedHandlerArgs e);

    public sealed class IdleDispatchedHandlerArgs
    {
        internal IdleDispatchedHandlerArgs(CoreDispatcher dispatcher) { }
    }

    public sealed class CoreDispatcher
    {
        private sealed class WorkItem
        {
            public Action Run;
            public TaskCompletionSource<object> Done;
        }

        private static readonly Lazy<CoreDispatcher> _main = new Lazy<CoreDispatcher>(() => new CoreDispatcher());

        /// <summary>The process's UI dispatcher (stand-in front end; Uno reaches it through CoreWindow).</summary>
        public static CoreDispatcher Main => _main.Value;

        private readonly object _gate = new object();
        private readonly Queue<WorkItem> _high = new Queue<WorkItem>();
        private readonly Queue<WorkItem> _normal = new Queue<WorkItem>();
        private readonly Queue<WorkItem> _low = new Queue<WorkItem>();
        private readonly Queue<WorkItem> _idle = new Queue<WorkItem>();
        private readonly List<TaskCompletionSource<object>> _idleWaiters = new List<TaskCompletionSource<object>>();
        private Thread _thread;
        private bool _running;

        private CoreDispatcher() { }

        /// <summary>True on the UI thread.</summary>
        public bool HasThreadAccess => _thread != null && Thread.CurrentThread == _thread;

        /// <summary>Queues the handler on the UI thread; the action completes when it has run.
        /// An exception thrown by the handler faults the action and is written to Console.Error.</summary>
        public IAsyncAction RunAsync(CoreDispatcherPriority priority, DispatchedHandler agileCallback)
        {
            if (agileCallback == null) throw new ArgumentNullException(nameof(agileCallback));
            var item = new WorkItem { Run = () => agileCallback(), Done = NewCompletion() };
            Enqueue(priority == CoreDispatcherPriority.Idle ? _idle : priority == CoreDispatcherPriority.High ? _high : priority == CoreDispatcherPriority.Low ? _low : _normal, item);
            return new TaskAsyncAction(item.Done.Task);
        }

        /// <summary>Queues the handler to run once no ordinary work is waiting.</summary>
        public IAsyncAction RunIdleAsync(IdleDispatchedHandler agileCallback)
        {
            if (agileCallback == null) throw new ArgumentNullException(nameof(agileCallback));
            var item = new WorkItem { Run = () => agileCallback(new IdleDispatchedHandlerArgs(this)), Done = NewCompletion() };
            Enqueue(_idle, item);
            return new TaskAsyncAction(item.Done.Task);
        }

        /// <summary>Runs the function on the UI thread and waits for it (inline when already there);
        /// its exception is rethrown to the caller.</summary>
        public T Invoke<T>(Func<T> function)
        {
            if (HasThreadAccess) return function();
            T result = default(T);
            RunAsync(CoreDispatcherPriority.Normal, () => result = function()).AsTask().GetAwaiter().GetResult();
            return result;
        }

        public void Invoke(Action action) => Invoke<object>(() => { action(); return null; });

        /// <summary>Completes once the work queue and the idle queue are both empty and nothing runs.
        /// (Stand-in front end for hosts and tests.)</summary>
        public Task WhenIdleAsync()
        {
            lock (_gate)
            {
                if (!_running && _high.Count + _normal.Count + _low.Count + _idle.Count == 0) return Task.FromResult<object>(null);
                var tcs = NewCompletion();
                _idleWaiters.Add(tcs);
                return tcs.Task;
            }
        }

        /// <summary>Waits until the queues are drained; false on timeout. Called on the UI thread it
        /// runs the queued work inline instead.</summary>
        public bool WaitForIdle(TimeSpan timeout)
        {
            if (HasThreadAccess)
            {
                var deadline = DateTime.UtcNow + timeout;
                while (TryTakeNext(out var item))
                {
                    Execute(item);
                    if (DateTime.UtcNow > deadline) return false;
                }
                return true;
            }
            return WhenIdleAsync().Wait(timeout);
        }

        private static TaskCompletionSource<object> NewCompletion()
            => new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);

        private void Enqueue(Queue<WorkItem> queue, WorkItem item)
        {
            EnsureThread();
            lock (_gate)
            {
                queue.Enqueue(item);
                Monitor.PulseAll(_gate);
            }
        }

        private void EnsureThread()
        {
            if (_thread != null) return;
            lock (_gate)
            {
                if (_thread != null) return;
                var thread = new Thread(Loop) { IsBackground = true, Name = "UI thread (CoreDispatcher stand-in)" };
                _thread = thread;
                thread.Start();
            }
        }

        private bool TryTakeNext(out WorkItem item)
        {
            lock (_gate)
            {
                item = _high.Count > 0 ? _high.Dequeue()
                    : _normal.Count > 0 ? _normal.Dequeue()
                    : _low.Count > 0 ? _low.Dequeue()
                    : _idle.Count > 0 ? _idle.Dequeue()
                    : null;
                return item != null;
            }
        }

        /// <summary>Posts continuations of awaits made on the UI thread back to it, as the platform does.</summary>
        private sealed class UiSynchronizationContext : SynchronizationContext
        {
            private readonly CoreDispatcher _dispatcher;

            public UiSynchronizationContext(CoreDispatcher dispatcher) { _dispatcher = dispatcher; }

            public override void Post(SendOrPostCallback d, object state) => _dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => d(state));

            public override void Send(SendOrPostCallback d, object state) => _dispatcher.Invoke(() => d(state));

            public override SynchronizationContext CreateCopy() => this;
        }

        private void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext(this));
            while (true)
            {
                WorkItem item;
                lock (_gate)
                {
                    while (_high.Count + _normal.Count + _low.Count + _idle.Count == 0)
                    {
                        _running = false;
                        foreach (var waiter in _idleWaiters) waiter.TrySetResult(null);
                        _idleWaiters.Clear();
                        Monitor.Wait(_gate);
                    }
                    _running = true;
                }
                if (TryTakeNext(out item)) Execute(item);
            }
        }

        private static void Execute(WorkItem item)
        {
            try
            {
                item.Run();
                item.Done.TrySetResult(null);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("CoreDispatcher: work item failed: " + ex);
                item.Done.TrySetException(ex);
            }
        }
    }
}

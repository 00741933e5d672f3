// Stand-in for the WinRT Windows.Foundation types the app uses through Uno (TypedEventHandler,
// Size/Point, IAsyncAction/IAsyncOperation) and for the System.WindowsRuntimeSystemExtensions
// bridge (AsTask, GetAwaiter) that lets app code await them. The async objects wrap a Task.
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);

    public delegate void AsyncActionCompletedHandler(IAsyncAction asyncInfo, AsyncStatus asyncStatus);

    public delegate void AsyncOperationCompletedHandler<TResult>(IAsyncOperation<TResult> asyncInfo, AsyncStatus asyncStatus);

    public enum AsyncStatus { Started = 0, Completed = 1, Canceled = 2, Error = 3 }

    /// <summary>
    /// Only ErrorCode is declared here; the WinRT IAsyncInfo also has Id, Status, Cancel and Close.
    /// </summary>
    public interface IAsyncInfo
    {
        Exception ErrorCode { get; }
    }

    public interface IAsyncAction : IAsyncInfo
    {
        AsyncActionCompletedHandler Completed { get; set; }
    }

    public interface IAsyncOperation<TResult> : IAsyncInfo
    {
        AsyncOperationCompletedHandler<TResult> Completed { get; set; }
        TResult GetResults();
    }

    /// <summary>Common part of the Task-backed async objects.</summary>
    internal abstract class TaskAsyncInfo
    {
        internal abstract Task Task { get; }

        public AsyncStatus Status
        {
            get
            {
                var task = Task;
                if (task.IsCanceled) return AsyncStatus.Canceled;
                if (task.IsFaulted) return AsyncStatus.Error;
                return task.IsCompleted ? AsyncStatus.Completed : AsyncStatus.Started;
            }
        }

        public Exception ErrorCode => Task.Exception?.GetBaseException();
    }

    internal sealed class TaskAsyncAction : TaskAsyncInfo, IAsyncAction
    {
        private readonly Task _task;
        private AsyncActionCompletedHandler _completed;

        public TaskAsyncAction(Task task) { _task = task; }

        internal override Task Task => _task;

        public AsyncActionCompletedHandler Completed
        {
            get => _completed;
            // Each set adds another continuation, and earlier handlers still run. WinRT allows
            // Completed to be set only once and throws on a second set. The operation class below
            // does the same.
            set
            {
                _completed = value;
                if (value != null)
                {
                    _task.ContinueWith(t => value(this, Status), TaskContinuationOptions.ExecuteSynchronously);
                }
            }
        }
    }

    internal sealed class TaskAsyncOperation<TResult> : TaskAsyncInfo, IAsyncOperation<TResult>
    {
        private readonly Task<TResult> _task;
        private AsyncOperationCompletedHandler<TResult> _completed;

        public TaskAsyncOperation(Task<TResult> task) { _task = task; }

        internal override Task Task => _task;

        internal Task<TResult> TypedTask => _task;

        public AsyncOperationCompletedHandler<TResult> Completed
        {
            get => _completed;
            set
            {
                _completed = value;
                if (value != null)
                {
                    _task.ContinueWith(t => value(this, Status), TaskContinuationOptions.ExecuteSynchronously);
                }
            }
        }

        /// <summary>
        /// This blocks until the task ends, unlike WinRT, where GetResults called before completion
        /// throws.
        /// </summary>
        public TResult GetResults() => _task.GetAwaiter().GetResult();
    }

    public struct Size
    {
        public double Width { get; set; }
        public double Height { get; set; }
        public override string ToString() => Width + "," + Height;
    }

    public struct Point
    {
        public Point(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
        public override string ToString() => X + "," + Y;
    }
}

namespace System
{
    using global::Windows.Foundation;

    /// <summary>Task bridge for the WinRT async objects: AsTask, await support, and the reverse.</summary>
    public static class WindowsRuntimeSystemExtensions
    {
        public static Task AsTask(this IAsyncAction source)
        {
            if (source is TaskAsyncAction own) return own.Task;
            var tcs = new TaskCompletionSource<object>();
            source.Completed = (info, status) =>
            {
                if (status == AsyncStatus.Completed) tcs.TrySetResult(null);
                else if (status == AsyncStatus.Canceled) tcs.TrySetCanceled();
                else tcs.TrySetException(info.ErrorCode ?? new InvalidOperationException());
            };
            return tcs.Task;
        }

        public static Task<TResult> AsTask<TResult>(this IAsyncOperation<TResult> source)
        {
            if (source is TaskAsyncOperation<TResult> own) return own.TypedTask;
            var tcs = new TaskCompletionSource<TResult>();
            source.Completed = (info, status) =>
            {
                if (status == AsyncStatus.Completed) tcs.TrySetResult(info.GetResults());
                else if (status == AsyncStatus.Canceled) tcs.TrySetCanceled();
                else tcs.TrySetException(info.ErrorCode ?? new InvalidOperationException());
            };
            return tcs.Task;
        }

        public static TaskAwaiter GetAwaiter(this IAsyncAction source) => source.AsTask().GetAwaiter();

        public static TaskAwaiter<TResult> GetAwaiter<TResult>(this IAsyncOperation<TResult> source) => source.AsTask().GetAwaiter();

        public static IAsyncAction AsAsyncAction(this Task source) => new TaskAsyncAction(source);

        public static IAsyncOperation<TResult> AsAsyncOperation<TResult>(this Task<TResult> source) => new TaskAsyncOperation<TResult>(source);
    }
}

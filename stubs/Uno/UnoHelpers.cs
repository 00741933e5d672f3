// Stand-in for smaller Uno / WinRT namespaces the app imports: Uno (NotImplementedAttribute),
// Uno.Disposables, Uno.UI.Xaml.Controls, Windows.Graphics, Windows.UI.Input,
// Windows.ApplicationModel.DataTransfer (an in-process clipboard) and
// Windows.UI.Xaml.Media.Animation (storyboards jump straight to their end values, as there is no
// rendering clock).
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Core;
using Windows.UI.Xaml;

namespace Uno
{
    /// <summary>Marks a member Uno does not implement on a platform.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class NotImplementedAttribute : Attribute
    {
        public NotImplementedAttribute() { }

        public NotImplementedAttribute(params string[] platforms) { Platforms = platforms; }

        public string[] Platforms { get; }
    }
}

namespace Uno.Disposables
{
    public static class Disposable
    {
        private sealed class ActionDisposable : IDisposable
        {
            private Action _action;

            public ActionDisposable(Action action) { _action = action; }

            public void Dispose() => System.Threading.Interlocked.Exchange(ref _action, null)?.Invoke();
        }

        public static IDisposable Empty { get; } = new ActionDisposable(null);

        public static IDisposable Create(Action dispose) => new ActionDisposable(dispose);
    }

    public sealed class CompositeDisposable : IDisposable
    {
        private readonly List<IDisposable> _items = new List<IDisposable>();
        private bool _disposed;

        public CompositeDisposable() { }

        public CompositeDisposable(params IDisposable[] disposables) { _items.AddRange(disposables); }

        public void Add(IDisposable item)
        {
            if (_disposed) item?.Dispose();
            else _items.Add(item);
        }

        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            foreach (var item in _items) item?.Dispose();
            _items.Clear();
        }
    }

    public sealed class SerialDisposable : IDisposable
    {
        private IDisposable _current;

        public IDisposable Disposable
        {
            get => _current;
            set
            {
                var old = _current;
                _current = value;
                old?.Dispose();
            }
        }

        public void Dispose() => Disposable = null;
    }
}

namespace Uno.UI.Xaml.Controls
{
    /// <summary>Uno's focus rectangle control (nothing to draw here).</summary>
    public class SystemFocusVisual : Windows.UI.Xaml.Controls.Control { }
}

namespace Windows.Graphics
{
    public struct SizeInt32
    {
        public int Width;
        public int Height;
    }

    public struct PointInt32
    {
        public int X;
        public int Y;
    }

    public struct RectInt32
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;
    }
}

namespace Windows.UI.Input
{
    public sealed class PointerPoint
    {
        public PointerPoint(uint pointerId, Windows.Foundation.Point position)
        {
            PointerId = pointerId;
            Position = position;
        }

        public uint PointerId { get; }
        public Windows.Foundation.Point Position { get; }
        public ulong Timestamp { get; set; }
    }
}

namespace Windows.ApplicationModel.DataTransfer
{
    public static class StandardDataFormats
    {
        public static string Text => "Text";
    }

    public sealed class DataPackage
    {
        internal readonly Dictionary<string, object> Data = new Dictionary<string, object>();

        public void SetText(string value) => Data[StandardDataFormats.Text] = value;

        public DataPackageView GetView() => new DataPackageView(new Dictionary<string, object>(Data));
    }

    public sealed class DataPackageView
    {
        private readonly Dictionary<string, object> _data;

        internal DataPackageView(Dictionary<string, object> data) { _data = data; }

        public bool Contains(string formatId) => _data.ContainsKey(formatId);

        public Windows.Foundation.IAsyncOperation<string> GetTextAsync()
            => System.Threading.Tasks.Task.FromResult(_data.TryGetValue(StandardDataFormats.Text, out var v) ? v as string : null).AsAsyncOperation();
    }

    /// <summary>A clipboard held in this process.</summary>
    public static class Clipboard
    {
        private static DataPackageView _content = new DataPackage().GetView();

        public static void SetContent(DataPackage content)
        {
            _content = content?.GetView() ?? new DataPackage().GetView();
            ContentChanged?.Invoke(null, null);
        }

        public static DataPackageView GetContent() => _content;

        public static void Clear() => SetContent(null);

        public static void Flush() { }

        public static event EventHandler<object> ContentChanged;
    }
}

namespace Windows.UI.Xaml
{
    public struct Duration
    {
        public Duration(TimeSpan timeSpan) { TimeSpan = timeSpan; HasTimeSpan = true; }

        public TimeSpan TimeSpan { get; }
        public bool HasTimeSpan { get; }

        public static Duration Automatic => default(Duration);

        public static implicit operator Duration(TimeSpan timeSpan) => new Duration(timeSpan);
    }
}

namespace Windows.UI.Xaml.Media.Animation
{
    public class Timeline : DependencyObject
    {
        public Duration Duration { get; set; }
        public TimeSpan? BeginTime { get; set; }
        public bool AutoReverse { get; set; }

        public event EventHandler<object> Completed;

        internal void RaiseCompleted() => Completed?.Invoke(this, null);

        internal DependencyObject Target;
        internal string TargetProperty;

        internal virtual void JumpToEnd() { }
    }

    public sealed class DoubleAnimation : Timeline
    {
        public double? From { get; set; }
        public double? To { get; set; }
        public double? By { get; set; }
        public bool EnableDependentAnimation { get; set; }

        internal override void JumpToEnd()
        {
            if (Target == null || string.IsNullOrEmpty(TargetProperty)) return;
            var dp = Storyboard.ResolveProperty(Target, TargetProperty);
            if (dp == null) return;
            var start = From ?? (double)Target.GetValue(dp);
            var end = To ?? start + (By ?? 0);
            Target.SetValue(dp, AutoReverse ? start : end);
        }
    }

    public sealed class TimelineCollection : List<Timeline> { }

    /// <summary>Runs its animations with no clock: Begin sets each end value, then Completed is
    /// raised on the UI thread.</summary>
    public sealed class Storyboard : Timeline
    {
        public TimelineCollection Children { get; } = new TimelineCollection();

        public static void SetTarget(Timeline timeline, DependencyObject target) => timeline.Target = target;

        public static void SetTargetProperty(Timeline timeline, string path) => timeline.TargetProperty = path;

        public static string GetTargetProperty(Timeline element) => element.TargetProperty;

        public void Begin()
        {
            foreach (var child in Children.ToList()) child.JumpToEnd();
            CoreDispatcher.Main.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                foreach (var child in Children.ToList()) child.RaiseCompleted();
                RaiseCompleted();
            });
        }

        public void Stop() { }

        public void Pause() { }

        public void Resume() { }

        public void SkipToFill() { }

        internal static DependencyProperty ResolveProperty(DependencyObject target, string path)
        {
            path = path.Trim().Trim('(', ')');
            var dot = path.LastIndexOf('.');
            if (dot < 0) return StandIn.FindProperty(target.GetType(), path);
            var ownerName = path.Substring(0, dot);
            var name = path.Substring(dot + 1);
            var owner = typeof(Storyboard).Assembly.GetTypes().FirstOrDefault(t => t.Name == ownerName);
            return owner == null ? null : StandIn.FindProperty(owner, name);
        }
    }
}

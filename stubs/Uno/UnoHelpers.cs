// Stand-in for smaller Uno / WinRT namespaces the app imports: Uno.UI.Xaml.Controls
// (SystemFocusVisual) and Windows.ApplicationModel.DataTransfer (an in-process clipboard).
// Uno.Disposables, Windows.Graphics, Windows.UI.Input and Windows.UI.Xaml.Media.Animation keep one
// empty type each, only so that the app's using directives for them compile.
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;

namespace Uno.Disposables
{
    public static class Disposable
    {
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
    }
}

namespace Windows.UI.Input
{
    public sealed class PointerPoint
    {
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

        public static event EventHandler<object> ContentChanged;
    }
}

namespace Windows.UI.Xaml.Media.Animation
{
    public class Timeline : DependencyObject
    {
    }
}

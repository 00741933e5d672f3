// Stand-in for Uno's Windows.UI.Xaml.Input: XamlUICommand (an ICommand whose CanExecute and
// Execute raise CanExecuteRequested / ExecuteRequested) and the tap event types.
using System;
using Windows.Foundation;

namespace Windows.UI.Xaml.Input
{
    public sealed class CanExecuteRequestedEventArgs
    {
        internal CanExecuteRequestedEventArgs(object parameter) { Parameter = parameter; }

        public object Parameter { get; }

        /// <summary>True unless a handler says otherwise.</summary>
        public bool CanExecute { get; set; } = true;
    }

    public sealed class ExecuteRequestedEventArgs
    {
        internal ExecuteRequestedEventArgs(object parameter) { Parameter = parameter; }

        public object Parameter { get; }
    }

    public class XamlUICommand : DependencyObject, System.Windows.Input.ICommand
    {
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(
            nameof(Label), typeof(string), typeof(XamlUICommand), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(
            nameof(Description), typeof(string), typeof(XamlUICommand), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
            nameof(Command), typeof(System.Windows.Input.ICommand), typeof(XamlUICommand), new PropertyMetadata(null));

        public string Label { get => (string)GetValue(LabelProperty); set => SetValue(LabelProperty, value); }
        public string Description { get => (string)GetValue(DescriptionProperty); set => SetValue(DescriptionProperty, value); }

        /// <summary>An inner command consulted and run as well, as in UWP.</summary>
        public System.Windows.Input.ICommand Command { get => (System.Windows.Input.ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }

        public event TypedEventHandler<XamlUICommand, CanExecuteRequestedEventArgs> CanExecuteRequested;
        public event TypedEventHandler<XamlUICommand, ExecuteRequestedEventArgs> ExecuteRequested;
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            var args = new CanExecuteRequestedEventArgs(parameter);
            CanExecuteRequested?.Invoke(this, args);
            return args.CanExecute && (Command?.CanExecute(parameter) ?? true);
        }

        public void Execute(object parameter)
        {
            ExecuteRequested?.Invoke(this, new ExecuteRequestedEventArgs(parameter));
            Command?.Execute(parameter);
        }

        public void NotifyCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    public class TappedRoutedEventArgs : RoutedEventArgs
    {
        public Point Position { get; set; }
        /// <summary>
        /// relativeTo is ignored and Position comes back unchanged. UWP gives the point relative to
        /// that element, or to the app window for null.
        /// </summary>
        public Point GetPosition(UIElement relativeTo) => Position;
    }

    public delegate void TappedEventHandler(object sender, TappedRoutedEventArgs e);
}

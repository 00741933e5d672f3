// Stand-in for Uno's Windows.UI.Xaml.Documents text content: TextElement, Inline, Run, Span,
// Bold/Italic/Underline, LineBreak, Hyperlink (typed Click) and InlineCollection. A TextBlock's
// Text follows the text of its inlines.
using System;
using System.Collections.Generic;
using System.Text;
using Windows.Foundation;
using Windows.UI.Text;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Windows.UI.Xaml.Documents
{
    public abstract class TextElement : DependencyObject
    {
        public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register(
            nameof(Foreground), typeof(Brush), typeof(TextElement), new PropertyMetadata(null));
        public static readonly DependencyProperty FontSizeProperty = DependencyProperty.Register(
            nameof(FontSize), typeof(double), typeof(TextElement), new PropertyMetadata(14d));
        public static readonly DependencyProperty FontWeightProperty = DependencyProperty.Register(
            nameof(FontWeight), typeof(FontWeight), typeof(TextElement), new PropertyMetadata(FontWeights.Normal));
        public static readonly DependencyProperty FontFamilyProperty = DependencyProperty.Register(
            nameof(FontFamily), typeof(FontFamily), typeof(TextElement), new PropertyMetadata(null));

        public string Name { get; set; }
        public Brush Foreground { get => (Brush)GetValue(ForegroundProperty); set => SetValue(ForegroundProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public FontWeight FontWeight { get => (FontWeight)GetValue(FontWeightProperty); set => SetValue(FontWeightProperty, value); }
        public FontFamily FontFamily { get => (FontFamily)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }

        public object FindName(string name)
        {
            for (DependencyObject node = this; node != null; node = node.LogicalParent)
            {
                if (node is FrameworkElement fe) return fe.FindName(name);
                var found = NameScope.GetNameScope(node)?.FindName(name) ?? NameScope.FindScopeOfMember(node)?.FindName(name);
                if (found != null) return found;
            }
            return null;
        }

        internal abstract void AppendText(StringBuilder text);

        /// <summary>Tells the TextBlock holding this element that its text changed.</summary>
        internal void NotifyTextChanged()
        {
            for (var node = LogicalParent; node != null; node = node.LogicalParent)
            {
                if (node is TextBlock block)
                {
                    block.SyncTextFromInlines();
                    return;
                }
            }
        }
    }

    public abstract class Inline : TextElement { }

    public sealed class Run : Inline
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text), typeof(string), typeof(Run), new PropertyMetadata(string.Empty, (d, e) => ((Run)d).NotifyTextChanged()));

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

        internal override void AppendText(StringBuilder text) => text.Append(Text);
    }

    public sealed class LineBreak : Inline
    {
        internal override void AppendText(StringBuilder text) => text.Append('\n');
    }

    public class Span : Inline
    {
        public Span() { Inlines = new InlineCollection(this); }

        public InlineCollection Inlines { get; }

        internal override void AppendText(StringBuilder text)
        {
            foreach (var inline in Inlines) inline.AppendText(text);
        }

        internal override void CollectChildren(List<DependencyObject> children, bool includeDeferred)
        {
            base.CollectChildren(children, includeDeferred);
            Inlines.CollectInto(children);
        }
    }

    public sealed class Bold : Span { }

    public sealed class Italic : Span { }

    public sealed class Underline : Span { }

    public sealed class HyperlinkClickEventArgs : RoutedEventArgs
    {
        internal HyperlinkClickEventArgs(object source) : base(source) { }
    }

    public sealed class Hyperlink : Span
    {
        public static readonly DependencyProperty NavigateUriProperty = DependencyProperty.Register(
            nameof(NavigateUri), typeof(Uri), typeof(Hyperlink), new PropertyMetadata(null));

        public Uri NavigateUri { get => (Uri)GetValue(NavigateUriProperty); set => SetValue(NavigateUriProperty, value); }

        public event TypedEventHandler<Hyperlink, HyperlinkClickEventArgs> Click;

        /// <summary>Stand-in front end: a user activates the link; raises Click (no browser is
        /// opened for NavigateUri).</summary>
        public void PerformClick() => Click?.Invoke(this, new HyperlinkClickEventArgs(this));
    }

    public sealed class InlineCollection : ParentedCollection<Inline>
    {
        private readonly DependencyObject _owner;

        internal InlineCollection(DependencyObject owner) : base(owner)
        {
            _owner = owner;
            Changed += OnChanged;
        }

        internal string GetText()
        {
            var text = new StringBuilder();
            foreach (var inline in this) inline.AppendText(text);
            return text.ToString();
        }

        private void OnChanged()
        {
            if (_owner is TextBlock block) block.SyncTextFromInlines();
            else (_owner as TextElement)?.NotifyTextChanged();
        }
    }
}

// Stand-in for Uno's Windows.UI.Xaml.Documents text content: TextElement, Inline, Run, Span,
// Hyperlink (typed Click) and InlineCollection. A TextBlock's Text follows the text of its inlines.
using System;
using System.Collections.Generic;
using System.Text;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;

namespace Windows.UI.Xaml.Documents
{
    public abstract class TextElement : DependencyObject
    {
        public string Name { get; set; }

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

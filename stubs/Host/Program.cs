// Stand-in for Android's part: creates the app's main activity, as the system does, which starts
// the app; then reads a user's input line by line and, after each line, prints the page's visible
// texts (the plain stand-in for the screen). It ends at end of input.
//
// Input lines:
//   click NAME          click or tap a button, toggle, menu item or link
//   tap NAME [X Y]      tap an element (at a point, in pixels from its top left)
//   open NAME           open a menu or sub-menu
//   select NAME INDEX   select an item of a list or combo box
//   type NAME TEXT      type text into a text box
//   pick PATH           name the file the user chooses at the next file picker (without one,
//                       the picker answers no file)
using System;
using System.Linq;
using System.Text;
using System.Threading;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Documents;

namespace ChessMobile.Host
{
    public static class Program
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);

        public static int Main(string[] args)
        {
            Console.OutputEncoding = Encoding.UTF8;
            Start();
            PrintScreen();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                Console.WriteLine("> " + line);
                var error = Run(line);
                StandIn.WaitForIdle(Wait);
                if (error != null)
                {
                    Console.WriteLine("! " + error);
                }
                PrintScreen();
            }
            // At the end of input the user has left: the process ends, as Android ends an app's
            // process, engines and their reader threads with it.
            Environment.Exit(0);
            return 0;
        }

        /// <summary>Creates the main activity, which starts the app, and waits until it is idle.</summary>
        public static void Start()
        {
            new ChessMobile.Droid.MainActivity().PerformCreate(null);
            StandIn.WaitForIdle(Wait);
        }

        /// <summary>Carries out one input line on the UI thread; returns an error text or null.</summary>
        public static string Run(string line)
        {
            var parts = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts[0] == "pick")
            {
                StandIn.PickFile(line.Trim().Substring(4).Trim());
                return null;
            }
            string error = null;
            StandIn.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                var target = parts.Length > 1 ? Find(parts[1]) : null;
                if (target == null)
                {
                    error = "no element named " + (parts.Length > 1 ? parts[1] : "");
                    return;
                }
                switch (parts[0])
                {
                    case "click": StandIn.Click(target); break;
                    case "tap":
                        var point = parts.Length > 2 ? parts[2].Split(' ').Select(double.Parse).ToArray() : new double[2];
                        ((UIElement)target).PerformTap(new Windows.Foundation.Point(point[0], point[1]));
                        break;
                    case "open":
                        if (target is MenuBarItem bar) bar.PerformOpen();
                        else ((MenuFlyoutSubItem)target).PerformOpen();
                        break;
                    case "select": StandIn.Select((Selector)target, int.Parse(parts[2])); break;
                    case "type": StandIn.TypeText((TextBox)target, parts.Length > 2 ? parts[2] : ""); break;
                    default: error = "unknown command " + parts[0]; break;
                }
            }).AsTask().ContinueWith(t => error = error ?? t.Exception?.InnerException?.Message).Wait(Wait);
            return error;
        }

        /// <summary>The element registered under name in the page's name scope, else the element or
        /// text element of the window whose Name is name.</summary>
        public static DependencyObject Find(string name)
        {
            var page = (Window.Current.Content as Frame)?.Content as FrameworkElement;
            return page?.FindName(name) as DependencyObject
                ?? StandIn.Descendants(Window.Current.Content).FirstOrDefault(d => NameOf(d) == name);
        }

        private static string NameOf(DependencyObject d) => (d as FrameworkElement)?.Name ?? (d as TextElement)?.Name;

        public static string Screen()
        {
            var text = new StringBuilder();
            StandIn.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () => Print(Window.Current.Content, text)).AsTask().Wait(Wait);
            return text.ToString();
        }

        /// <summary>Prints the screen once it has stopped changing (an engine may still be
        /// answering), waiting at most a few seconds.</summary>
        private static void PrintScreen()
        {
            string screen = Screen(), last = null;
            for (int i = 0; i < 10 && screen != last; i++)
            {
                Thread.Sleep(500);
                StandIn.WaitForIdle(Wait);
                last = screen;
                screen = Screen();
            }
            Console.Write(screen);
            Console.WriteLine("----");
        }

        private static void Print(DependencyObject node, StringBuilder text)
        {
            if (node == null || node is UIElement element && element.Visibility == Visibility.Collapsed)
            {
                return;
            }
            var shown = TextOf(node);
            if (!string.IsNullOrEmpty(shown))
            {
                var name = NameOf(node);
                text.AppendLine(string.IsNullOrEmpty(name) ? shown : name + ": " + shown);
            }
            if (node is TextBlock)
            {
                return;
            }
            foreach (var child in StandIn.Children(node))
            {
                Print(child, text);
            }
        }

        private static string TextOf(DependencyObject node)
        {
            switch (node)
            {
                case TextBlock block: return block.Text;
                case TextBox box: return "[" + box.Text + "]";
                case ToggleButton toggle when toggle.Content is string s: return (toggle.IsChecked == true ? "[x] " : "[ ] ") + s;
                case ContentControl control when control.Content is string s: return "(" + s + ")";
                case ButtonBase _: return "(button)";
                case ToggleMenuFlyoutItem item: return (item.IsChecked ? "[x] " : "[ ] ") + item.Text;
                case MenuFlyoutItem item: return item.Text;
                case MenuFlyoutSubItem item: return item.Text + " >";
                case MenuBarItem item: return item.Title;
                case ComboBox combo: return "<" + combo.GetItemText(combo.SelectedIndex) + ">";
                case ItemsControl items when items.ItemTemplate == null && items.Items.Count > 0:
                    return string.Join(" | ", Enumerable.Range(0, items.Items.Count).Select(items.GetItemText));
                case Microsoft.UI.Xaml.Controls.TabViewItem tab: return tab.Header as string;
                // An element that describes itself, such as the board giving its position.
                case Panel panel when panel.ToString() != panel.GetType().ToString(): return panel.ToString();
                default: return null;
            }
        }
    }
}

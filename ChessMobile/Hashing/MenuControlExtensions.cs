namespace Hashing
{
	/// <summary>
	/// The typed setup steps that the page's generated layout runs on each element as it is built:
	/// each Apply runs the step on the element and hands the element back.
	/// </summary>
	internal static class MenuControlExtensions
	{
		/// <summary>
		/// Each binder is typed to exactly one element type, which gives the layout's lambdas a
		/// typed parameter. Go by the parameter type, not the delegate's name.
		/// </summary>
		public delegate void TextBlockBinder(global::Windows.UI.Xaml.Controls.TextBlock element);
		public delegate void ImageBinder(global::Windows.UI.Xaml.Controls.Image element);
		public delegate void MenuItemBinder(global::Windows.UI.Xaml.Controls.MenuFlyoutItem element);
		public delegate void ToggleItemBinder(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem element);
		public delegate void SubItemBinder(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem element);
		public delegate void MenuBarItemBinder(global::Windows.UI.Xaml.Controls.MenuBarItem element);
		public delegate void MenuBarBinder(global::Windows.UI.Xaml.Controls.MenuBar element);
		public delegate void SeparatorBinder(global::Windows.UI.Xaml.Controls.MenuFlyoutSeparator element);
		public delegate void ToolHost(global::Windows.UI.Xaml.Controls.StackPanel element);
		public delegate void OrientedStackBinder(global::App.Flyouts.AttachedProperties element);
		public delegate void ToggleBinder(global::Windows.UI.Xaml.Controls.Control element);
		public delegate void ToggleClickBinder(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton element);
		public delegate void ButtonClickBinder(global::Windows.UI.Xaml.Controls.Button element);
		public delegate void DividerBinder(global::Windows.UI.Xaml.Controls.UserControl element);
		public delegate void HyperlinkBinder(global::Windows.UI.Xaml.Documents.Hyperlink element);
		public delegate void RunBinder(global::Windows.UI.Xaml.Documents.Run element);
		public delegate void TabViewBinder(global::Microsoft.UI.Xaml.Controls.TabView element);
		public delegate void TabItemBinder(global::Microsoft.UI.Xaml.Controls.TabViewItem element);
		public delegate void ScrollBinder(global::Windows.UI.Xaml.Controls.ScrollViewer element);
		public delegate void DataTemplateBinder(global::App.Controls.TemplatedItemsPanel element);
		public delegate void ComboBoxBinder(global::Windows.UI.Xaml.Controls.ComboBox element);
		public delegate void ListViewBinder(global::Windows.UI.Xaml.Controls.ListView element);
		public delegate void PanelBinder(global::App.Flyouts.ContentHost element);
		public delegate void DockPanelBinder(global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel element);
		public delegate void TextBoxBinder(global::Windows.UI.Xaml.Controls.TextBox element);
		public delegate void MainBoardBinder(global::IxreVik.Game.Chess.MainBoard element);
		/// <summary>
		/// These two handle a created command or tooltip. Unlike the element binders, their Apply
		/// hands the value back as object.
		/// </summary>
		public delegate void CommandCreatedHandler(global::Windows.UI.Xaml.Input.XamlUICommand command);
		public delegate void ToolTipFactory(global::Windows.UI.Xaml.Controls.ToolTip toolTip);

		/// <summary>
		/// The binder runs before the return, so the element handed back is already set up. If the
		/// binder throws, the exception propagates and nothing is returned. Returning the same
		/// static type lets these calls nest inside the expression that builds the element.
		/// </summary>
		public static global::Windows.UI.Xaml.Controls.TextBlock Apply(global::Windows.UI.Xaml.Controls.TextBlock element, TextBlockBinder binder) { binder(element); return element; }
		public static global::Windows.UI.Xaml.Controls.Image Apply(global::Windows.UI.Xaml.Controls.Image element, ImageBinder binder) { binder(element); return element; }
		public static global::Windows.UI.Xaml.Controls.MenuFlyoutItem Apply(global::Windows.UI.Xaml.Controls.MenuFlyoutItem element, MenuItemBinder binder) { binder(element); return element; }
		public static global::IxreVik.WpfControls.MyToggleMenuFlyoutItem Apply(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem element, ToggleItemBinder binder) { binder(element); return element; }
		public static global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem Apply(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem element, SubItemBinder binder) { binder(element); return element; }
		public static global::Windows.UI.Xaml.Controls.MenuBarItem Apply(global::Windows.UI.Xaml.Controls.MenuBarItem element, MenuBarItemBinder binder) { binder(element); return element; }
		public static global::Windows.UI.Xaml.Controls.MenuBar Apply(global::Windows.UI.Xaml.Controls.MenuBar element, MenuBarBinder binder) { binder(element); return element; }
		public static global::Windows.UI.Xaml.Controls.MenuFlyoutSeparator Apply(global::Windows.UI.Xaml.Controls.MenuFlyoutSeparator element, SeparatorBinder binder) { binder(element); return element; }
		public static global::Windows.UI.Xaml.Controls.StackPanel Apply(global::Windows.UI.Xaml.Controls.StackPanel element, ToolHost binder) { binder(element); return element; }
		public static global::App.Flyouts.AttachedProperties Apply(global::App.Flyouts.AttachedProperties element, OrientedStackBinder binder) { binder(element); return element; }
		/// <summary>
		/// This overload accepts any Control. When an element fits both this overload and a
		/// narrower one, C# picks the narrower one, because its element parameter is more specific.
		/// </summary>
		public static global::Windows.UI.Xaml.Controls.Control Apply(global::Windows.UI.Xaml.Controls.Control element, ToggleBinder binder) { binder(element); return element; }
		public static global::Windows.UI.Xaml.Controls.Primitives.ToggleButton Apply(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton element, ToggleClickBinder binder) { binder(element); return element; }
		public static global::Windows.UI.Xaml.Controls.Button Apply(global::Windows.UI.Xaml.Controls.Button element, ButtonClickBinder binder) { binder(element); return element; }
		public static global::Windows.UI.Xaml.Controls.UserControl Apply(global::Windows.UI.Xaml.Controls.UserControl element, DividerBinder binder) { binder(element); return element; }
		public static global::Windows.UI.Xaml.Documents.Hyperlink Apply(global::Windows.UI.Xaml.Documents.Hyperlink element, HyperlinkBinder binder) { binder(element); return element; }
		public static global::Windows.UI.Xaml.Documents.Run Apply(global::Windows.UI.Xaml.Documents.Run element, RunBinder binder) { binder(element); return element; }
		public static global::Microsoft.UI.Xaml.Controls.TabView Apply(global::Microsoft.UI.Xaml.Controls.TabView element, TabViewBinder binder) { binder(element); return element; }
		public static global::Microsoft.UI.Xaml.Controls.TabViewItem Apply(global::Microsoft.UI.Xaml.Controls.TabViewItem element, TabItemBinder binder) { binder(element); return element; }
		public static global::Windows.UI.Xaml.Controls.ScrollViewer Apply(global::Windows.UI.Xaml.Controls.ScrollViewer element, ScrollBinder binder) { binder(element); return element; }
		public static global::App.Controls.TemplatedItemsPanel Apply(global::App.Controls.TemplatedItemsPanel element, DataTemplateBinder binder) { binder(element); return element; }
		public static global::Windows.UI.Xaml.Controls.ComboBox Apply(global::Windows.UI.Xaml.Controls.ComboBox element, ComboBoxBinder binder) { binder(element); return element; }
		public static global::Windows.UI.Xaml.Controls.ListView Apply(global::Windows.UI.Xaml.Controls.ListView element, ListViewBinder binder) { binder(element); return element; }
		public static global::App.Flyouts.ContentHost Apply(global::App.Flyouts.ContentHost element, PanelBinder binder) { binder(element); return element; }
		public static global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel Apply(global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel element, DockPanelBinder binder) { binder(element); return element; }
		public static global::Windows.UI.Xaml.Controls.TextBox Apply(global::Windows.UI.Xaml.Controls.TextBox element, TextBoxBinder binder) { binder(element); return element; }
		public static global::IxreVik.Game.Chess.MainBoard Apply(global::IxreVik.Game.Chess.MainBoard element, MainBoardBinder binder) { binder(element); return element; }
		/// <summary>
		/// The result is typed object, so callers that need the command or tooltip back must cast
		/// it.
		/// </summary>
		public static object Apply(global::Windows.UI.Xaml.Input.XamlUICommand command, CommandCreatedHandler handler) { handler(command); return command; }
		public static object Apply(global::Windows.UI.Xaml.Controls.ToolTip toolTip, ToolTipFactory factory) { factory(toolTip); return toolTip; }
	}
}

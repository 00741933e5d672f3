using System;
using App.Flyouts;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Dock = Microsoft.Toolkit.Uwp.UI.Controls.Dock;
using DockPanel = Microsoft.Toolkit.Uwp.UI.Controls.DockPanel;
using Keys = BindingNames.ResourceKeys;

namespace IxreVik.Game.Chess
{
	partial class FrMain
	{
		/// <summary>The x:Bind getters and the shared layout completers of the page, cached as delegates.</summary>
		private static class BindingFunctions
		{
			/// <summary>
			/// These fields are static, so a single set of delegates serves every instance of the
			/// page.
			/// </summary>
			public static Func<object, object> FirstToggleImageGetter;
			public static Hashing.MenuControlExtensions.ToolTipFactory FirstToggleToolTipFactory;
			public static Func<object, object> SecondToggleImageGetter;
			public static Hashing.MenuControlExtensions.ToolTipFactory SecondToggleToolTipFactory;
			public static Func<object, object> SecondToggleParameterGetter;
			public static Func<object, object> ThirdToggleImageGetter;
			public static Hashing.MenuControlExtensions.ToolTipFactory ThirdToggleToolTipFactory;
			public static Func<object, object> ThirdToggleParameterGetter;
			public static Func<object, object> FourthToggleImageGetter;
			public static Hashing.MenuControlExtensions.ToolTipFactory FourthToggleToolTipFactory;
			public static Func<object, object> FirstButtonImageGetter;
			public static Hashing.MenuControlExtensions.ToolTipFactory FirstButtonToolTipFactory;
			public static Func<object, object> SecondButtonImageGetter;
			public static Hashing.MenuControlExtensions.ToolTipFactory SecondButtonToolTipFactory;
			public static Func<object, object> ThirdButtonImageGetter;
			public static Hashing.MenuControlExtensions.ToolTipFactory ThirdButtonToolTipFactory;
			public static Func<object, object> MenuBarItemImageGetter;
			public static Func<object, object> OpenFileItemImageGetter;
			public static Func<object, object> ToggleImageGetter;
			public static Func<object, object> SubMenuImageGetter;
			public static Func<object, object> CommandImageGetter;
			public static Func<object, object> ToggleParameterGetter;
			public static Func<object, object> ToggleCommandImageGetter;
			public static Func<object, object> ToggleBoundParameterGetter;
			public static Func<object, object> CheckImageGetter;
			public static Func<object, object> CheckToggleImageGetter;
			public static Func<object, object> ToggleClickImageGetter;
			public static Func<object, object> ClickImageGetter;
			public static Func<object, object> DelegateImageGetter;
			public static Func<object, object> ResourceImageGetter;
			public static Func<object, object> CommandResourceImageGetter;
			public static Hashing.MenuControlExtensions.ToolTipFactory NewGameToolTipFactory;
			public static Func<object, object> NewGameImageSelector;
			public static Hashing.MenuControlExtensions.ToolTipFactory ResumeToolTipFactory;
			public static Func<object, object> ResumeImageSelector;
			public static Hashing.MenuControlExtensions.ToolTipFactory UndoToolTipFactory;
			public static Func<object, object> UndoImageSelector;
			public static Hashing.MenuControlExtensions.ToolTipFactory RedoToolTipFactory;
			public static Func<object, object> RedoImageSelector;
			public static Hashing.MenuControlExtensions.ToolTipFactory SoundToolTipFactory;
			public static Func<object, object> SoundImageSelector;
			public static Hashing.MenuControlExtensions.ToolTipFactory MusicToolTipFactory;
			public static Func<object, object> MusicParameterSelector;
			public static Func<object, object> CommandParameterGetter;
			public static Func<object, object> FirstImageSourceGetter;
			public static Func<object, object> SecondImageSourceGetter;
			public static Func<object, object> ThirdImageSourceGetter;
			public static Func<object, object> FourthImageSourceGetter;
			public static Func<object, object> FifthImageSourceGetter;
			public static Func<object, object> SixthImageSourceGetter;
			public static Func<object, object> SeventhImageSourceGetter;
			public static Func<object, object> EighthImageSourceGetter;
			public static Func<object, object> NinthImageSourceGetter;
			public static Func<object, object> TenthImageSourceGetter;
			public static Func<object, object> EleventhImageSourceGetter;

			/// <summary>
			/// One shared instance serves all pages. Its members keep no state and take the page or
			/// element as an argument.
			/// </summary>
			public static readonly ViewModelBindings ChessViewModelBindings = new ViewModelBindings();

			internal sealed class ViewModelBindings
			{
				// An image's getter gives the page's icon for its key, a command's parameter is the
				// toggle that the command sits on. The first toolbar panel and the two leading menu
				// toggles have no icon key (BindingPage, which shows the keys, lacks them): their
				// getters give no value.
				internal object GetFirstToggleImage(object page) => null;
				/// <summary>
				/// A tool tip with no text key is only marked complete, so it stays empty.
				/// </summary>
				internal void FirstToggleToolTip(ToolTip tip) => tip.CreationComplete();
				internal object GetSecondToggleImage(object page) => null;
				internal void SecondToggleToolTip(ToolTip tip) => tip.CreationComplete();
				/// <summary>
				/// The toggle is found by name on the page. A page that is not FrMain, or a name
				/// that is not found, gives null.
				/// </summary>
				internal object GetSecondToggleParameter(object page) => (page as FrMain)?.FindName(BindingNames.ResourceKeys.Ja());
				internal object GetThirdToggleImage(object page) => null;
				internal void ThirdToggleToolTip(ToolTip tip) => tip.CreationComplete();
				internal object GetThirdToggleParameter(object page) => (page as FrMain)?.FindName(BindingNames.ResourceKeys.JB());
				internal object GetFourthToggleImage(object page) => null;
				internal void FourthToggleToolTip(ToolTip tip) => tip.CreationComplete();
				internal object GetFirstButtonImage(object page) => null;
				internal void FirstButtonToolTip(ToolTip tip) => tip.CreationComplete();
				internal object GetSecondButtonImage(object page) => null;
				internal void SecondButtonToolTip(ToolTip tip) => tip.CreationComplete();
				internal object GetThirdButtonImage(object page) => null;
				internal void ThirdButtonToolTip(ToolTip tip) => tip.CreationComplete();
				/// <summary>
				/// Each image getter gives null for a page that is not FrMain and otherwise the
				/// page's icon for its key.
				/// </summary>
				internal object GetMenuBarItemImage(object page) => (page as FrMain)?.Icon(Keys.aLK());
				internal object GetOpenFileItemImage(object page) => null;
				internal object GetToggleImage(object page) => null;
				internal object GetSubMenuImage(object page) => (page as FrMain)?.Icon(Keys.aLL());
				internal object GetCommandImage(object page) => (page as FrMain)?.Icon(Keys.aLe());
				internal object GetToggleParameter(object page) => (page as FrMain)?._mtmiShowTime;
				internal object GetToggleCommandImage(object page) => (page as FrMain)?.Icon(Keys.aLf());
				internal object GetToggleBoundParameter(object page) => (page as FrMain)?._mtmiShowSquares;
				internal object GetCheckImage(object page) => (page as FrMain)?.Icon(Keys.aLg());
				internal object GetCheckToggleImage(object page) => (page as FrMain)?.Icon(Keys.aLl());
				internal object GetToggleClickImage(object page) => (page as FrMain)?.Icon(Keys.aLM());
				internal object GetClickImage(object page) => (page as FrMain)?.Icon(Keys.aLm());
				internal object GetDelegateImage(object page) => (page as FrMain)?.Icon(Keys.aLh());
				internal object GetResourceImage(object page) => (page as FrMain)?.Icon(Keys.aLi());
				internal object GetCommandResourceImage(object page) => (page as FrMain)?.Icon(Keys.aLN());
				internal void NewGameToolTip(ToolTip tip) => tip.CreationComplete();
				/// <summary>
				/// Several icon keys are shared: new game and the click item use aLm, Resume and
				/// the delegate item use aLh, Undo and the resource item use aLi, Redo and the
				/// tenth image use aLS, and Sound and the command resource use aLN. Changing one
				/// key changes both places.
				/// </summary>
				internal object NewGameImageSource(object page) => (page as FrMain)?.Icon(Keys.aLm());
				internal void ResumeToolTip(ToolTip tip) => tip.CreationComplete();
				internal object ResumeImageSource(object page) => (page as FrMain)?.Icon(Keys.aLh());
				internal void UndoToolTip(ToolTip tip) => ApplyToolTipContent(tip, Keys.aLI());
				internal object UndoImageSource(object page) => (page as FrMain)?.Icon(Keys.aLi());
				internal void RedoToolTip(ToolTip tip) => ApplyToolTipContent(tip, Keys.aLJ());
				internal object RedoImageSource(object page) => (page as FrMain)?.Icon(Keys.aLS());
				internal void SoundToolTip(ToolTip tip) => ApplyToolTipContent(tip, Keys.ajz());
				internal object SoundImageSource(object page) => (page as FrMain)?.Icon(Keys.aLN());
				internal void MusicToolTip(ToolTip tip) => ApplyToolTipContent(tip, Keys.aLU());
				internal object MusicCommandParameter(object page) => (page as FrMain)?._musicToggle;
				internal object GetCommandParameter(object page) => (page as FrMain)?.FindName(BindingNames.ResourceKeys.ToggleMenuItemName());
				internal object GetFirstImageSource(object page) => (page as FrMain)?.Icon(Keys.aLn());
				internal object GetSecondImageSource(object page) => (page as FrMain)?.Icon(Keys.aLO());
				internal object GetThirdImageSource(object page) => (page as FrMain)?.Icon(Keys.aLo());
				internal object GetFourthImageSource(object page) => (page as FrMain)?.Icon(Keys.aLP());
				internal object GetFifthImageSource(object page) => (page as FrMain)?.Icon(Keys.aLp());
				internal object GetSixthImageSource(object page) => (page as FrMain)?.Icon(Keys.aLQ());
				internal object GetSeventhImageSource(object page) => (page as FrMain)?.Icon(Keys.aLq());
				internal object GetEighthImageSource(object page) => (page as FrMain)?.Icon(Keys.aLR());
				internal object GetNinthImageSource(object page) => (page as FrMain)?.Icon(Keys.aLr());
				internal object GetTenthImageSource(object page) => (page as FrMain)?.Icon(Keys.aLS());
				internal object GetEleventhImageSource(object page) => (page as FrMain)?.Icon(Keys.aLs());
				/// <summary>
				/// Toolbar images 1 to 6 reuse the menu keys aLL, aLe, aLf, aLg, aLl and aLM in
				/// that order.
				/// </summary>
				internal object GetToolbarImage1Source(object page) => (page as FrMain)?.Icon(Keys.aLL());
				internal void ApplyUndoToolTip(ToolTip tip) => ApplyToolTipContent(tip, Keys.aLT());
				internal object GetToolbarImage2Source(object page) => (page as FrMain)?.Icon(Keys.aLe());
				internal void ApplyRegretMoveToolTip(ToolTip tip) => ApplyToolTipContent(tip, Keys.aLF());
				internal object GetRegretMoveParameter(object page) => (page as FrMain)?._btnRegretMove;
				internal object GetToolbarImage3Source(object page) => (page as FrMain)?.Icon(Keys.aLf());
				internal void ApplyComputerGoToolTip(ToolTip tip) => ApplyToolTipContent(tip, Keys.aLG());
				internal object GetComputerGoParameter(object page) => (page as FrMain)?._blComputerGo;
				internal object GetToolbarImage4Source(object page) => (page as FrMain)?.Icon(Keys.aLg());
				internal void ApplyEditBoardToolTip(ToolTip tip) => ApplyToolTipContent(tip, Keys.aLH());
				internal object GetToolbarImage5Source(object page) => (page as FrMain)?.Icon(Keys.aLl());
				internal void ApplyFindMateMoveToolTip(ToolTip tip) => ApplyToolTipContent(tip, Keys.aLt());
				internal object GetToolbarImage6Source(object page) => (page as FrMain)?.Icon(Keys.aLM());
				/// <summary>
				/// Elements with nothing to set are only marked complete.
				/// </summary>
				internal void ApplyLeadingSpacer(global::Windows.UI.Xaml.Controls.Control element) => element.CreationComplete();
				internal void ApplyTrailingSpacer(global::Windows.UI.Xaml.Controls.Control element) => element.CreationComplete();
				internal void ApplyToolbarRow(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplyMenuRow(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplySeparator(global::Windows.UI.Xaml.Controls.MenuFlyoutSeparator element) => element.CreationComplete();
				internal void ApplyMenuBar(global::Windows.UI.Xaml.Controls.MenuBar element) => element.CreationComplete();
				internal void ApplyDivider1(global::Windows.UI.Xaml.Controls.UserControl element) => element.CreationComplete();
				internal void ApplyDivider2(global::Windows.UI.Xaml.Controls.UserControl element) => element.CreationComplete();
				internal void ApplyDivider3(global::Windows.UI.Xaml.Controls.UserControl element) => element.CreationComplete();
				internal void ApplyDivider4(global::Windows.UI.Xaml.Controls.UserControl element) => element.CreationComplete();
				internal void ApplyLinkText(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyButtonStack(global::Windows.UI.Xaml.Controls.StackPanel element) => element.CreationComplete();

				/// <summary>
				/// The first tab's item: a row with the auto check box, the game mode picker, the two
				/// side pickers (collapsed) and the start button, above the item's log list. Each
				/// control is named in the item's own scope and bound to the item.
				/// </summary>
				internal global::Android.Views.View BuildSizeAwareTemplate(object owner)
				{
					var scope = new NameScope();
					// Every control is created with IsParsing set. It gets CreationComplete only
					// after its properties, binding and name are in place, and the row completes
					// only after all five children are added.
					var row = new StackPanel { IsParsing = true, Name = "panel1", Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center, Background = SolidColorBrushHelper.FromARGB(255, 233, 236, 250) };
					var auto = new CheckBox { IsParsing = true, Name = "autoMakeCheckBox", VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(2), Content = "自动" };
					row.Children.Add(Bound(scope, Keys.CheckBoxName(), auto, ToggleButton.IsCheckedProperty, Keys.CheckedPath()));
					var mode = new ComboBox { IsParsing = true, MinHeight = 23, HorizontalAlignment = HorizontalAlignment.Left, Name = "gameModeePropertyComboBox", Width = 150, IsEditable = false, Margin = new Thickness(2), DisplayMemberPath = "Name", SelectedValuePath = "GameModeType" };
					row.Children.Add(Bound(scope, Keys.SelectionComboBoxName(), mode, Selector.SelectedValueProperty, Keys.SelectedModePath()));
					var firstSide = new ComboBox { IsParsing = true, Name = "sideAProeprtyTextBox", Visibility = Visibility.Collapsed, MinHeight = 23, IsEditable = true, Width = 50 };
					// WithItems adds one item per character and keeps repeats. This string gives
					// 16 items, with R, N, B and Q each appearing twice.
					row.Children.Add(Bound(scope, Keys.TextComboBoxName(), WithItems(firstSide, "rRnNbBqQkKpPRNBQ"), ComboBox.TextProperty, Keys.ComboBoxTextPath()));
					var secondSide = new ComboBox { IsParsing = true, Name = "sideBProperyTextBox", Visibility = Visibility.Collapsed, MinHeight = 23, IsEditable = true, MinWidth = 60, Margin = new Thickness(2) };
					row.Children.Add(Bound(scope, Keys.SecondaryComboBoxName(), WithItems(secondSide, "nNbBkKpPRNBQah"), ComboBox.TextProperty, Keys.SecondaryComboBoxTextPath()));
					var start = new Button { IsParsing = true, Name = "gameStartBtn", Content = "开始", Margin = new Thickness(2) };
					// The start button is named but not bound. Its style is applied before
					// CreationComplete, so the button completes already styled.
					scope.RegisterName(Keys.StartButtonName(), start);
					Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(start, FrameworkElement.StyleProperty, Keys.ButtonStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
					start.CreationComplete();
					row.Children.Add(start);
					scope.RegisterName(Keys.StackPanelName(), row);
					row.CreationComplete();
					// Inside this method, log is this list box and not the page's logger.
					var log = new ListBox { IsParsing = true, Name = "chessGameByCsvLogBox", HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Stretch, VerticalAlignment = VerticalAlignment.Stretch, Padding = new Thickness(3) };
					scope.RegisterName(Keys.ListBoxName(), log);
					// With weight 1 the list takes the panel's spare room below the row.
					AttachedProperties.SetWeight(log, 1d);
					// Vertical scrolling is switched off and horizontal scrolling appears only
					// when needed.
					log.SetValue(ScrollViewer.VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Disabled);
					log.SetValue(ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
					log.CreationComplete();
					var root = new AttachedProperties { IsParsing = true, Name = "gameStartPanel", MinHeight = 32 };
					root.Children.Add(row);
					root.Children.Add(log);
					scope.RegisterName(Keys.PanelName(), root);
					// BindingPage also binds the panel's ItemsSource (ItemsSourcePath), a property
					// that AttachedProperties does not have.
					root.SetBinding(FrameworkElement.HeightProperty, new Binding { Path = Keys.HeightPath() });
					root.CreationComplete();
					// The owner's resource bindings are refreshed every time the panel starts
					// loading. An owner that is not a DependencyObject is passed on as null.
					root.Loading += (sender, args) => Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner as DependencyObject);
					// The scope that holds the names above is attached to the root only if the
					// root has no scope yet.
					return InScope(root, this, scope);
				}

				/// <summary>
				/// The name is registered and the one-way binding set before CreationComplete, so
				/// the element completes already bound.
				/// </summary>
				private static T Bound<T>(NameScope scope, string name, T element, DependencyProperty property, string path) where T : FrameworkElement
				{
					scope.RegisterName(name, element);
					element.SetBinding(property, new Binding { Path = path, Mode = BindingMode.OneWay });
					element.CreationComplete();
					return element;
				}

				/// <summary>
				/// One ComboBoxItem is added per character, in order. An empty string leaves the
				/// box with no items.
				/// </summary>
				private static ComboBox WithItems(ComboBox box, string letters)
				{
					foreach (var letter in letters)
					{
						var item = new ComboBoxItem { IsParsing = true, Content = letter.ToString() };
						item.CreationComplete();
						box.Items.Add(item);
					}
					return box;
				}

				// The item's view gets a scope of its own unless it has one; it keeps its maker.
				private static global::Android.Views.View InScope(FrameworkElement view, object maker, NameScope scope = null)
				{
					if (NameScope.GetNameScope(view) == null)
					{
						// A caller's scope is used only in this branch. If the view already has a
						// scope, the caller's scope and the names in it are never attached to the
						// view.
						NameScope.SetNameScope(view, scope = scope ?? new NameScope());
						scope.Owner = view;
					}
					Uno.UI.FrameworkElementHelper.AddObjectReference(view, maker);
					return view;
				}

				private static void ApplyToolTipContent(ToolTip tip, string key)
				{
					// The text is looked up by key at build time, and Content is set before the
					// tip completes.
					tip.Content = Uno.UI.ResourceResolver.RetrieveCustomResource<string>(key, null, null, null);
					tip.CreationComplete();
				}

				private static void ApplyCaption(TextBlock element, string key)
				{
					// This works like the tool tip content, but sets the caption's Text instead.
					element.Text = Uno.UI.ResourceResolver.RetrieveCustomResource<string>(key, null, null, null);
					element.CreationComplete();
				}

				private static void ApplyWeight(FrameworkElement element)
				{
					// Weight 1 gives the element the spare room of its row, and this happens
					// before it completes.
					AttachedProperties.SetWeight(element, 1d);
					element.CreationComplete();
				}

				internal void ApplyFirstScroll(global::Windows.UI.Xaml.Controls.ScrollViewer element) => element.CreationComplete();
				internal void ApplyFirstTab(global::Microsoft.UI.Xaml.Controls.TabViewItem element) => element.CreationComplete();
				internal void ApplyDifficultyCaption(global::Windows.UI.Xaml.Controls.TextBlock element) => ApplyCaption(element, Keys.aLu());
				internal void ApplyColorCaption(global::Windows.UI.Xaml.Controls.TextBlock element) => ApplyCaption(element, Keys.aLV());
				internal void ApplySelectorStack(global::Windows.UI.Xaml.Controls.StackPanel element) => element.CreationComplete();
				internal void ApplyMoveHeaderRow(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplyMoveHeaderStart(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyMoveHeader1(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyMoveHeader2(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyMoveHeader3(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyMoveHeader4(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				// The last caption takes the row's spare width, as the last column of the rows does.
				internal void ApplyMoveHeader5(global::Windows.UI.Xaml.Controls.TextBlock element) => ApplyWeight(element);
				internal void ApplyMoveHeaderEnd(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal global::Android.Views.View BuildMoveTemplate(object owner)
				{
					var text = new TextBlock();
					// A Binding with no path binds the text to the item itself, so each entry
					// shows the item's string form.
					text.SetBinding(TextBlock.TextProperty, new Windows.UI.Xaml.Data.Binding());
					return text;
				}
				internal void ApplyHistoryHeaderRow(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplyHistoryHeaderStart(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyHistoryHeader1(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyHistoryHeader2(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyHistoryHeader3(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyHistoryHeader4(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyHistoryHeader5(global::Windows.UI.Xaml.Controls.TextBlock element) => ApplyWeight(element);
				internal void ApplyHistoryHeaderEnd(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();

				/// <summary>
				/// One row of the history list: three columns 80 wide, then a fourth that takes the
				/// spare width, each bound one way to the item.
				/// </summary>
				internal global::Android.Views.View BuildHistoryTemplate(object owner)
				{
					var row = new AttachedProperties { IsParsing = true };
					row.SetOrientation(Orientation.Horizontal);
					// For example, a row 400 wide leaves 400 - 3 × 80 = 160 for the fourth column.
					row.Children.Add(ColumnText(new TextBlock { IsParsing = true, Width = 80 }, Keys.FirstColumnPath()));
					row.Children.Add(ColumnText(new TextBlock { IsParsing = true, Width = 80 }, Keys.SecondColumnPath()));
					row.Children.Add(ColumnText(new TextBlock { IsParsing = true, Width = 80 }, Keys.ThirdColumnPath()));
					var last = new TextBlock { IsParsing = true };
					AttachedProperties.SetWeight(last, 1d);
					row.Children.Add(ColumnText(last, Keys.FourthColumnPath()));
					row.CreationComplete();
					// No scope is passed, so a view without one gets a new, empty scope.
					return InScope(row, this);
				}

				private static TextBlock ColumnText(TextBlock text, string path)
				{
					text.SetBinding(TextBlock.TextProperty, new Binding { Path = path, Mode = BindingMode.OneWay });
					text.CreationComplete();
					return text;
				}

				internal void ApplyHistoryStack(global::Windows.UI.Xaml.Controls.StackPanel element) => element.CreationComplete();
				internal void ApplyAnalysisView(global::App.Flyouts.AttachedProperties element) => ApplyWeight(element);
				internal void ApplySecondScroll(global::Windows.UI.Xaml.Controls.ScrollViewer element) => element.CreationComplete();
				internal void ApplySecondTab(global::Microsoft.UI.Xaml.Controls.TabViewItem element) => element.CreationComplete();
				internal void ApplyTabSpacerStack(global::Windows.UI.Xaml.Controls.StackPanel element) => element.CreationComplete();
				internal void ApplyBoardTitleStack(global::Windows.UI.Xaml.Controls.StackPanel element) => element.CreationComplete();
				internal void ApplyInfoRow1(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplyInfoRow2(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplyInfoRow3(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplyDetailTitleStack(global::Windows.UI.Xaml.Controls.StackPanel element) => element.CreationComplete();
				internal void ApplyDetailRow1(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplyDetailRow2(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplyDetailRow3(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplyThirdTab(global::Microsoft.UI.Xaml.Controls.TabViewItem element) => element.CreationComplete();
				// BindingPage has no record list, so its rows are not shown there.
				internal global::Android.Views.View BuildRecordTemplate(object owner) => new StackPanel();

				/// <summary>
				/// One line of the branch list: a text whose words and colour both come from the item.
				/// </summary>
				internal global::Android.Views.View BuildBranchTemplate(object owner)
				{
					var text = new TextBlock { IsParsing = true };
					// The text and the foreground colour are both bound to the item, each with the
					// default mode.
					text.SetBinding(TextBlock.TextProperty, new Binding { Path = Keys.MessageTextPath() });
					text.SetBinding(TextBlock.ForegroundProperty, new Binding { Path = Keys.MessageForegroundPath() });
					text.CreationComplete();
					var panel = new StackPanel { IsParsing = true };
					panel.Children.Add(text);
					panel.CreationComplete();
					return InScope(panel, this);
				}

				internal void ApplyRecordCaption(global::Windows.UI.Xaml.Controls.TextBlock element)
				{
					// This caption docks to the bottom of its dock panel, while the editor caption
					// docks to the top.
					DockPanel.SetDock(element, Dock.Bottom);
					ApplyCaption(element, Keys.aLv());
				}

				internal void ApplyEditorCaption(global::Windows.UI.Xaml.Controls.TextBlock element)
				{
					DockPanel.SetDock(element, Dock.Top);
					ApplyCaption(element, Keys.aLW());
				}

				internal void ApplyListDock(global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel element) => element.CreationComplete();

				internal void ApplyRecordDock(global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel element)
				{
					// The record panel docks to the right edge of its parent dock panel.
					DockPanel.SetDock(element, Dock.Right);
					element.CreationComplete();
				}

				internal void ApplyEditorRootDock(global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel element) => element.CreationComplete();
				/// <summary>
				/// The page's name comes from a resource key rather than a literal.
				/// </summary>
				internal void ApplyPageDefaults(FrMain page) => page.Name = BindingNames.ResourceKeys.aLw();
			}
		}
	}
}

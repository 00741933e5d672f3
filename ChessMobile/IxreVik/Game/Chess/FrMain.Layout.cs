/*
 * Builds the chess page's whole visual tree in code rather than from markup, then hands it to the
 * page as its Content. BuildLayout creates one ChessBoardBindings object per page and registers
 * command factories as resources. It then assembles a root panel from nested local functions in a
 * fixed order: toolbar panel, move stack, title, board, info strip, tab view, editor stack and
 * footer. Each element comes from the local Create helper and is passed to Apply with a binder
 * wrapping a callback from either that per-page bindings object or the shared
 * ChessViewModelBindings. After the tree is attached, two page-level actions run, then the page
 * bindings and the Loading handler are set up.
 */
using App.Controls;
using App.Flyouts;
using IxreVik.WpfControls;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using static Hashing.MenuControlExtensions;
using DockPanel = Microsoft.Toolkit.Uwp.UI.Controls.DockPanel;
using Keys = BindingNames.ResourceKeys;
using TabView = Microsoft.UI.Xaml.Controls.TabView;
using TabViewItem = Microsoft.UI.Xaml.Controls.TabViewItem;
using TabViewWidthMode = Microsoft.UI.Xaml.Controls.TabViewWidthMode;

namespace IxreVik.Game.Chess
{
	partial class FrMain
	{
		/// <summary>
		/// Only entry point in this part of the class. All helpers below are local functions that
		/// capture bindings and shared, so they can run only during this call. Every element is
		/// built and configured before it is added to its parent, and the root is assigned to
		/// Content only after all its children exist.
		/// </summary>
		private void BuildLayout()
		{
			// One bindings object per page. Every callback named bindings.X below is a method on
			// this instance, so all per-page setup, image binding and click wiring share its
			// state.
			var bindings = new ChessBoardBindings();
			bindings.OwnerPage = this;
			// The same NameScope instance is stored on bindings and attached to the page. The many
			// Name assignments below therefore live in one scope that both the page and the
			// bindings object can reach.
			bindings.nameScope = new NameScope();
			NameScope.SetNameScope(this, bindings.nameScope);
			// Read once and reused for every shared.X callback. These supply styling and templates
			// that do not depend on this page's bindings instance.
			var shared = BindingFunctions.ChessViewModelBindings;

			// Set on the page before any child exists, matching the IsParsing flag that Create
			// sets on every element it builds.
			IsParsing = true;

			// Nine command resources, one per key, are registered before the tree is built so
			// elements created later can refer to them. Each entry pairs the page with a factory
			// method on bindings rather than with a finished command object.
			Resources[Keys.InitialCommandKey()] = new Uno.UI.Xaml.WeakResourceInitializer(this, bindings.CreateInitialCommand);
			Resources[Keys.LeadingCommandKey()] = new Uno.UI.Xaml.WeakResourceInitializer(this, bindings.CreateLeadingCommand);
			Resources[Keys.SecondCommandKey()] = new Uno.UI.Xaml.WeakResourceInitializer(this, bindings.CreateSecondCommand);
			Resources[Keys.FirstCommandKey()] = new Uno.UI.Xaml.WeakResourceInitializer(this, bindings.CreateFirstCommand);
			Resources[Keys.ThirdCommandKey()] = new Uno.UI.Xaml.WeakResourceInitializer(this, bindings.CreateThirdCommand);
			Resources[Keys.FourthCommandKey()] = new Uno.UI.Xaml.WeakResourceInitializer(this, bindings.CreateFourthCommand);
			Resources[Keys.FifthCommandKey()] = new Uno.UI.Xaml.WeakResourceInitializer(this, bindings.CreateFifthCommand);
			Resources[Keys.SixthCommandKey()] = new Uno.UI.Xaml.WeakResourceInitializer(this, bindings.CreateSixthCommand);
			Resources[Keys.SeventhCommandKey()] = new Uno.UI.Xaml.WeakResourceInitializer(this, bindings.CreateSeventhCommand);

			// Root container of the page. The order of the Children.Add calls that follow is the
			// order of the page's sections.
			var root = Create<AttachedProperties>();
			root.Name = Keys.RootViewName();
			root.Background = SolidColorBrushHelper.Transparent;

			root.Children.Add(BuildToolbarPanel());
			root.Children.Add(BuildMoveStack());

			// The title starts collapsed at font size 24. Any later visibility or text comes from
			// SetupTitleText through the binder, not from this method.
			var titleText = Create<TextBlock>();
			titleText.Name = Keys.TitleTextName();
			titleText.FontSize = 24;
			titleText.Visibility = Visibility.Collapsed;
			root.Children.Add(Apply(titleText, new TextBlockBinder(bindings.SetupTitleText)));

			// A Width of NaN leaves the board's width to layout (automatic sizing). The 200 by 200
			// minimum keeps it from collapsing when the surrounding sections take space.
			var board = Create<MainBoard>();
			board.Name = Keys.BoardName();
			board.Width = double.NaN;
			board.MinWidth = 200;
			board.MinHeight = 200;
			root.Children.Add(Apply(board, new MainBoardBinder(bindings.SetupBoard)));

			root.Children.Add(BuildInfoStack());
			root.Children.Add(BuildTabView());
			root.Children.Add(BuildEditorStack());

			// The footer host starts collapsed and empty. Its content, if any, comes from
			// SetupFooterStack.
			var footerStack = Create<StackPanel>();
			footerStack.Name = Keys.FooterStackName();
			footerStack.Visibility = Visibility.Collapsed;
			root.Children.Add(Apply(footerStack, new ToolHost(bindings.SetupFooterStack)));

			// Assigning Content here, after all eight children were added, means the page receives
			// a fully assembled tree in one step.
			Content = Apply(root, new OrientedStackBinder(bindings.SetupRootView));

			// The inner GenericApply call is an argument to the outer one, so it is evaluated
			// first. ApplyPageDefaults from the shared object therefore runs on the page before
			// bindings.CompleteLayout does.
			Uno.UI.Helpers.Xaml.ApplyExtensions.GenericApply(
				Uno.UI.Helpers.Xaml.ApplyExtensions.GenericApply(this, new System.Action<FrMain>(shared.ApplyPageDefaults)),
				new System.Action<FrMain>(bindings.CompleteLayout));

			// The page bindings are created after the tree is complete. The loading handler is attached
			// last, after both the layout and the page bindings exist. The handler is a method on
			// bindings, so the page's event keeps that object reachable while the handler stays
			// subscribed.
			pageBindings = new PageBindings(this);
			Loading += new Windows.Foundation.TypedEventHandler<FrameworkElement, object>(bindings.OnPageLoading);

			// Builds the collapsed light-gray toolbar. It has a left-aligned horizontal row,
			// capped at 390 wide, holding a spacer, four image toggles, three image buttons and
			// another spacer, followed by an empty host panel. The image binders are numbered
			// across all seven controls, so FirstButton uses the fifth image source and
			// ThirdButton the seventh.
			UIElement BuildToolbarPanel()
			{
				var panel = Create<StackPanel>();
				panel.Name = Keys.SecondStackPanelName();
				// Opaque light gray: alpha 255 with red, green and blue each at 238.
				panel.Background = SolidColorBrushHelper.FromARGB(255, 238, 238, 238);
				panel.Visibility = Visibility.Collapsed;

				var row = Create<AttachedProperties>();
				row.SetOrientation(Orientation.Horizontal);
				row.MaxWidth = 390;
				row.HorizontalAlignment = HorizontalAlignment.Left;
				// The two spacers take their extra configuration from different shared callbacks
				// (leading and trailing), although CreateSpacer builds them identically.
				row.Children.Add(Apply(CreateSpacer(), new ToggleBinder(shared.ApplyLeadingSpacer)));
				// Two binders per control: the ImageBinder is applied to the inner Image inside
				// CreateImageToggle, while the ToggleClickBinder is applied to the toggle that
				// wraps it.
				row.Children.Add(Apply(CreateImageToggle(Keys.FirstToggleButtonName(), new ImageBinder(bindings.BindFirstImageSource)), new ToggleClickBinder(bindings.InitFirstToggleButton)));
				row.Children.Add(Apply(CreateImageToggle(Keys.SecondToggleButtonName(), new ImageBinder(bindings.BindSecondImageSource)), new ToggleClickBinder(bindings.InitSecondToggleButton)));
				row.Children.Add(Apply(CreateImageToggle(Keys.ThirdToggleButtonName(), new ImageBinder(bindings.BindThirdImageSource)), new ToggleClickBinder(bindings.InitThirdToggleButton)));
				row.Children.Add(Apply(CreateImageToggle(Keys.FourthToggleButtonName(), new ImageBinder(bindings.BindFourthImageSource)), new ToggleClickBinder(bindings.InitFourthToggleButton)));
				row.Children.Add(Apply(CreateImageButton(Keys.FirstButtonName(), new ImageBinder(bindings.BindFifthImageSource)), new ButtonClickBinder(bindings.InitFirstButton)));
				row.Children.Add(Apply(CreateImageButton(Keys.SecondButtonName(), new ImageBinder(bindings.BindSixthImageSource)), new ButtonClickBinder(bindings.InitSecondButton)));
				row.Children.Add(Apply(CreateImageButton(Keys.ThirdButtonName(), new ImageBinder(bindings.BindSeventhImageSource)), new ButtonClickBinder(bindings.InitThirdButton)));
				row.Children.Add(Apply(CreateSpacer(), new ToggleBinder(shared.ApplyTrailingSpacer)));
				panel.Children.Add(Apply(row, new OrientedStackBinder(shared.ApplyToolbarRow)));

				// Created empty and added after the row, so it sits below the toolbar buttons
				// inside the same collapsed panel. Its children, if any, come from
				// InitFirstStackPanel.
				var hostPanel = Create<StackPanel>();
				hostPanel.Name = Keys.FirstStackPanelName();
				panel.Children.Add(Apply(hostPanel, new ToolHost(bindings.InitFirstStackPanel)));

				// The outer panel gets its own ToolHost binder after its two children are in
				// place, which keeps it separate from the inner host panel's binder.
				return Apply(panel, new ToolHost(bindings.InitSecondStackPanel));
			}

			// Builds the white bar holding the menu bar and the game controls. It is a 390-wide,
			// left-aligned horizontal row: the menu bar first, then one image button, four image
			// toggles, and buttons and toggles named for new game, resume, undo, redo, sound and
			// music.
			UIElement BuildMoveStack()
			{
				var moveStack = Create<StackPanel>();
				moveStack.Name = Keys.MoveStackName();
				moveStack.Background = SolidColorBrushHelper.White;

				var row = Create<AttachedProperties>();
				row.SetOrientation(Orientation.Horizontal);
				row.MaxWidth = 390;
				row.HorizontalAlignment = HorizontalAlignment.Left;
				// Added first so the menu sits at the left edge of the row, before every button.
				row.Children.Add(BuildMenuBar());
				row.Children.Add(Apply(CreateImageButton(Keys.ButtonName(), new ImageBinder(bindings.BindImageSourceA)), new ButtonClickBinder(bindings.InitButton)));
				row.Children.Add(Apply(CreateImageToggle(Keys.ToggleButtonAName(), new ImageBinder(bindings.BindImageSourceB)), new ToggleClickBinder(bindings.InitToggleButtonA)));
				row.Children.Add(Apply(CreateImageToggle(Keys.ToggleButtonBName(), new ImageBinder(bindings.BindImageSourceC)), new ToggleClickBinder(bindings.InitToggleButtonB)));
				row.Children.Add(Apply(CreateImageToggle(Keys.ToggleButtonCName(), new ImageBinder(bindings.BindImageSourceD)), new ToggleClickBinder(bindings.InitToggleButtonC)));
				row.Children.Add(Apply(CreateImageToggle(Keys.ToggleButtonDName(), new ImageBinder(bindings.BindImageSourceE)), new ToggleClickBinder(bindings.InitToggleButtonD)));

				// The new-game and resume buttons set 3 units of padding around their image. The
				// other buttons in this row keep their default padding.
				var newGameButton = CreateImageButton(Keys.NewGameButtonName(), new ImageBinder(bindings.BindImageSourceF));
				newGameButton.Padding = new Thickness(3);
				row.Children.Add(Apply(newGameButton, new ButtonClickBinder(bindings.SetupNewGameButton)));

				var resumeButton = CreateImageButton(Keys.ResumeButtonName(), new ImageBinder(bindings.BindNewGameImage));
				resumeButton.Padding = new Thickness(3);
				row.Children.Add(Apply(resumeButton, new ButtonClickBinder(bindings.SetupResumeButton)));

				row.Children.Add(Apply(CreateImageButton(Keys.UndoButtonName(), new ImageBinder(bindings.BindResumeImage)), new ButtonClickBinder(bindings.SetupUndoButton)));
				row.Children.Add(Apply(CreateImageButton(Keys.RedoButtonName(), new ImageBinder(bindings.BindUndoImage)), new ButtonClickBinder(bindings.SetupRedoButton)));

				// The sound toggle starts collapsed while the music toggle next to it is visible.
				// Showing the sound toggle is left to SetupSoundToggle.
				var soundToggle = CreateImageToggle(Keys.SoundToggleName(), new ImageBinder(bindings.BindRedoImage));
				soundToggle.Visibility = Visibility.Collapsed;
				row.Children.Add(Apply(soundToggle, new ToggleClickBinder(bindings.SetupSoundToggle)));

				row.Children.Add(Apply(CreateImageToggle(Keys.MusicToggleName(), new ImageBinder(bindings.BindSoundImage)), new ToggleClickBinder(bindings.SetupMusicToggle)));

				// The row's orientation and width were set before the shared ApplyMenuRow binder
				// is attached to it.
				moveStack.Children.Add(Apply(row, new OrientedStackBinder(shared.ApplyMenuRow)));
				return Apply(moveStack, new ToolHost(bindings.SetupMoveStack));
			}

			// Builds a menu bar with exactly one top-level item whose flyout holds toggles, plain
			// items, a separator and nested submenus. Each entry is built fully, including its own
			// children, before it is added to its parent, so deeper submenus are finished first.
			UIElement BuildMenuBar()
			{
				var menuBar = Create<MenuBar>();

				var mainMenu = Create<MenuBarItem>();
				mainMenu.Title = Keys.MenuBarItemTitle();
				// The top-level item's Tag holds an Image element with its own binder rather than
				// a plain value. WithImageTag follows the same pattern for the entries below.
				mainMenu.Tag = Apply(Create<Image>(), new ImageBinder(bindings.BindEighthImageSource));

				mainMenu.Items.Add(Apply(WithImageTag(CreateToggleItem(Keys.ToggleItemName()), new ImageBinder(bindings.BindNinthImageSource)), new ToggleItemBinder(bindings.AddToggleItem)));

				// Unlike the other toggle entries, this one sets its text from a resource key and
				// gives its tag image a 2-unit margin, so it cannot use the WithImageTag shortcut.
				var checkableItem = CreateToggleItem(Keys.CheckableItemName());
				checkableItem.Text = Keys.CheckableItemText();
				var checkableImage = Create<Image>();
				checkableImage.Margin = new Thickness(2);
				checkableItem.Tag = Apply(checkableImage, new ImageBinder(bindings.BindToggleImage));
				mainMenu.Items.Add(Apply(checkableItem, new ToggleItemBinder(bindings.AddCheckableItem)));

				// Added with a name but with no child items created in this method.
				mainMenu.Items.Add(Apply(CreateSubItem(Keys.SubMenuName()), new SubItemBinder(bindings.AddSubMenu)));

				// Created with Create directly rather than CreateSubItem, so this submenu is given
				// no Name here. The same is true of secondSubMenu.
				var firstSubMenu = Create<MenuFlyoutSubItem>();
				var menuItem = CreateMenuItem(Keys.MenuItemName());
				menuItem.Text = Keys.MenuItemText();
				// menuItem gets its caption from MenuItemText. The same key also labels the exit
				// button in the first tab.
				firstSubMenu.Items.Add(Apply(menuItem, new MenuItemBinder(bindings.AddMenuItem)));
				firstSubMenu.Items.Add(Apply(CreateMenuItem(Keys.TextMenuItemName()), new MenuItemBinder(bindings.AddTextMenuItem)));
				firstSubMenu.Items.Add(Apply(CreateMenuItem(Keys.CommandMenuItemName()), new MenuItemBinder(bindings.AddCommandMenuItem)));
				firstSubMenu.Items.Add(Apply(CreateMenuItem(Keys.ActionMenuItemName()), new MenuItemBinder(bindings.AddActionMenuItem)));
				mainMenu.Items.Add(Apply(firstSubMenu, new SubItemBinder(bindings.ConfigureSubMenu)));

				var secondSubMenu = Create<MenuFlyoutSubItem>();
				secondSubMenu.Items.Add(Apply(WithImageTag(CreateMenuItem(Keys.BoundCommandItemName()), new ImageBinder(bindings.BindSubMenuImage)), new MenuItemBinder(bindings.AddBoundCommandItem)));
				secondSubMenu.Items.Add(Apply(WithImageTag(CreateToggleItem(Keys.ToggleCommandItemName()), new ImageBinder(bindings.BindCommandImage)), new ToggleItemBinder(bindings.AddToggleCommandItem)));
				secondSubMenu.Items.Add(Apply(WithImageTag(CreateToggleItem(Keys.ToggleBoundItemName()), new ImageBinder(bindings.BindToggleCommandImage)), new ToggleItemBinder(bindings.AddToggleBoundItem)));
				secondSubMenu.Items.Add(Apply(WithImageTag(CreateToggleItem(Keys.CheckToggleItemName()), new ImageBinder(bindings.BindCheckImage)), new ToggleItemBinder(bindings.AddCheckToggleItem)));

				// This toggle starts collapsed but still receives its image tag and binder like
				// the visible entries.
				var toggleClickItem = CreateToggleItem(Keys.ToggleClickItemName());
				toggleClickItem.Visibility = Visibility.Collapsed;
				secondSubMenu.Items.Add(Apply(WithImageTag(toggleClickItem, new ImageBinder(bindings.BindCheckToggleImage)), new ToggleItemBinder(bindings.AddToggleClickItem)));

				var clickItem = CreateMenuItem(Keys.ClickItemName());
				clickItem.Text = Keys.ClickItemText();
				secondSubMenu.Items.Add(Apply(WithImageTag(clickItem, new ImageBinder(bindings.BindToggleClickImage)), new MenuItemBinder(bindings.AddClickItem)));

				var delegateItem = CreateMenuItem(Keys.DelegateItemName());
				delegateItem.Text = Keys.DelegateItemText();
				secondSubMenu.Items.Add(Apply(WithImageTag(delegateItem, new ImageBinder(bindings.BindClickImage)), new MenuItemBinder(bindings.AddDelegateItem)));

				secondSubMenu.Items.Add(Apply(WithImageTag(CreateMenuItem(Keys.ResourceItemName()), new ImageBinder(bindings.BindDelegateImage)), new MenuItemBinder(bindings.AddResourceItem)));
				secondSubMenu.Items.Add(Apply(WithImageTag(CreateMenuItem(Keys.CommandResourceItemName()), new ImageBinder(bindings.BindResourceImage)), new MenuItemBinder(bindings.AddCommandResourceItem)));
				secondSubMenu.Items.Add(Apply(WithImageTag(CreateToggleItem(Keys.ToggleMenuItemName()), new ImageBinder(bindings.BindCommandResourceImage)), new ToggleItemBinder(bindings.SetupToggleMenuItem)));
				mainMenu.Items.Add(Apply(secondSubMenu, new SubItemBinder(bindings.SetupSubMenuItem)));

				mainMenu.Items.Add(Apply(WithImageTag(CreateMenuItem(Keys.FirstClickItemName()), new ImageBinder(bindings.BindFirstImageSource2)), new MenuItemBinder(bindings.SetupFirstClickItem)));
				mainMenu.Items.Add(Apply(WithImageTag(CreateMenuItem(Keys.SecondClickItemName()), new ImageBinder(bindings.BindSecondImageSource2)), new MenuItemBinder(bindings.SetupSecondClickItem)));
				mainMenu.Items.Add(Apply(WithImageTag(CreateMenuItem(Keys.ThirdClickItemName()), new ImageBinder(bindings.BindThirdImageSource2)), new MenuItemBinder(bindings.SetupThirdClickItem)));
				mainMenu.Items.Add(Apply(WithImageTag(CreateMenuItem(Keys.FourthClickItemName()), new ImageBinder(bindings.BindFourthImageSource2)), new MenuItemBinder(bindings.SetupFourthClickItem)));
				mainMenu.Items.Add(Apply(WithImageTag(CreateMenuItem(Keys.FifthClickItemName()), new ImageBinder(bindings.BindFifthImageSource2)), new MenuItemBinder(bindings.SetupFifthClickItem)));
				// The separator splits the five click items above from the remaining items below.
				// Its binder uses a shared callback because it carries no page-specific state.
				mainMenu.Items.Add(Apply(Create<MenuFlyoutSeparator>(), new SeparatorBinder(shared.ApplySeparator)));
				mainMenu.Items.Add(Apply(WithImageTag(CreateMenuItem(Keys.SixthItemName()), new ImageBinder(bindings.BindSixthImageSource2)), new MenuItemBinder(bindings.SetupSixthItem)));
				mainMenu.Items.Add(Apply(WithImageTag(CreateMenuItem(Keys.SeventhClickItemName()), new ImageBinder(bindings.BindSeventhImageSource2)), new MenuItemBinder(bindings.SetupSeventhClickItem)));
				mainMenu.Items.Add(Apply(WithImageTag(CreateMenuItem(Keys.EighthClickItemName()), new ImageBinder(bindings.BindEighthImageSource2)), new MenuItemBinder(bindings.SetupEighthClickItem)));
				mainMenu.Items.Add(Apply(WithImageTag(CreateMenuItem(Keys.NinthItemName()), new ImageBinder(bindings.BindNinthImageSource2)), new MenuItemBinder(bindings.SetupNinthItem)));
				mainMenu.Items.Add(Apply(WithImageTag(CreateToggleItem(Keys.SecondToggleMenuItemName()), new ImageBinder(bindings.BindTenthImageSource)), new ToggleItemBinder(bindings.SetupSecondToggleMenuItem)));
				mainMenu.Items.Add(Apply(WithImageTag(CreateMenuItem(Keys.TenthItemName()), new ImageBinder(bindings.BindEleventhImageSource)), new MenuItemBinder(bindings.SetupTenthItem)));

				// Six entries. The twelfth, fourteenth and fifteenth start collapsed; the
				// thirteenth and fifteenth are drawn in blue. So only the eleventh, thirteenth and
				// sixteenth are visible before their binders run.
				var subMenuA = CreateSubItem(Keys.SubMenuAName());
				subMenuA.Items.Add(Apply(CreateMenuItem(Keys.EleventhItemName()), new MenuItemBinder(bindings.SetupEleventhItem)));
				var twelfthItem = CreateMenuItem(Keys.TwelfthItemName());
				twelfthItem.Visibility = Visibility.Collapsed;
				subMenuA.Items.Add(Apply(twelfthItem, new MenuItemBinder(bindings.SetupTwelfthItem)));
				var thirteenthItem = CreateMenuItem(Keys.ThirteenthItemName());
				thirteenthItem.Foreground = SolidColorBrushHelper.Blue;
				subMenuA.Items.Add(Apply(thirteenthItem, new MenuItemBinder(bindings.SetupThirteenthItem)));
				var fourteenthItem = CreateMenuItem(Keys.FourteenthItemName());
				fourteenthItem.Visibility = Visibility.Collapsed;
				subMenuA.Items.Add(Apply(fourteenthItem, new MenuItemBinder(bindings.SetupFourteenthItem)));
				var fifteenthItem = CreateMenuItem(Keys.FifteenthItemName());
				fifteenthItem.Foreground = SolidColorBrushHelper.Blue;
				fifteenthItem.Visibility = Visibility.Collapsed;
				subMenuA.Items.Add(Apply(fifteenthItem, new MenuItemBinder(bindings.SetupFifteenthItem)));
				subMenuA.Items.Add(Apply(CreateMenuItem(Keys.SixteenthItemName()), new MenuItemBinder(bindings.SetupSixteenthItem)));
				mainMenu.Items.Add(Apply(subMenuA, new SubItemBinder(bindings.InitSubMenuA)));

				// Four items, each with a fixed name and caption from paired resource keys through
				// CreateTextMenuItem.
				var subMenuB = CreateSubItem(Keys.SubMenuBName());
				subMenuB.Text = Keys.SubMenuBText();
				subMenuB.Items.Add(Apply(CreateTextMenuItem(Keys.MenuItemAName(), Keys.MenuItemAText()), new MenuItemBinder(bindings.InitMenuItemA)));
				subMenuB.Items.Add(Apply(CreateTextMenuItem(Keys.MenuItemBName(), Keys.MenuItemBText()), new MenuItemBinder(bindings.InitMenuItemB)));
				subMenuB.Items.Add(Apply(CreateTextMenuItem(Keys.MenuItemCName(), Keys.MenuItemCText()), new MenuItemBinder(bindings.InitMenuItemC)));
				subMenuB.Items.Add(Apply(CreateTextMenuItem(Keys.MenuItemDName(), Keys.MenuItemDText()), new MenuItemBinder(bindings.InitMenuItemD)));
				mainMenu.Items.Add(Apply(subMenuB, new SubItemBinder(bindings.InitSubMenuB)));

				// The submenu is created here but added to mainMenu only after its two nested
				// branches, D and G, are complete.
				var subMenuH = CreateSubItem(Keys.SubMenuHName());
				subMenuH.Text = Keys.SubMenuHText();

				// D holds three blue items followed by submenu C, which is also blue and has a
				// caption. C is added to D before D is added to H.
				var subMenuD = CreateSubItem(Keys.SubMenuDName());
				subMenuD.Items.Add(Apply(CreateBlueMenuItem(Keys.MenuItemEName()), new MenuItemBinder(bindings.InitMenuItemE)));
				subMenuD.Items.Add(Apply(CreateBlueMenuItem(Keys.MenuItemFName()), new MenuItemBinder(bindings.InitMenuItemF)));
				subMenuD.Items.Add(Apply(CreateBlueMenuItem(Keys.MenuItemGName()), new MenuItemBinder(bindings.InitMenuItemG)));
				var subMenuC = CreateSubItem(Keys.SubMenuCName());
				subMenuC.Text = Keys.SubMenuCText();
				subMenuC.Foreground = SolidColorBrushHelper.Blue;
				subMenuD.Items.Add(Apply(subMenuC, new SubItemBinder(bindings.InitSubMenuC)));
				subMenuH.Items.Add(Apply(subMenuD, new SubItemBinder(bindings.InitSubMenuD)));

				// G holds E, which has three toggle items, and F, which is added with no children.
				var subMenuG = CreateSubItem(Keys.SubMenuGName());
				var subMenuE = CreateSubItem(Keys.SubMenuEName());
				subMenuE.Items.Add(Apply(CreateToggleItem(Keys.ToggleItemAName()), new ToggleItemBinder(bindings.InitToggleItemA)));
				subMenuE.Items.Add(Apply(CreateToggleItem(Keys.ToggleItemBName()), new ToggleItemBinder(bindings.InitToggleItemB)));
				subMenuE.Items.Add(Apply(CreateToggleItem(Keys.ToggleItemCName()), new ToggleItemBinder(bindings.InitToggleItemC)));
				subMenuG.Items.Add(Apply(subMenuE, new SubItemBinder(bindings.InitSubMenuE)));
				subMenuG.Items.Add(Apply(CreateSubItem(Keys.SubMenuFName()), new SubItemBinder(bindings.InitSubMenuF)));
				subMenuH.Items.Add(Apply(subMenuG, new SubItemBinder(bindings.InitSubMenuG)));

				// Added after every other entry, so this nested branch is the last item in the
				// flyout.
				mainMenu.Items.Add(Apply(subMenuH, new SubItemBinder(bindings.InitSubMenuH)));

				// The single top-level item goes in last, after its whole flyout content exists.
				menuBar.Items.Add(Apply(mainMenu, new MenuBarItemBinder(bindings.InitMenuBarItem)));
				return Apply(menuBar, new MenuBarBinder(shared.ApplyMenuBar));
			}

			// Builds the horizontal status strip under the board. Text fields with minimum widths
			// of 30, 60, 80, 30 and 60 are separated by 1-pixel dividers, followed by a help link,
			// a collapsed timer link, and counter and move texts. The strip itself has 5 units of
			// left and top padding and a minimum height of 26.
			UIElement BuildInfoStack()
			{
				var infoStack = Create<StackPanel>();
				infoStack.Name = Keys.InfoStackName();
				infoStack.Padding = new Thickness(5, 5, 0, 0);
				infoStack.Margin = new Thickness(0);
				infoStack.Orientation = Orientation.Horizontal;
				infoStack.Background = SolidColorBrushHelper.Transparent;
				infoStack.MinHeight = 26;

				// Status text starts collapsed. Only turn, score, hint and label texts are visible
				// from the start among the fixed-width fields.
				var statusText = CreateInfoText(Keys.StatusTextName(), 30, new Thickness(0));
				statusText.Visibility = Visibility.Collapsed;
				infoStack.Children.Add(Apply(statusText, new TextBlockBinder(bindings.SetupStatusText)));
				infoStack.Children.Add(Apply(CreateInfoText(Keys.TurnTextName(), 60, new Thickness(0)), new TextBlockBinder(bindings.SetupTurnText)));
				// Four dividers with four separate shared callbacks (ApplyDivider1 to
				// ApplyDivider4). Each divider comes from CreateDivider, so they look identical
				// until those callbacks run.
				infoStack.Children.Add(Apply(CreateDivider(), new DividerBinder(shared.ApplyDivider1)));
				infoStack.Children.Add(Apply(CreateInfoText(Keys.ScoreTextName(), 80, new Thickness(5, 0, 0, 0)), new TextBlockBinder(bindings.SetupScoreText)));
				infoStack.Children.Add(Apply(CreateDivider(), new DividerBinder(shared.ApplyDivider2)));
				infoStack.Children.Add(Apply(CreateInfoText(Keys.HintTextName(), 30, new Thickness(5, 0, 0, 0)), new TextBlockBinder(bindings.SetupHintText)));
				infoStack.Children.Add(Apply(CreateDivider(), new DividerBinder(shared.ApplyDivider3)));
				infoStack.Children.Add(Apply(CreateInfoText(Keys.LabelTextName(), 60, new Thickness(5, 0, 0, 0)), new TextBlockBinder(bindings.SetupLabelText)));
				infoStack.Children.Add(Apply(CreateDivider(), new DividerBinder(shared.ApplyDivider4)));

				var linkText = Create<TextBlock>();
				linkText.Padding = new Thickness(0);
				linkText.Margin = new Thickness(0);
				// Hyperlink is built with new rather than Create, because Create requires a
				// FrameworkElement and a Hyperlink is a text element, so it does not get the
				// IsParsing flag set by Create.
				var helpLink = new Hyperlink();
				helpLink.Name = Keys.HelpLinkName();
				// RelativeOrAbsolute lets the resource value be either a relative path or a full
				// URI. The Uri constructor throws UriFormatException on a malformed string, which
				// would abort the whole layout build.
				helpLink.NavigateUri = new System.Uri(Keys.HelpLinkUri(), System.UriKind.RelativeOrAbsolute);
				linkText.Inlines.Add(Apply(helpLink, new HyperlinkBinder(bindings.SetupHelpLink)));
				infoStack.Children.Add(Apply(linkText, new TextBlockBinder(shared.ApplyLinkText)));

				// Three levels of nesting: a Run inside a Hyperlink inside a collapsed TextBlock.
				// Each level gets its own binder: SetupRunText, SetupAboutLink and SetupTimerText.
				var timerText = Create<TextBlock>();
				timerText.Name = Keys.TimerTextName();
				timerText.Visibility = Visibility.Collapsed;
				timerText.Padding = new Thickness(5, 0, 5, 0);
				timerText.Margin = new Thickness(0);
				var aboutLink = new Hyperlink();
				aboutLink.Name = Keys.AboutLinkName();
				var runText = new Run();
				runText.Name = Keys.RunTextName();
				aboutLink.Inlines.Add(Apply(runText, new RunBinder(bindings.SetupRunText)));
				timerText.Inlines.Add(Apply(aboutLink, new HyperlinkBinder(bindings.SetupAboutLink)));
				infoStack.Children.Add(Apply(timerText, new TextBlockBinder(bindings.SetupTimerText)));

				// Counter and move texts set only padding and margin here. Their content comes
				// entirely from their binders.
				var counterText = Create<TextBlock>();
				counterText.Name = Keys.CounterTextName();
				counterText.Padding = new Thickness(5, 0, 0, 0);
				counterText.Margin = new Thickness(0);
				infoStack.Children.Add(Apply(counterText, new TextBlockBinder(bindings.SetupCounterText)));

				var moveText = Create<TextBlock>();
				moveText.Name = Keys.MoveTextName();
				moveText.Padding = new Thickness(5, 0, 0, 0);
				moveText.Margin = new Thickness(0);
				infoStack.Children.Add(Apply(moveText, new TextBlockBinder(bindings.SetupMoveText)));

				return Apply(infoStack, new ToolHost(bindings.SetupInfoStack));
			}

			// Builds a three-tab view with tabs of equal width. The first tab scrolls a collapsed
			// button row above a templated panel. The second scrolls selectors, a move list and a
			// collapsed history section. The third is a fixed two-column details view.
			UIElement BuildTabView()
			{
				var tabView = Create<TabView>();
				tabView.Name = Keys.TabViewName();
				tabView.TabWidthMode = TabViewWidthMode.Equal;

				var firstTab = Create<TabViewItem>();
				firstTab.Header = Keys.FirstTabHeader();
				// Each of the first two tabs wraps its content in a ScrollViewer. The third tab
				// puts its StackPanel in directly, with no scrolling container.
				var firstScroll = Create<ScrollViewer>();
				var viewExtension = Create<AttachedProperties>();
				viewExtension.Name = Keys.ViewExtensionName();

				var buttonStack = Create<StackPanel>();
				buttonStack.Orientation = Orientation.Horizontal;
				buttonStack.Visibility = Visibility.Collapsed;
				// The three tab buttons start inside a collapsed row, so they are hidden until
				// ApplyButtonStack or later code shows the row.
				buttonStack.Children.Add(Apply(CreateTabButton(Keys.OptionsButtonName(), Keys.OptionsButtonText()), new ButtonClickBinder(bindings.SetupOptionsButton)));
				buttonStack.Children.Add(Apply(CreateTabButton(Keys.ExitButtonName(), Keys.MenuItemText()), new ButtonClickBinder(bindings.SetupExitButton)));
				buttonStack.Children.Add(Apply(CreateTabButton(Keys.HelpButtonName(), Keys.HelpButtonText()), new ButtonClickBinder(bindings.SetupHelpButton)));
				viewExtension.Children.Add(Apply(buttonStack, new ToolHost(shared.ApplyButtonStack)));

				var sizeAwareView = Create<TemplatedItemsPanel>();
				sizeAwareView.Name = Keys.SizeAwareViewName();
				// The template builder belongs to the shared object and the template's owner is
				// the page, so every item built by the template comes from the same shared
				// callback.
				sizeAwareView.ItemTemplate = new DataTemplate(this, new FrameworkTemplateBuilder(shared.BuildSizeAwareTemplate));
				viewExtension.Children.Add(Apply(sizeAwareView, new DataTemplateBinder(bindings.SetupSizeAwareView)));

				firstScroll.Content = Apply(viewExtension, new OrientedStackBinder(bindings.SetupViewExtension));
				firstTab.Content = Apply(firstScroll, new ScrollBinder(shared.ApplyFirstScroll));
				tabView.TabItems.Add(Apply(firstTab, new TabItemBinder(shared.ApplyFirstTab)));

				var secondTab = Create<TabViewItem>();
				secondTab.Header = Keys.SecondTabHeader();
				var secondScroll = Create<ScrollViewer>();
				var analysisView = Create<AttachedProperties>();

				// Starts collapsed. It pairs a caption with a 100-wide ComboBox twice, for
				// difficulty and for color; the second caption has a 5-unit left margin to
				// separate the pairs.
				var selectorStack = Create<StackPanel>();
				selectorStack.Orientation = Orientation.Horizontal;
				selectorStack.Visibility = Visibility.Collapsed;
				var difficultyCaption = Create<TextBlock>();
				difficultyCaption.Margin = new Thickness(1, 0, 1, 0);
				selectorStack.Children.Add(Apply(difficultyCaption, new TextBlockBinder(shared.ApplyDifficultyCaption)));
				selectorStack.Children.Add(Apply(CreateSelectorBox(Keys.DifficultyBoxName()), new ComboBoxBinder(bindings.SetupDifficultyBox)));
				var colorCaption = Create<TextBlock>();
				colorCaption.Margin = new Thickness(5, 0, 1, 0);
				selectorStack.Children.Add(Apply(colorCaption, new TextBlockBinder(shared.ApplyColorCaption)));
				selectorStack.Children.Add(Apply(CreateSelectorBox(Keys.ColorBoxName()), new ComboBoxBinder(bindings.SetupColorBox)));
				analysisView.Children.Add(Apply(selectorStack, new ToolHost(shared.ApplySelectorStack)));

				// One row binder followed by seven cell binders, the exact count
				// BuildColumnHeaderRow reads.
				analysisView.Children.Add(BuildColumnHeaderRow(
					new OrientedStackBinder(shared.ApplyMoveHeaderRow),
					new TextBlockBinder(shared.ApplyMoveHeaderStart),
					new TextBlockBinder(shared.ApplyMoveHeader1),
					new TextBlockBinder(shared.ApplyMoveHeader2),
					new TextBlockBinder(shared.ApplyMoveHeader3),
					new TextBlockBinder(shared.ApplyMoveHeader4),
					new TextBlockBinder(shared.ApplyMoveHeader5),
					new TextBlockBinder(shared.ApplyMoveHeaderEnd)));

				var moveList = Create<ListView>();
				moveList.Name = Keys.MoveListName();
				moveList.ItemTemplate = new DataTemplate(this, new FrameworkTemplateBuilder(shared.BuildMoveTemplate));
				analysisView.Children.Add(Apply(moveList, new ListViewBinder(bindings.SetupMoveList)));

				// The history section mirrors the move section above: its own header row, then a
				// ListView with its own template. The whole section starts collapsed.
				var historyStack = Create<StackPanel>();
				historyStack.Visibility = Visibility.Collapsed;
				historyStack.Children.Add(BuildColumnHeaderRow(
					new OrientedStackBinder(shared.ApplyHistoryHeaderRow),
					new TextBlockBinder(shared.ApplyHistoryHeaderStart),
					new TextBlockBinder(shared.ApplyHistoryHeader1),
					new TextBlockBinder(shared.ApplyHistoryHeader2),
					new TextBlockBinder(shared.ApplyHistoryHeader3),
					new TextBlockBinder(shared.ApplyHistoryHeader4),
					new TextBlockBinder(shared.ApplyHistoryHeader5),
					new TextBlockBinder(shared.ApplyHistoryHeaderEnd)));
				var historyList = Create<ListView>();
				historyList.Name = Keys.HistoryListName();
				historyList.ItemTemplate = new DataTemplate(this, new FrameworkTemplateBuilder(shared.BuildHistoryTemplate));
				historyStack.Children.Add(Apply(historyList, new ListViewBinder(bindings.SetupHistoryList)));
				analysisView.Children.Add(Apply(historyStack, new ToolHost(shared.ApplyHistoryStack)));

				secondScroll.Content = Apply(analysisView, new OrientedStackBinder(shared.ApplyAnalysisView));
				secondTab.Content = Apply(secondScroll, new ScrollBinder(shared.ApplySecondScroll));
				tabView.TabItems.Add(Apply(secondTab, new TabItemBinder(shared.ApplySecondTab)));

				// The only tab that sets IsClosable to false. The first two keep the TabViewItem
				// default.
				var thirdTab = Create<TabViewItem>();
				thirdTab.Header = Keys.ThirdTabHeader();
				thirdTab.IsClosable = false;

				var tabContent = Create<StackPanel>();
				tabContent.Margin = new Thickness(0, 0, 0, 0);
				var tabSpacer = Create<StackPanel>();
				tabSpacer.Margin = new Thickness(10, 10, 10, 10);
				tabContent.Children.Add(Apply(tabSpacer, new ToolHost(shared.ApplyTabSpacerStack)));

				// Horizontal container with two vertical columns side by side: the board column on
				// the left and the detail column on the right.
				var infoView = Create<AttachedProperties>();
				infoView.Name = Keys.InfoViewName();
				infoView.SetOrientation(Orientation.Horizontal);

				var boardStack = Create<StackPanel>();
				boardStack.Name = Keys.BoardStackName();
				boardStack.Orientation = Orientation.Vertical;
				// A null foreground keeps the default text color for every row in the board
				// column.
				boardStack.Children.Add(BuildTitleStack(
					Keys.StatusLabelName(), new TextBlockBinder(bindings.SetupStatusLabel),
					Keys.WinnerTextName(), new TextBlockBinder(bindings.SetupWinnerText),
					new ToolHost(shared.ApplyBoardTitleStack), null));
				boardStack.Children.Add(BuildValueRow(
					Keys.DrawTextName(), new TextBlockBinder(bindings.SetupDrawText),
					Keys.CoordinateTextName(), new TextBlockBinder(bindings.SetupCoordinateText),
					new OrientedStackBinder(shared.ApplyInfoRow1), null));
				boardStack.Children.Add(BuildValueRow(
					Keys.ErrorTextName(), new TextBlockBinder(bindings.SetupErrorText),
					Keys.CheckTextName(), new TextBlockBinder(bindings.SetupCheckText),
					new OrientedStackBinder(shared.ApplyInfoRow2), null));
				boardStack.Children.Add(BuildValueRow(
					Keys.PromptTextName(), new TextBlockBinder(bindings.SetupPromptText),
					Keys.LevelTextName(), new TextBlockBinder(bindings.SetupLevelText),
					new OrientedStackBinder(shared.ApplyInfoRow3), null));
				infoView.Children.Add(Apply(boardStack, new ToolHost(bindings.SetupBoardStack)));

				var detailStack = Create<StackPanel>();
				detailStack.Name = Keys.DetailStackName();
				detailStack.Orientation = Orientation.Vertical;
				// Every row in the detail column passes the red brush, so all of its captions and
				// values are drawn in red.
				detailStack.Children.Add(BuildTitleStack(
					Keys.NoticeTextName(), new TextBlockBinder(bindings.SetupNoticeText),
					Keys.HeaderTextName(), new TextBlockBinder(bindings.SetupHeaderText),
					new ToolHost(shared.ApplyDetailTitleStack), SolidColorBrushHelper.Red));
				detailStack.Children.Add(BuildValueRow(
					Keys.FooterTextName(), new TextBlockBinder(bindings.SetupFooterText),
					Keys.RowLabelName(), new TextBlockBinder(bindings.SetupRowLabel),
					new OrientedStackBinder(shared.ApplyDetailRow1), SolidColorBrushHelper.Red));
				detailStack.Children.Add(BuildValueRow(
					Keys.RowValueName(), new TextBlockBinder(bindings.SetupRowValue),
					Keys.ColumnLabelName(), new TextBlockBinder(bindings.SetupColumnLabel),
					new OrientedStackBinder(shared.ApplyDetailRow2), SolidColorBrushHelper.Red));
				detailStack.Children.Add(BuildValueRow(
					Keys.ColumnValueName(), new TextBlockBinder(bindings.SetupColumnValue),
					Keys.SummaryTextName(), new TextBlockBinder(bindings.SetupSummaryText),
					new OrientedStackBinder(shared.ApplyDetailRow3), SolidColorBrushHelper.Red));
				infoView.Children.Add(Apply(detailStack, new ToolHost(bindings.SetupDetailStack)));

				tabContent.Children.Add(Apply(infoView, new OrientedStackBinder(bindings.SetupInfoView)));
				thirdTab.Content = Apply(tabContent, new ToolHost(bindings.SetupTabContentStack));
				tabView.TabItems.Add(Apply(thirdTab, new TabItemBinder(shared.ApplyThirdTab)));

				// The tab view gets its per-page binder only after all three tabs have been added.
				return Apply(tabView, new TabViewBinder(bindings.SetupTabView));
			}

			// Builds the collapsed editor section. A content host comes first, then a DockPanel
			// holding two action buttons, five navigation buttons, and a nested dock with a record
			// list, a branch list and two text boxes with captions.
			UIElement BuildEditorStack()
			{
				var editorStack = Create<StackPanel>();
				editorStack.Name = Keys.EditorStackName();
				editorStack.Visibility = Visibility.Collapsed;

				var contentHost = Create<ContentHost>();
				contentHost.Name = Keys.ContentHostName();
				editorStack.Children.Add(Apply(contentHost, new PanelBinder(bindings.SetupContentHost)));

				var editorRoot = Create<DockPanel>();
				// With LastChildFill, the last child added takes the remaining space, so the order
				// of Children.Add calls below decides which element fills: here recordDock, added
				// last.
				editorRoot.LastChildFill = true;

				// Action and navigation rows are both 30 high and right-aligned. The action row
				// has no top margin while the navigation row has 5.
				var actionStack = Create<StackPanel>();
				actionStack.Name = Keys.ActionStackName();
				actionStack.Margin = new Thickness(0, 0, 5, 5);
				actionStack.Height = 30;
				actionStack.HorizontalAlignment = HorizontalAlignment.Right;
				actionStack.Orientation = Orientation.Horizontal;
				actionStack.Children.Add(Apply(CreateActionButton(Keys.BottomButton1Name()), new ButtonClickBinder(bindings.SetupBottomButton1)));
				actionStack.Children.Add(Apply(CreateActionButton(Keys.BottomButton2Name()), new ButtonClickBinder(bindings.SetupBottomButton2)));
				editorRoot.Children.Add(Apply(actionStack, new ToolHost(bindings.SetupActionStack)));

				var navigationStack = Create<StackPanel>();
				navigationStack.Name = Keys.NavigationStackName();
				navigationStack.Margin = new Thickness(0, 5, 5, 5);
				navigationStack.Height = 30;
				navigationStack.HorizontalAlignment = HorizontalAlignment.Right;
				navigationStack.Orientation = Orientation.Horizontal;
				// Built inline rather than with CreateStepButton: it has MinWidth 30 and a 2-unit
				// right margin instead of the fixed width of 36 the other four step buttons get,
				// and it is not bold.
				var firstStepButton = Create<Button>();
				firstStepButton.Name = Keys.BottomButton3Name();
				firstStepButton.Content = Keys.BottomButton3Text();
				firstStepButton.MinWidth = 30;
				firstStepButton.Margin = new Thickness(0, 0, 2, 0);
				firstStepButton.Height = 25;
				navigationStack.Children.Add(Apply(firstStepButton, new ButtonClickBinder(bindings.SetupBottomButton3)));
				navigationStack.Children.Add(Apply(CreateStepButton(Keys.BottomButton4Name(), Keys.BottomButton4Text()), new ButtonClickBinder(bindings.SetupBottomButton4)));
				navigationStack.Children.Add(Apply(CreateStepButton(Keys.BottomButton5Name(), Keys.BottomButton5Text()), new ButtonClickBinder(bindings.SetupBottomButton5)));
				navigationStack.Children.Add(Apply(CreateStepButton(Keys.BottomButton6Name(), Keys.BottomButton6Text()), new ButtonClickBinder(bindings.SetupBottomButton6)));
				navigationStack.Children.Add(Apply(CreateStepButton(Keys.BottomButton7Name(), Keys.BottomButton7Text()), new ButtonClickBinder(bindings.SetupBottomButton7)));
				editorRoot.Children.Add(Apply(navigationStack, new ToolHost(bindings.SetupNavigationStack)));

				var recordDock = Create<DockPanel>();
				recordDock.MinWidth = 250;

				// Single selection only. The record list is the first child of recordDock, and
				// listDock follows it.
				var recordList = Create<ListView>();
				recordList.Name = Keys.RecordListName();
				recordList.SelectionMode = ListViewSelectionMode.Single;
				recordList.MinWidth = 130;
				recordList.ItemTemplate = new DataTemplate(this, new FrameworkTemplateBuilder(shared.BuildRecordTemplate));
				recordDock.Children.Add(Apply(recordList, new ListViewBinder(bindings.SetupRecordList)));

				// Inside listDock the branch list, 180 high, comes first, then a caption, then
				// editorDock last, so editorDock fills the remaining space.
				var listDock = Create<DockPanel>();
				listDock.MinWidth = 120;
				listDock.LastChildFill = true;

				var branchList = Create<ListView>();
				branchList.MinWidth = 120;
				branchList.Height = 180;
				branchList.Name = Keys.BranchListName();
				branchList.SelectionMode = ListViewSelectionMode.Single;
				branchList.ItemTemplate = new DataTemplate(this, new FrameworkTemplateBuilder(shared.BuildBranchTemplate));
				listDock.Children.Add(Apply(branchList, new ListViewBinder(bindings.SetupBranchList)));

				listDock.Children.Add(Apply(CreateCaptionText(), new TextBlockBinder(shared.ApplyRecordCaption)));

				var editorDock = Create<DockPanel>();
				editorDock.Name = Keys.EditorDockName();
				editorDock.LastChildFill = true;
				// Order inside editorDock: caption, primary box with minimum height 150, named
				// comment caption, secondary box with minimum height 100. Being last, the
				// secondary box is the filling child.
				editorDock.Children.Add(Apply(CreateCaptionText(), new TextBlockBinder(shared.ApplyEditorCaption)));
				editorDock.Children.Add(Apply(CreateEditorBox(Keys.PrimaryTextBoxName(), 150), new TextBoxBinder(bindings.SetupPrimaryTextBox)));
				var commentCaption = CreateCaptionText();
				commentCaption.Name = Keys.CommentCaptionName();
				editorDock.Children.Add(Apply(commentCaption, new TextBlockBinder(bindings.SetupCommentCaption)));
				editorDock.Children.Add(Apply(CreateEditorBox(Keys.SecondaryTextBoxName(), 100), new TextBoxBinder(bindings.SetupSecondaryTextBox)));
				listDock.Children.Add(Apply(editorDock, new DockPanelBinder(bindings.SetupEditorDock)));

				// Docks are attached from the inside out: listDock into recordDock, recordDock
				// into editorRoot, editorRoot into editorStack, each after its own children are in
				// place.
				recordDock.Children.Add(Apply(listDock, new DockPanelBinder(shared.ApplyListDock)));
				editorRoot.Children.Add(Apply(recordDock, new DockPanelBinder(shared.ApplyRecordDock)));
				editorStack.Children.Add(Apply(editorRoot, new DockPanelBinder(shared.ApplyEditorRootDock)));

				return Apply(editorStack, new ToolHost(bindings.SetupEditorStack));
			}

			// Reads exactly seven cell binders by index 0 to 6. Fewer throw
			// IndexOutOfRangeException; extra ones are ignored. The row is a 10-wide blank cell,
			// five header texts (the first centered, the other four right-aligned), and another
			// 10-wide blank cell.
			UIElement BuildColumnHeaderRow(OrientedStackBinder rowBinder, params TextBlockBinder[] cellBinders)
			{
				var row = Create<AttachedProperties>();
				row.SetOrientation(Orientation.Horizontal);
				row.Children.Add(Apply(CreateFixedWidthText(), cellBinders[0]));
				row.Children.Add(Apply(CreateHeaderText(Keys.FirstColumnHeader(), TextAlignment.Center), cellBinders[1]));
				row.Children.Add(Apply(CreateHeaderText(Keys.SecondColumnHeader(), TextAlignment.Right), cellBinders[2]));
				row.Children.Add(Apply(CreateHeaderText(Keys.ThirdColumnHeader(), TextAlignment.Right), cellBinders[3]));
				row.Children.Add(Apply(CreateHeaderText(Keys.FourthColumnHeader(), TextAlignment.Right), cellBinders[4]));
				row.Children.Add(Apply(CreateHeaderText(Keys.FifthColumnHeader(), TextAlignment.Right), cellBinders[5]));
				row.Children.Add(Apply(CreateFixedWidthText(), cellBinders[6]));
				return Apply(row, rowBinder);
			}

			// Bold title and unwrapped text side by side. A non-null foreground colors both, while
			// null leaves both at their default color. For example, the detail column passes red
			// and the board column passes null.
			UIElement BuildTitleStack(string titleName, TextBlockBinder titleBinder, string textName, TextBlockBinder textBinder, ToolHost stackBinder, Brush foreground)
			{
				var stack = Create<StackPanel>();
				stack.Orientation = Orientation.Horizontal;

				var title = Create<TextBlock>();
				title.HorizontalAlignment = HorizontalAlignment.Left;
				title.Height = 21;
				title.Name = titleName;
				title.Margin = new Thickness(0, 0, 20, 0);
				title.FontWeight = FontWeights.Bold;
				// The null check matters: assigning null would replace the default foreground
				// rather than leave it alone.
				if (foreground != null)
				{
					title.Foreground = foreground;
				}
				stack.Children.Add(Apply(title, titleBinder));

				var text = Create<TextBlock>();
				text.Padding = new Thickness(5, 0, 0, 0);
				text.HorizontalAlignment = HorizontalAlignment.Left;
				text.TextWrapping = TextWrapping.NoWrap;
				text.Name = textName;
				if (foreground != null)
				{
					text.Foreground = foreground;
				}
				stack.Children.Add(Apply(text, textBinder));

				return Apply(stack, stackBinder);
			}

			// Caption and value pair in a horizontal row, both 21 high. The value is fixed at 120
			// wide and starts with placeholder text until its binder sets real content.
			UIElement BuildValueRow(string captionName, TextBlockBinder captionBinder, string valueName, TextBlockBinder valueBinder, OrientedStackBinder rowBinder, Brush foreground)
			{
				var row = Create<AttachedProperties>();
				row.SetOrientation(Orientation.Horizontal);

				var caption = Create<TextBlock>();
				caption.Height = 21;
				caption.Name = captionName;
				if (foreground != null)
				{
					caption.Foreground = foreground;
				}
				row.Children.Add(Apply(caption, captionBinder));

				var value = Create<TextBlock>();
				value.HorizontalAlignment = HorizontalAlignment.Left;
				value.Height = 21;
				value.Name = valueName;
				value.Width = 120;
				// Set before the binder is attached, so the placeholder is what shows if the
				// binder never assigns text.
				value.Text = Keys.PlaceholderText();
				if (foreground != null)
				{
					value.Foreground = foreground;
				}
				row.Children.Add(Apply(value, valueBinder));

				return Apply(row, rowBinder);
			}

			// Shared factory for every element built in this method. The new() and
			// FrameworkElement constraints exclude text elements such as Hyperlink and Run, which
			// are created directly instead. IsParsing is set immediately, before the caller
			// assigns any property.
			T Create<T>() where T : FrameworkElement, new()
			{
				var element = new T();
				element.IsParsing = true;
				return element;
			}

			// A Control used only to take up space. Thickness(10, 0) gives 10 units left and right
			// and none above or below.
			Control CreateSpacer()
			{
				var spacer = Create<Control>();
				spacer.Margin = new Thickness(10, 0);
				return spacer;
			}

			// The toggle's content is an Image that receives the given image binder. The caller
			// attaches the click binder to the returned toggle.
			ToggleButton CreateImageToggle(string name, ImageBinder imageBinder)
			{
				var toggle = Create<ToggleButton>();
				toggle.Name = name;
				toggle.Content = Apply(Create<Image>(), imageBinder);
				return toggle;
			}

			// Same shape as CreateImageToggle but returns a Button, so callers pair it with
			// ButtonClickBinder rather than ToggleClickBinder.
			Button CreateImageButton(string name, ImageBinder imageBinder)
			{
				var button = Create<Button>();
				button.Name = name;
				button.Content = Apply(Create<Image>(), imageBinder);
				return button;
			}

			MenuFlyoutItem CreateMenuItem(string name)
			{
				var item = Create<MenuFlyoutItem>();
				item.Name = name;
				return item;
			}

			// Adds a fixed caption to a named item. It is used for the four entries in submenu B.
			MenuFlyoutItem CreateTextMenuItem(string name, string text)
			{
				var item = CreateMenuItem(name);
				item.Text = text;
				return item;
			}

			// Named item drawn in blue. It is used for the three entries in submenu D.
			MenuFlyoutItem CreateBlueMenuItem(string name)
			{
				var item = CreateMenuItem(name);
				item.Foreground = SolidColorBrushHelper.Blue;
				return item;
			}

			// Every toggle entry in the menu is built here as MyToggleMenuFlyoutItem, so toggle
			// entries share that type.
			MyToggleMenuFlyoutItem CreateToggleItem(string name)
			{
				var item = Create<MyToggleMenuFlyoutItem>();
				item.Name = name;
				return item;
			}

			MenuFlyoutSubItem CreateSubItem(string name)
			{
				var item = Create<MenuFlyoutSubItem>();
				item.Name = name;
				return item;
			}

			// Returns the same item it was given, so a call can be nested directly inside Apply.
			// The generic parameter keeps the item's exact type, such as a toggle or plain item,
			// for the binder that follows.
			T WithImageTag<T>(T item, ImageBinder imageBinder) where T : FrameworkElement
			{
				item.Tag = Apply(Create<Image>(), imageBinder);
				return item;
			}

			// Padding comes from the caller: the first two fields pass zero, the later fields a
			// 5-unit left inset after each divider. The margin is always reset to zero.
			TextBlock CreateInfoText(string name, double minWidth, Thickness padding)
			{
				var text = Create<TextBlock>();
				text.Name = name;
				text.MinWidth = minWidth;
				text.Padding = padding;
				text.Margin = new Thickness(0);
				return text;
			}

			// A 1 by 15 light-gray block used as a vertical divider between status fields.
			UserControl CreateDivider()
			{
				var divider = Create<UserControl>();
				divider.Background = SolidColorBrushHelper.LightGray;
				divider.Width = 1;
				divider.Height = 15;
				return divider;
			}

			// Left-aligned text button with margin 5 and padding 3, used for the three buttons in
			// the first tab.
			Button CreateTabButton(string name, string content)
			{
				var button = Create<Button>();
				button.Name = name;
				button.Margin = new Thickness(5);
				button.Padding = new Thickness(3);
				button.HorizontalAlignment = HorizontalAlignment.Left;
				button.Content = content;
				return button;
			}

			// Both paths come from resource keys, so the difficulty and color boxes display and
			// select the same member names of their items. Width is fixed at 100.
			ComboBox CreateSelectorBox(string name)
			{
				var box = Create<ComboBox>();
				box.Name = name;
				box.DisplayMemberPath = Keys.DisplayMemberPath();
				box.SelectedValuePath = Keys.SelectedValuePath();
				box.Width = 100;
				return box;
			}

			// A 10-wide text used as the blank first and last cells of each header row.
			TextBlock CreateFixedWidthText()
			{
				var text = Create<TextBlock>();
				text.Width = 10;
				return text;
			}

			// Uses HorizontalTextAlignment, which aligns the text inside the block rather than
			// positioning the block itself.
			TextBlock CreateHeaderText(string content, TextAlignment alignment)
			{
				var text = Create<TextBlock>();
				text.Text = content;
				text.HorizontalTextAlignment = alignment;
				return text;
			}

			// Extra-bold button with a minimum width of 60 and a 5-unit right margin to its
			// neighbor. No content is set here, so its label comes from its binder.
			Button CreateActionButton(string name)
			{
				var button = Create<Button>();
				button.Name = name;
				button.FontWeight = FontWeights.ExtraBold;
				button.MinWidth = 60;
				button.Margin = new Thickness(0, 0, 5, 0);
				button.Height = 25;
				return button;
			}

			// Fixed at 36 by 25 with the caption from the caller. Unlike the action buttons it has
			// no margin, so the step buttons sit flush against each other.
			Button CreateStepButton(string name, string content)
			{
				var button = Create<Button>();
				button.Name = name;
				button.FontWeight = FontWeights.ExtraBold;
				button.Width = 36;
				button.Height = 25;
				button.Content = content;
				return button;
			}

			// Caption texts are 20 high with 5 units on each side, used above the branch list and
			// around the two editor boxes.
			TextBlock CreateCaptionText()
			{
				var text = Create<TextBlock>();
				text.Height = 20;
				text.Margin = new Thickness(5, 0, 5, 0);
				return text;
			}

			// Multi-line input: AcceptsReturn lets Enter insert line breaks, while NoWrap keeps
			// each line unwrapped. The minimum height comes from the caller, 150 for the primary
			// box and 100 for the secondary box.
			TextBox CreateEditorBox(string name, double minHeight)
			{
				var box = Create<TextBox>();
				box.Margin = new Thickness(0, 0, 5, 0);
				box.MinHeight = minHeight;
				box.TextWrapping = TextWrapping.NoWrap;
				box.AcceptsReturn = true;
				box.Name = name;
				box.IsReadOnly = false;
				return box;
			}
		}
	}
}

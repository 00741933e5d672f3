/*
 * Builds the whole visual tree of BindingPage in code. It first sets up a page-level name scope
 * and nine resources built on demand. It then fills a vertical root stack with, in order: a
 * toolbar holding a nested menu, a collapsed title, the chessboard, a collapsed status line, a
 * three-tab view, a collapsed notation input area and an empty collapsed bottom panel. Each
 * element gets IsParsing and its fixed properties in its initializer, then goes with a callback to
 * a ControlActionExtensions Configure method, and the result is what the parent receives.
 * Callbacks come either from a BindingInitializers object made for this call, which carries the
 * page as Owner and the scope as Names, or from CachedBindings.Instance. After the root becomes
 * Content, two page callbacks run through GenericApply, a BindingUpdater is stored in idw and
 * ReleaseWorkers is hooked to Loading.
 */
using System;
using Windows.UI;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using AttachedProperties = App.Flyouts.AttachedProperties;
using ContentHost = App.Flyouts.ContentHost;
using ControlActionExtensions = Hashing.ControlActionExtensions;
using DockPanel = Microsoft.Toolkit.Uwp.UI.Controls.DockPanel;
using MainBoard = IxreVik.Game.Chess.MainBoard;
using MyToggleMenuFlyoutItem = IxreVik.WpfControls.MyToggleMenuFlyoutItem;
using ResourceKeys = BindingNames.ResourceKeys;
using TabView = Microsoft.UI.Xaml.Controls.TabView;
using TabViewItem = Microsoft.UI.Xaml.Controls.TabViewItem;
using TabViewWidthMode = Microsoft.UI.Xaml.Controls.TabViewWidthMode;
using TemplatedItemsPanel = App.Controls.TemplatedItemsPanel;

namespace Pages
{
	internal sealed partial class BindingPage : Page
	{
		/// <summary>
		/// Builds the tree bottom-up: each element is given its children and configured before it
		/// is added to its parent, and the root reaches Content only once its whole tree exists.
		/// Its only effects are the Resources entries, the NameScope, Content, idw and the Loading
		/// subscription. A second call would overwrite the nine resource entries under the same
		/// keys, build a second scope and tree, and subscribe ReleaseWorkers again, so it runs
		/// twice on Loading.
		/// </summary>
		private void BuildLayout()
		{
			// One BindingInitializers serves the whole tree. Every initializers.X passed below is
			// a delegate bound to this instance, so the instance stays reachable for as long as
			// any of those delegates is held, including the Loading handler subscribed at the very
			// end.
			var initializers = new BindingInitializers();
			// Owner is assigned before any callback is handed out, so callbacks that run while the
			// tree is being built can already reach the page through it.
			initializers.Owner = this;
			// The scope is created once and kept in initializers.Names, then attached to the page
			// before the first element with a Name is made, so the page and the callbacks share
			// one scope from the start.
			initializers.Names = new NameScope();
			NameScope.SetNameScope(this, initializers.Names);
			// The page gets the same flag that every element built here gets first in its
			// initializer, except the two Hyperlinks and the Run. Nothing in this method clears
			// the flag on the page or on any element.
			IsParsing = true;

			// The nine resource entries are registered before any element exists, so lookups made
			// during construction can find them. Each entry holds a WeakResourceInitializer that
			// pairs this page with one CachedBindings.Instance factory instead of a built value.
			// If two ResourceKeys calls returned the same key, the indexer would keep only the
			// later entry.
			Resources[ResourceKeys.da()] = new Uno.UI.Xaml.WeakResourceInitializer(this, CachedBindings.Instance.CreateLabelCommand01);
			Resources[ResourceKeys.iv()] = new Uno.UI.Xaml.WeakResourceInitializer(this, CachedBindings.Instance.CreateLabelCommand02);
			Resources[ResourceKeys.iW()] = new Uno.UI.Xaml.WeakResourceInitializer(this, CachedBindings.Instance.CreateLabelCommand03);
			Resources[ResourceKeys.iw()] = new Uno.UI.Xaml.WeakResourceInitializer(this, CachedBindings.Instance.CreateLabelCommand04);
			Resources[ResourceKeys.iX()] = new Uno.UI.Xaml.WeakResourceInitializer(this, CachedBindings.Instance.CreateLabelCommand05);
			Resources[ResourceKeys.ix()] = new Uno.UI.Xaml.WeakResourceInitializer(this, CachedBindings.Instance.CreateLabelCommand06);
			Resources[ResourceKeys.iY()] = new Uno.UI.Xaml.WeakResourceInitializer(this, CachedBindings.Instance.CreateLabelCommand07);
			Resources[ResourceKeys.iy()] = new Uno.UI.Xaml.WeakResourceInitializer(this, CachedBindings.Instance.CreateLabelCommand08);
			Resources[ResourceKeys.dA()] = new Uno.UI.Xaml.WeakResourceInitializer(this, CachedBindings.Instance.CreateLabelCommand09);

			// A StackPanel with no Orientation stacks vertically, so its seven children appear top
			// to bottom in the order they are added: toolbar host, title, board, status bar, tabs,
			// notation panel, bottom panel. A Transparent brush rather than no background keeps
			// the empty parts of the root hit-testable.
			var layoutRoot = new StackPanel { IsParsing = true, Name = ResourceKeys.iZ(), Background = new SolidColorBrush(Colors.Transparent) };

			// Menu bar and toolbar
			var toolbarHost = new StackPanel { IsParsing = true, Name = ResourceKeys.JE() };
			// The toolbar is an AttachedProperties element that receives Orientation.Horizontal
			// through A. It is left-aligned and capped at 390 wide, so its 12 children (the menu
			// bar followed by 11 buttons and toggles, one of them collapsed) share at most 390
			// units.
			var toolbar = new AttachedProperties { IsParsing = true };
			toolbar.A(Orientation.Horizontal);
			toolbar.MaxWidth = 390d;
			toolbar.HorizontalAlignment = HorizontalAlignment.Left;

			// The menu bar has a single MenuBarItem, mainMenu. mainMenu's Title comes from
			// ResourceKeys, and its Tag holds an Image configured by BindImageSource. mainMenu
			// ends up with 18 entries, counted below by zero-based index.
			var menuBar = new MenuBar { IsParsing = true };
			var mainMenu = new MenuBarItem { IsParsing = true, Title = ResourceKeys.Je() };
			mainMenu.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageSource);

			// Index 0 is a submenu that gets no items in this method. It is passed straight to
			// ConfigureMenuFlyoutSubItem with InitializeSubMenu.
			var firstSubMenu = new MenuFlyoutSubItem { IsParsing = true, Name = ResourceKeys.Jg() };
			mainMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutSubItem(firstSubMenu, initializers.InitializeSubMenu));

			// Index 1 is a submenu with no Name of its own, unlike its three items. Each item gets
			// its own initializer and is added before the submenu itself is configured with
			// InitializeSubMenuAlt.
			var secondSubMenu = new MenuFlyoutSubItem { IsParsing = true };
			var secondSubItem1 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.JI() };
			secondSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(secondSubItem1, initializers.InitializeMenuItem));
			var secondSubItem2 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.Ji() };
			secondSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(secondSubItem2, initializers.InitializeMenuItemAlt));
			var secondSubItem3 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.JJ() };
			secondSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(secondSubItem3, initializers.InitializeMenuItemB));
			mainMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutSubItem(secondSubMenu, initializers.InitializeSubMenuAlt));

			// Index 2 is a submenu with ten entries in this order: one item, four toggles, four
			// items and one toggle. Every entry stores an Image in Tag, and each one passes
			// through the Configure method that matches its type, ConfigureMenuFlyoutItem or
			// ConfigureMyToggleMenuFlyoutItem.
			var thirdSubMenu = new MenuFlyoutSubItem { IsParsing = true };
			var thirdSubItem1 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.Jj() };
			// The Image is configured through its Bind callback before the item that holds it is
			// configured. So the image callback has already run by the time the item's own
			// initializer receives the item.
			thirdSubItem1.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageSourceAlt);
			thirdSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(thirdSubItem1, initializers.InitializeCommandMenuItem));
			var thirdSubToggle1 = new MyToggleMenuFlyoutItem { IsParsing = true, Name = ResourceKeys.JK() };
			thirdSubToggle1.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageSourceB);
			thirdSubMenu.Items.Add(ControlActionExtensions.ConfigureMyToggleMenuFlyoutItem(thirdSubToggle1, initializers.SetUpToggleItemOne));
			var thirdSubToggle2 = new MyToggleMenuFlyoutItem { IsParsing = true, Name = ResourceKeys.Jk() };
			thirdSubToggle2.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageOne);
			thirdSubMenu.Items.Add(ControlActionExtensions.ConfigureMyToggleMenuFlyoutItem(thirdSubToggle2, initializers.SetUpToggleItemTwo));
			var thirdSubToggle3 = new MyToggleMenuFlyoutItem { IsParsing = true, Name = ResourceKeys.JL() };
			thirdSubToggle3.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageTwo);
			thirdSubMenu.Items.Add(ControlActionExtensions.ConfigureMyToggleMenuFlyoutItem(thirdSubToggle3, initializers.SetUpToggleItemThree));
			// This fourth toggle starts collapsed, and this method never changes that. It stays
			// hidden unless something sets its Visibility later.
			var thirdSubToggle4 = new MyToggleMenuFlyoutItem { IsParsing = true, Name = ResourceKeys.Jl(), Visibility = Visibility.Collapsed };
			thirdSubToggle4.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageThree);
			thirdSubMenu.Items.Add(ControlActionExtensions.ConfigureMyToggleMenuFlyoutItem(thirdSubToggle4, initializers.SetUpToggleItemFour));
			// This item and the next are the only entries in this submenu whose Text is set here
			// from ResourceKeys. The other eight get no Text in this method.
			var thirdSubItem2 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.JM(), Text = ResourceKeys.Jm() };
			thirdSubItem2.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageFour);
			thirdSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(thirdSubItem2, initializers.InitializeMenuItemOne));
			var thirdSubItem3 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.JN(), Text = ResourceKeys.Jn() };
			thirdSubItem3.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageFive);
			thirdSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(thirdSubItem3, initializers.InitializeMenuItemTwo));
			var thirdSubItem4 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.JO() };
			thirdSubItem4.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageSix);
			thirdSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(thirdSubItem4, initializers.InitializeMenuItemThree));
			var thirdSubItem5 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.Jo() };
			thirdSubItem5.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageSeven);
			thirdSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(thirdSubItem5, initializers.InitializeMenuItemFour));
			var thirdSubToggle5 = new MyToggleMenuFlyoutItem { IsParsing = true, Name = ResourceKeys.JP() };
			thirdSubToggle5.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageEight);
			thirdSubMenu.Items.Add(ControlActionExtensions.ConfigureMyToggleMenuFlyoutItem(thirdSubToggle5, initializers.SetUpToggleItemFive));
			// The submenu is configured only after all ten entries are in place, and then becomes
			// index 2 of mainMenu.
			mainMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutSubItem(thirdSubMenu, initializers.InitializeSubItem));

			// Five plain items go directly onto mainMenu at indices 3 to 7. Each carries its own
			// Image in Tag and has its own initializer.
			var menuItem1 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.Jp() };
			menuItem1.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageNine);
			mainMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(menuItem1, initializers.InitializeMenuItemFive));
			var menuItem2 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.JQ() };
			menuItem2.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageTen);
			mainMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(menuItem2, initializers.InitializeMenuItemSix));
			var menuItem3 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.Jq() };
			menuItem3.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageEleven);
			mainMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(menuItem3, initializers.InitializeMenuItemSeven));
			var menuItem4 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.JR() };
			menuItem4.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageTwelve);
			mainMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(menuItem4, initializers.InitializeMenuItemEight));
			var menuItem5 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.Jr() };
			menuItem5.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageThirteen);
			mainMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(menuItem5, initializers.InitializeMenuItemNine));

			// The separator sits at index 8 and splits the first five direct items from the next
			// group. It is configured by CachedBindings.Instance, not by initializers.
			var menuSeparator = new MenuFlyoutSeparator { IsParsing = true };
			mainMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutSeparator(menuSeparator, CachedBindings.Instance.CompleteMenuFlyoutSeparator));

			// Indices 9 to 12 are four more items, each with an Image in Tag. The toggle follows
			// at 13, and menuItem10 at 14.
			var menuItem6 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.JS() };
			menuItem6.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageFourteen);
			mainMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(menuItem6, initializers.InitializeMenuItemTen));
			var menuItem7 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.Js() };
			menuItem7.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageSource1);
			mainMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(menuItem7, initializers.ConfigureMenuItem1));
			var menuItem8 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.JT() };
			menuItem8.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageSource2);
			mainMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(menuItem8, initializers.ConfigureMenuItem2));
			var menuItem9 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.Jt() };
			menuItem9.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageSource3);
			mainMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(menuItem9, initializers.ConfigureMenuItem3));
			// This is the only toggle placed directly on mainMenu. Because it is a
			// MyToggleMenuFlyoutItem, it goes through ConfigureMyToggleMenuFlyoutItem rather than
			// ConfigureMenuFlyoutItem.
			var menuToggle = new MyToggleMenuFlyoutItem { IsParsing = true, Name = ResourceKeys.JU() };
			menuToggle.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageSource4);
			mainMenu.Items.Add(ControlActionExtensions.ConfigureMyToggleMenuFlyoutItem(menuToggle, initializers.ConfigureToggleMenuItem1));
			var menuItem10 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.Ju() };
			menuItem10.Tag = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageSource5);
			mainMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(menuItem10, initializers.ConfigureMenuItem4));

			// Index 15 is a submenu of six items without images. Items 2, 4 and 5 start collapsed,
			// and items 3 and 5 have a blue Foreground, so item 5 is both blue and hidden. Each
			// blue item gets its own SolidColorBrush instance.
			var fourthSubMenu = new MenuFlyoutSubItem { IsParsing = true, Name = ResourceKeys.JV() };
			var fourthSubItem1 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.Jv() };
			fourthSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(fourthSubItem1, initializers.ConfigureMenuItem5));
			var fourthSubItem2 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.JW(), Visibility = Visibility.Collapsed };
			fourthSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(fourthSubItem2, initializers.ConfigureMenuItem6));
			var fourthSubItem3 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.Jw(), Foreground = new SolidColorBrush(Colors.Blue) };
			fourthSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(fourthSubItem3, initializers.ConfigureMenuItem7));
			var fourthSubItem4 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.JX(), Visibility = Visibility.Collapsed };
			fourthSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(fourthSubItem4, initializers.ConfigureMenuItem8));
			var fourthSubItem5 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.Jx(), Foreground = new SolidColorBrush(Colors.Blue), Visibility = Visibility.Collapsed };
			fourthSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(fourthSubItem5, initializers.ConfigureMenuItem9));
			var fourthSubItem6 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.JY() };
			fourthSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(fourthSubItem6, initializers.ConfigureMenuItem10));
			mainMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutSubItem(fourthSubMenu, initializers.ConfigureSubMenuItem1));

			// Index 16 is a submenu whose header and four items all get their Text here from
			// ResourceKeys, unlike most other menu entries.
			var copySubMenu = new MenuFlyoutSubItem { IsParsing = true, Name = ResourceKeys.Jy(), Text = ResourceKeys.JZ() };
			var copySubItem1 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.Jz(), Text = ResourceKeys.jA() };
			copySubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(copySubItem1, initializers.ConfigureMenuItem11));
			var copySubItem2 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.ja(), Text = ResourceKeys.jB() };
			copySubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(copySubItem2, initializers.ConfigureMenuItem12));
			var copySubItem3 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.jb(), Text = ResourceKeys.jC() };
			copySubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(copySubItem3, initializers.ConfigureMenuItem13));
			var copySubItem4 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.jc(), Text = ResourceKeys.jD() };
			copySubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(copySubItem4, initializers.ConfigureMenuItem14));
			mainMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutSubItem(copySubMenu, initializers.ConfigureSubMenuItem2));

			// Index 17, the last entry, nests two levels deep. It holds optionSubMenu (three blue
			// items and a blue submenu with no children) and algorithmSubMenu (a submenu of three
			// toggles and an empty submenu). Submenus are configured innermost first, and
			// engineSubMenu is configured last.
			var engineSubMenu = new MenuFlyoutSubItem { IsParsing = true, Name = ResourceKeys.jd(), Text = ResourceKeys.jE() };
			var optionSubMenu = new MenuFlyoutSubItem { IsParsing = true, Name = ResourceKeys.je() };
			var optionItem1 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.jF(), Foreground = new SolidColorBrush(Colors.Blue) };
			optionSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(optionItem1, initializers.ConfigureMenuItem15));
			var optionItem2 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.jf(), Foreground = new SolidColorBrush(Colors.Blue) };
			optionSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(optionItem2, initializers.ConfigureMenuItem16));
			var optionItem3 = new MenuFlyoutItem { IsParsing = true, Name = ResourceKeys.jG(), Foreground = new SolidColorBrush(Colors.Blue) };
			optionSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutItem(optionItem3, initializers.ConfigureMenuItem17));
			// layoutSubMenu has a header Text and a blue Foreground but gets no items in this
			// method. It is added as the fourth entry of optionSubMenu.
			var layoutSubMenu = new MenuFlyoutSubItem { IsParsing = true, Name = ResourceKeys.jg(), Text = ResourceKeys.jH(), Foreground = new SolidColorBrush(Colors.Blue) };
			optionSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutSubItem(layoutSubMenu, initializers.ConfigureSubMenuItem3));
			engineSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutSubItem(optionSubMenu, initializers.ConfigureSubMenuItem4));

			// algorithmSubMenu holds searchSubMenu, which has three toggles, followed by
			// otherSearchSubMenu, which gets no items here.
			var algorithmSubMenu = new MenuFlyoutSubItem { IsParsing = true, Name = ResourceKeys.jh() };
			var searchSubMenu = new MenuFlyoutSubItem { IsParsing = true, Name = ResourceKeys.jI() };
			var searchToggle1 = new MyToggleMenuFlyoutItem { IsParsing = true, Name = ResourceKeys.ji() };
			searchSubMenu.Items.Add(ControlActionExtensions.ConfigureMyToggleMenuFlyoutItem(searchToggle1, initializers.ConfigureToggleMenuItem2));
			var searchToggle2 = new MyToggleMenuFlyoutItem { IsParsing = true, Name = ResourceKeys.jJ() };
			searchSubMenu.Items.Add(ControlActionExtensions.ConfigureMyToggleMenuFlyoutItem(searchToggle2, initializers.ConfigureToggleMenuItem3));
			var searchToggle3 = new MyToggleMenuFlyoutItem { IsParsing = true, Name = ResourceKeys.jj() };
			searchSubMenu.Items.Add(ControlActionExtensions.ConfigureMyToggleMenuFlyoutItem(searchToggle3, initializers.ConfigureToggleMenuItem4));
			algorithmSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutSubItem(searchSubMenu, initializers.ConfigureSubMenuItem5));
			var otherSearchSubMenu = new MenuFlyoutSubItem { IsParsing = true, Name = ResourceKeys.jK() };
			algorithmSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutSubItem(otherSearchSubMenu, initializers.ConfigureSubMenuItem6));
			engineSubMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutSubItem(algorithmSubMenu, initializers.ConfigureSubMenuItem7));
			mainMenu.Items.Add(ControlActionExtensions.ConfigureMenuFlyoutSubItem(engineSubMenu, initializers.ConfigureSubMenuItem8));

			// mainMenu is configured only now, once all 18 entries are present, and becomes the
			// only item of menuBar. menuBar is then configured with CompleteMenuBar and becomes
			// the toolbar's first child, so it sits left of every button.
			menuBar.Items.Add(ControlActionExtensions.ConfigureMenuBarItem(mainMenu, initializers.ConfigureMenuBarItem));
			toolbar.Children.Add(ControlActionExtensions.ConfigureMenuBar(menuBar, CachedBindings.Instance.CompleteMenuBar));

			// From left to right after the menu come toolButton1, four toggles, four buttons, a
			// collapsed toggle and a last toggle. Each shows a configured Image as its Content
			// instead of text. Buttons go through ConfigureButton and toggles through
			// ConfigureToggleButton.
			var toolButton1 = new Button { IsParsing = true, Name = ResourceKeys.jk() };
			toolButton1.Content = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageSource6);
			toolbar.Children.Add(ControlActionExtensions.ConfigureButton(toolButton1, initializers.ConfigureButton));
			var toolToggle1 = new ToggleButton { IsParsing = true, Name = ResourceKeys.jL() };
			toolToggle1.Content = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.BindImageSource7);
			toolbar.Children.Add(ControlActionExtensions.ConfigureToggleButton(toolToggle1, initializers.ToggleButtonCommandA));
			var toolToggle2 = new ToggleButton { IsParsing = true, Name = ResourceKeys.jl() };
			toolToggle2.Content = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.ImageSourceA);
			toolbar.Children.Add(ControlActionExtensions.ConfigureToggleButton(toolToggle2, initializers.ToggleButtonCommandB));
			var toolToggle3 = new ToggleButton { IsParsing = true, Name = ResourceKeys.jM() };
			toolToggle3.Content = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.ImageSourceB);
			toolbar.Children.Add(ControlActionExtensions.ConfigureToggleButton(toolToggle3, initializers.ToggleButtonCommandC));
			var toolToggle4 = new ToggleButton { IsParsing = true, Name = ResourceKeys.jm() };
			toolToggle4.Content = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.ImageSourceC);
			toolbar.Children.Add(ControlActionExtensions.ConfigureToggleButton(toolToggle4, initializers.ToggleButtonCommandD));
			// Only this button and the next have Padding set, a uniform 3 on all four sides. The
			// other buttons and toggles keep their default padding.
			var toolButton2 = new Button { IsParsing = true, Name = ResourceKeys.jN(), Padding = new Thickness(3d) };
			toolButton2.Content = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.ImageSourceD);
			toolbar.Children.Add(ControlActionExtensions.ConfigureButton(toolButton2, initializers.ButtonCommandA));
			var toolButton3 = new Button { IsParsing = true, Name = ResourceKeys.jn(), Padding = new Thickness(3d) };
			toolButton3.Content = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.ImageSourceE);
			toolbar.Children.Add(ControlActionExtensions.ConfigureButton(toolButton3, initializers.ButtonCommandB));
			var toolButton4 = new Button { IsParsing = true, Name = ResourceKeys.jO() };
			toolButton4.Content = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.ImageSourceF);
			toolbar.Children.Add(ControlActionExtensions.ConfigureButton(toolButton4, initializers.ButtonCommandC));
			var toolButton5 = new Button { IsParsing = true, Name = ResourceKeys.jo() };
			toolButton5.Content = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.ImageSourceG);
			toolbar.Children.Add(ControlActionExtensions.ConfigureButton(toolButton5, initializers.ButtonCommandD));
			// This toggle starts collapsed. It is the only toggle here configured through
			// ToggleButtonStyleA instead of a ToggleButtonCommand callback.
			var toolToggle5 = new ToggleButton { IsParsing = true, Name = ResourceKeys.jP(), Visibility = Visibility.Collapsed };
			toolToggle5.Content = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.ImageSourceH);
			toolbar.Children.Add(ControlActionExtensions.ConfigureToggleButton(toolToggle5, initializers.ToggleButtonStyleA));
			var toolToggle6 = new ToggleButton { IsParsing = true, Name = ResourceKeys.jp() };
			toolToggle6.Content = ControlActionExtensions.ConfigureImage(new Image { IsParsing = true }, initializers.ImageSourceI);
			toolbar.Children.Add(ControlActionExtensions.ConfigureToggleButton(toolToggle6, initializers.ToggleButtonCommandE));

			// The toolbar is configured after all 12 children are in it. toolbarHost is configured
			// next and becomes the root's first child.
			toolbarHost.Children.Add(ControlActionExtensions.ConfigureElementHost(toolbar, CachedBindings.Instance.CompleteAttachedHost1));
			layoutRoot.Children.Add(ControlActionExtensions.ConfigureStackPanel(toolbarHost, initializers.StackPanelA));

			// Title and chessboard
			var titleText = new TextBlock { IsParsing = true, Name = ResourceKeys.jQ(), FontSize = 24d, Visibility = Visibility.Collapsed };
			// The title TextBlock (FontSize 24) starts collapsed and has no Text set here. It
			// becomes the root's second child.
			layoutRoot.Children.Add(ControlActionExtensions.ConfigureTextBlock(titleText, initializers.TextBlockA));

			// A Width of NaN means no fixed width in XAML layout, so the board takes its width
			// from layout. MinWidth and MinHeight keep it at least 200 by 200.
			var mainBoard = new MainBoard { IsParsing = true, Name = ResourceKeys.fP(), Width = double.NaN, MinWidth = 200d, MinHeight = 200d };
			layoutRoot.Children.Add(ControlActionExtensions.ConfigureMainBoard(mainBoard, initializers.BoardA));

			// Status line
			var statusBar = new StackPanel
			{
				IsParsing = true,
				Padding = new Thickness(5d, 5d, 0d, 0d),
				Margin = new Thickness(0d),
				Name = ResourceKeys.jq(),
				Orientation = Orientation.Horizontal,
				Background = new SolidColorBrush(Colors.Transparent),
				MinHeight = 26d,
				Visibility = Visibility.Collapsed
			};
			// statusBar, built just above, is horizontal, starts collapsed, has a MinHeight of 26
			// and is padded 5 on left and top only (Thickness runs left, top, right, bottom). Its
			// visible minimum widths before the links add up as 60+1+80+1+30+1+60+1 = 234. This
			// text is collapsed, so its MinWidth of 30 adds nothing.
			var statusText1 = new TextBlock { IsParsing = true, Name = ResourceKeys.jR(), Visibility = Visibility.Collapsed, MinWidth = 30d, Padding = new Thickness(0d), Margin = new Thickness(0d) };
			statusBar.Children.Add(ControlActionExtensions.ConfigureTextBlock(statusText1, initializers.TextBlockB));
			var statusText2 = new TextBlock { IsParsing = true, Name = ResourceKeys.jr(), MinWidth = 60d, Padding = new Thickness(0d), Margin = new Thickness(0d) };
			statusBar.Children.Add(ControlActionExtensions.ConfigureTextBlock(statusText2, initializers.TextBlockC));
			// Each separator is a bare UserControl 1 wide and 15 tall with a LightGray background,
			// which draws a thin vertical rule. Each of the four separators gets its own
			// CachedBindings callback.
			var statusSeparator1 = new UserControl { IsParsing = true, Background = new SolidColorBrush(Colors.LightGray), Width = 1d, Height = 15d };
			statusBar.Children.Add(ControlActionExtensions.ConfigureUserControl(statusSeparator1, CachedBindings.Instance.CompleteUserControl1));
			// From this text on, Padding is 5 on the left only, which spaces each text from the
			// separator before it. The first two texts have zero padding.
			var statusText3 = new TextBlock { IsParsing = true, Name = ResourceKeys.jS(), MinWidth = 80d, Padding = new Thickness(5d, 0d, 0d, 0d), Margin = new Thickness(0d) };
			statusBar.Children.Add(ControlActionExtensions.ConfigureTextBlock(statusText3, initializers.TextBlockD));
			var statusSeparator2 = new UserControl { IsParsing = true, Background = new SolidColorBrush(Colors.LightGray), Width = 1d, Height = 15d };
			statusBar.Children.Add(ControlActionExtensions.ConfigureUserControl(statusSeparator2, CachedBindings.Instance.CompleteUserControl2));
			var statusText4 = new TextBlock { IsParsing = true, Name = ResourceKeys.js(), MinWidth = 30d, Padding = new Thickness(5d, 0d, 0d, 0d), Margin = new Thickness(0d) };
			statusBar.Children.Add(ControlActionExtensions.ConfigureTextBlock(statusText4, initializers.TextBlockE));
			var statusSeparator3 = new UserControl { IsParsing = true, Background = new SolidColorBrush(Colors.LightGray), Width = 1d, Height = 15d };
			statusBar.Children.Add(ControlActionExtensions.ConfigureUserControl(statusSeparator3, CachedBindings.Instance.CompleteUserControl3));
			var statusText5 = new TextBlock { IsParsing = true, Name = ResourceKeys.jT(), MinWidth = 60d, Padding = new Thickness(5d, 0d, 0d, 0d), Margin = new Thickness(0d) };
			statusBar.Children.Add(ControlActionExtensions.ConfigureTextBlock(statusText5, initializers.TextBlockF));
			var statusSeparator4 = new UserControl { IsParsing = true, Background = new SolidColorBrush(Colors.LightGray), Width = 1d, Height = 15d };
			statusBar.Children.Add(ControlActionExtensions.ConfigureUserControl(statusSeparator4, CachedBindings.Instance.CompleteUserControl4));

			// A Hyperlink is not a UIElement, so it goes into the TextBlock's Inlines, and the
			// TextBlock is what joins the status bar. If the Uri constructor rejects the
			// ResourceKeys string, it throws here and nothing after this point is built.
			var linkText = new TextBlock { IsParsing = true, Padding = new Thickness(0d), Margin = new Thickness(0d) };
			var link = new Hyperlink { Name = ResourceKeys.jt(), NavigateUri = new Uri(ResourceKeys.jU(), UriKind.RelativeOrAbsolute) };
			linkText.Inlines.Add(ControlActionExtensions.ConfigureHyperlink(link, initializers.HyperlinkA));
			statusBar.Children.Add(ControlActionExtensions.ConfigureTextBlock(linkText, CachedBindings.Instance.CompleteTextBlock1));

			// This link text starts collapsed and is padded 5 on both sides. Its Run goes into the
			// Hyperlink and the Hyperlink into the TextBlock, configured innermost first: RunA,
			// then HyperlinkB, then TextBlockG. This Hyperlink has no NavigateUri set here.
			var runLinkText = new TextBlock { IsParsing = true, Name = ResourceKeys.ju(), Visibility = Visibility.Collapsed, Padding = new Thickness(5d, 0d, 5d, 0d), Margin = new Thickness(0d) };
			var runLink = new Hyperlink { Name = ResourceKeys.jV() };
			var runLinkRun = new Run { Name = ResourceKeys.jv() };
			runLink.Inlines.Add(ControlActionExtensions.ConfigureRun(runLinkRun, initializers.RunA));
			runLinkText.Inlines.Add(ControlActionExtensions.ConfigureHyperlink(runLink, initializers.HyperlinkB));
			statusBar.Children.Add(ControlActionExtensions.ConfigureTextBlock(runLinkText, initializers.TextBlockG));

			// The last two status texts use the same left padding of 5. statusBar is then
			// configured with StackPanelB and becomes the root's fourth child.
			var statusText6 = new TextBlock { IsParsing = true, Name = ResourceKeys.jW(), Padding = new Thickness(5d, 0d, 0d, 0d), Margin = new Thickness(0d) };
			statusBar.Children.Add(ControlActionExtensions.ConfigureTextBlock(statusText6, initializers.TextBlockH));
			var statusText7 = new TextBlock { IsParsing = true, Name = ResourceKeys.jw(), Padding = new Thickness(5d, 0d, 0d, 0d), Margin = new Thickness(0d) };
			statusBar.Children.Add(ControlActionExtensions.ConfigureTextBlock(statusText7, initializers.TextBlockI));
			layoutRoot.Children.Add(ControlActionExtensions.ConfigureStackPanel(statusBar, initializers.StackPanelB));

			// Tabs
			var mainTabs = new TabView { IsParsing = true, Name = ResourceKeys.jX(), TabWidthMode = TabViewWidthMode.Equal };

			// mainTabs was created just above with TabWidthMode.Equal, so its three tabs get the
			// same width. The content of each tab is a single element that starts collapsed: a
			// ScrollViewer for the first two tabs and a StackPanel for the third.
			var firstTab = new TabViewItem { IsParsing = true, Header = ResourceKeys.jx() };
			// The first tab's host is an AttachedProperties element that gets no A call, unlike
			// the toolbar and the list headers. It holds a horizontal row of three buttons
			// followed by an item panel.
			var firstTabScroller = new ScrollViewer { IsParsing = true, Visibility = Visibility.Collapsed };
			var firstTabHost = new AttachedProperties { IsParsing = true, Name = ResourceKeys.jY() };
			var firstTabButtons = new StackPanel { IsParsing = true, Orientation = Orientation.Horizontal };
			// The three buttons share a margin of 5, a padding of 3 and left alignment, and each
			// shows a ResourceKeys string as its Content rather than an image.
			var firstTabButton1 = new Button { IsParsing = true, Name = ResourceKeys.jy(), Margin = new Thickness(5d), Padding = new Thickness(3d), HorizontalAlignment = HorizontalAlignment.Left, Content = ResourceKeys.jZ() };
			firstTabButtons.Children.Add(ControlActionExtensions.ConfigureButton(firstTabButton1, initializers.ButtonE));
			var firstTabButton2 = new Button { IsParsing = true, Content = ResourceKeys.Jh(), Margin = new Thickness(5d), Padding = new Thickness(3d), Name = ResourceKeys.Gl(), HorizontalAlignment = HorizontalAlignment.Left };
			firstTabButtons.Children.Add(ControlActionExtensions.ConfigureButton(firstTabButton2, initializers.ButtonF));
			var firstTabButton3 = new Button { IsParsing = true, Name = ResourceKeys.jz(), Margin = new Thickness(5d), Padding = new Thickness(3d), HorizontalAlignment = HorizontalAlignment.Left, Content = ResourceKeys.KA() };
			firstTabButtons.Children.Add(ControlActionExtensions.ConfigureButton(firstTabButton3, initializers.ButtonG));
			firstTabHost.Children.Add(ControlActionExtensions.ConfigureStackPanel(firstTabButtons, CachedBindings.Instance.CompleteStackPanel1));
			// The ItemTemplate is a DataTemplate that pairs this page with the CreateNativeView1
			// factory. It is assigned before the panel is configured, so OtherControlA receives
			// the panel with its template already set.
			var firstTabItems = new TemplatedItemsPanel { IsParsing = true, Name = ResourceKeys.Ka() };
			firstTabItems.ItemTemplate = new DataTemplate(this, CachedBindings.Instance.CreateNativeView1);
			firstTabHost.Children.Add(ControlActionExtensions.ConfigureItemHost(firstTabItems, initializers.OtherControlA));
			// The wrapping runs from the inside out: host into scroller (FadedElementA), scroller
			// into tab (CompleteScrollViewer1), tab into mainTabs.TabItems (CompleteTabViewItem1).
			firstTabScroller.Content = ControlActionExtensions.ConfigureElementHost(firstTabHost, initializers.FadedElementA);
			firstTab.Content = ControlActionExtensions.ConfigureScrollViewer(firstTabScroller, CachedBindings.Instance.CompleteScrollViewer1);
			mainTabs.TabItems.Add(ControlActionExtensions.ConfigureTabViewItem(firstTab, CachedBindings.Instance.CompleteTabViewItem1));

			var secondTab = new TabViewItem { IsParsing = true, Header = ResourceKeys.dR() };
			var secondTabScroller = new ScrollViewer { IsParsing = true, Visibility = Visibility.Collapsed };
			var secondTabHost = new AttachedProperties { IsParsing = true };
			// The filter row starts collapsed and holds two label and ComboBox pairs. The labels
			// have no Text set here. Both ComboBoxes take DisplayMemberPath and SelectedValuePath
			// from the same two ResourceKeys calls, so items in either box are shown and valued
			// through the same property paths.
			var filterPanel = new StackPanel { IsParsing = true, Orientation = Orientation.Horizontal, Visibility = Visibility.Collapsed };
			var filterLabel1 = new TextBlock { IsParsing = true, Margin = new Thickness(1d, 0d, 1d, 0d) };
			filterPanel.Children.Add(ControlActionExtensions.ConfigureTextBlock(filterLabel1, CachedBindings.Instance.SetTextBlockText1));
			var filterComboBox1 = new ComboBox { IsParsing = true, Name = ResourceKeys.KB(), DisplayMemberPath = ResourceKeys.GP(), SelectedValuePath = ResourceKeys.Go(), Width = 100d };
			filterPanel.Children.Add(ControlActionExtensions.ConfigureComboBox(filterComboBox1, initializers.ComboBoxA));
			var filterLabel2 = new TextBlock { IsParsing = true, Margin = new Thickness(5d, 0d, 1d, 0d) };
			filterPanel.Children.Add(ControlActionExtensions.ConfigureTextBlock(filterLabel2, CachedBindings.Instance.SetTextBlockText2));
			var filterComboBox2 = new ComboBox { IsParsing = true, Name = ResourceKeys.Kb(), DisplayMemberPath = ResourceKeys.GP(), SelectedValuePath = ResourceKeys.Go(), Width = 100d };
			filterPanel.Children.Add(ControlActionExtensions.ConfigureComboBox(filterComboBox2, initializers.ComboBoxB));
			secondTabHost.Children.Add(ControlActionExtensions.ConfigureStackPanel(filterPanel, CachedBindings.Instance.CompleteStackPanel2));

			// The first three column headings are 80 wide and centered, and the fourth has no
			// width. The same four ResourceKeys texts are reused for listHeader2, so the two
			// headers read alike.
			var listHeader1 = new AttachedProperties { IsParsing = true };
			listHeader1.A(Orientation.Horizontal);
			var listHeader1Column1 = new TextBlock { IsParsing = true, Width = 80d, Text = ResourceKeys.KC(), HorizontalTextAlignment = TextAlignment.Center };
			listHeader1.Children.Add(ControlActionExtensions.ConfigureTextBlock(listHeader1Column1, CachedBindings.Instance.CompleteTextBlock2));
			var listHeader1Column2 = new TextBlock { IsParsing = true, Width = 80d, Text = ResourceKeys.Kc(), HorizontalTextAlignment = TextAlignment.Center };
			listHeader1.Children.Add(ControlActionExtensions.ConfigureTextBlock(listHeader1Column2, CachedBindings.Instance.CompleteTextBlock3));
			var listHeader1Column3 = new TextBlock { IsParsing = true, Width = 80d, Text = ResourceKeys.oV(), HorizontalTextAlignment = TextAlignment.Center };
			listHeader1.Children.Add(ControlActionExtensions.ConfigureTextBlock(listHeader1Column3, CachedBindings.Instance.CompleteTextBlock4));
			var listHeader1Column4 = new TextBlock { IsParsing = true, Text = ResourceKeys.ov(), HorizontalTextAlignment = TextAlignment.Center };
			listHeader1.Children.Add(ControlActionExtensions.ConfigureTextBlock(listHeader1Column4, CachedBindings.Instance.SetTextBlockScale1));
			secondTabHost.Children.Add(ControlActionExtensions.ConfigureElementHost(listHeader1, CachedBindings.Instance.CompleteAttachedHost2));

			// recordList1's rows come from the CreateNativeView2 template, and the list is
			// configured by ListViewA.
			var recordList1 = new ListView { IsParsing = true, Name = ResourceKeys.KD() };
			recordList1.ItemTemplate = new DataTemplate(this, CachedBindings.Instance.CreateNativeView2);
			secondTabHost.Children.Add(ControlActionExtensions.ConfigureListView(recordList1, initializers.ListViewA));

			// The second list block starts collapsed and mirrors the first: the same header layout
			// with its own callbacks (CompleteTextBlock5 to 7 and SetTextBlockScale2), then
			// recordList2 with the CreateNativeView3 template and InitializeListView.
			var secondListPanel = new StackPanel { IsParsing = true, Visibility = Visibility.Collapsed };
			var listHeader2 = new AttachedProperties { IsParsing = true };
			listHeader2.A(Orientation.Horizontal);
			var listHeader2Column1 = new TextBlock { IsParsing = true, Width = 80d, Text = ResourceKeys.KC(), HorizontalTextAlignment = TextAlignment.Center };
			listHeader2.Children.Add(ControlActionExtensions.ConfigureTextBlock(listHeader2Column1, CachedBindings.Instance.CompleteTextBlock5));
			var listHeader2Column2 = new TextBlock { IsParsing = true, Width = 80d, Text = ResourceKeys.Kc(), HorizontalTextAlignment = TextAlignment.Center };
			listHeader2.Children.Add(ControlActionExtensions.ConfigureTextBlock(listHeader2Column2, CachedBindings.Instance.CompleteTextBlock6));
			var listHeader2Column3 = new TextBlock { IsParsing = true, Width = 80d, Text = ResourceKeys.oV(), HorizontalTextAlignment = TextAlignment.Center };
			listHeader2.Children.Add(ControlActionExtensions.ConfigureTextBlock(listHeader2Column3, CachedBindings.Instance.CompleteTextBlock7));
			var listHeader2Column4 = new TextBlock { IsParsing = true, Text = ResourceKeys.ov(), HorizontalTextAlignment = TextAlignment.Center };
			listHeader2.Children.Add(ControlActionExtensions.ConfigureTextBlock(listHeader2Column4, CachedBindings.Instance.SetTextBlockScale2));
			secondListPanel.Children.Add(ControlActionExtensions.ConfigureElementHost(listHeader2, CachedBindings.Instance.CompleteAttachedHost3));
			var recordList2 = new ListView { IsParsing = true, Name = ResourceKeys.Kd() };
			recordList2.ItemTemplate = new DataTemplate(this, CachedBindings.Instance.CreateNativeView3);
			secondListPanel.Children.Add(ControlActionExtensions.ConfigureListView(recordList2, initializers.InitializeListView));
			secondTabHost.Children.Add(ControlActionExtensions.ConfigureStackPanel(secondListPanel, CachedBindings.Instance.CompleteStackPanel3));

			// The second tab's host is configured by
			// CachedBindings.Instance.SetAttachedHostScale1. The first tab's host is configured by
			// initializers.FadedElementA instead.
			secondTabScroller.Content = ControlActionExtensions.ConfigureElementHost(secondTabHost, CachedBindings.Instance.SetAttachedHostScale1);
			secondTab.Content = ControlActionExtensions.ConfigureScrollViewer(secondTabScroller, CachedBindings.Instance.CompleteScrollViewer2);
			mainTabs.TabItems.Add(ControlActionExtensions.ConfigureTabViewItem(secondTab, CachedBindings.Instance.CompleteTabViewItem2));

			// Only the third tab sets IsClosable to false; the other two leave it at its default.
			// Its content starts collapsed, and its first child is an empty StackPanel with a
			// margin of 10 on every side.
			var thirdTab = new TabViewItem { IsParsing = true, Header = ResourceKeys.KE(), IsClosable = false };
			var thirdTabContent = new StackPanel { IsParsing = true, Margin = new Thickness(0d, 0d, 0d, 0d), Visibility = Visibility.Collapsed };
			var thirdTabSpacer = new StackPanel { IsParsing = true, Margin = new Thickness(10d, 10d, 10d, 10d) };
			thirdTabContent.Children.Add(ControlActionExtensions.ConfigureStackPanel(thirdTabSpacer, CachedBindings.Instance.CompleteStackPanel4));

			// playersHost receives Orientation.Horizontal through A and holds two player panels.
			// Each panel is vertical, with a header (bold title and name) followed by three label
			// and value rows.
			var playersHost = new AttachedProperties { IsParsing = true, Name = ResourceKeys.Ke() };
			playersHost.A(Orientation.Horizontal);

			var firstPlayerPanel = new StackPanel { IsParsing = true, Name = ResourceKeys.KF(), Orientation = Orientation.Vertical };
			var firstPlayerHeader = new StackPanel { IsParsing = true, Orientation = Orientation.Horizontal };
			// The right margin of 20 separates the bold title from the name. The name does not
			// wrap and has a left padding of 5.
			var firstPlayerTitle = new TextBlock { IsParsing = true, HorizontalAlignment = HorizontalAlignment.Left, Height = 21d, Name = ResourceKeys.Hm(), Margin = new Thickness(0d, 0d, 20d, 0d), FontWeight = FontWeights.Bold };
			firstPlayerHeader.Children.Add(ControlActionExtensions.ConfigureTextBlock(firstPlayerTitle, initializers.InitializeHeaderText));
			var firstPlayerName = new TextBlock { IsParsing = true, Padding = new Thickness(5d, 0d, 0d, 0d), HorizontalAlignment = HorizontalAlignment.Left, TextWrapping = TextWrapping.NoWrap, Name = ResourceKeys.Kf() };
			firstPlayerHeader.Children.Add(ControlActionExtensions.ConfigureTextBlock(firstPlayerName, initializers.InitializeSubheaderText));
			firstPlayerPanel.Children.Add(ControlActionExtensions.ConfigureStackPanel(firstPlayerHeader, CachedBindings.Instance.CompleteStackPanel5));

			var firstPlayerRow1 = new AttachedProperties { IsParsing = true };
			firstPlayerRow1.A(Orientation.Horizontal);
			var firstPlayerRow1Label = new TextBlock { IsParsing = true, Height = 21d, Name = ResourceKeys.KG() };
			firstPlayerRow1.Children.Add(ControlActionExtensions.ConfigureTextBlock(firstPlayerRow1Label, initializers.InitializeCaptionText));
			// All six value TextBlocks across both panels start with the same ResourceKeys.KH()
			// text, a width of 120 and a height of 21, so every row lines up at the same size.
			var firstPlayerRow1Value = new TextBlock { IsParsing = true, HorizontalAlignment = HorizontalAlignment.Left, Height = 21d, Name = ResourceKeys.Kg(), Width = 120d, Text = ResourceKeys.KH() };
			firstPlayerRow1.Children.Add(ControlActionExtensions.ConfigureTextBlock(firstPlayerRow1Value, initializers.PositionCanvasText));
			firstPlayerPanel.Children.Add(ControlActionExtensions.ConfigureElementHost(firstPlayerRow1, CachedBindings.Instance.CompleteAttachedHost4));

			var firstPlayerRow2 = new AttachedProperties { IsParsing = true };
			firstPlayerRow2.A(Orientation.Horizontal);
			var firstPlayerRow2Label = new TextBlock { IsParsing = true, Height = 21d, Name = ResourceKeys.GU() };
			firstPlayerRow2.Children.Add(ControlActionExtensions.ConfigureTextBlock(firstPlayerRow2Label, initializers.InitializeFooterText));
			var firstPlayerRow2Value = new TextBlock { IsParsing = true, HorizontalAlignment = HorizontalAlignment.Left, Height = 21d, Name = ResourceKeys.Kh(), Width = 120d, Text = ResourceKeys.KH() };
			firstPlayerRow2.Children.Add(ControlActionExtensions.ConfigureTextBlock(firstPlayerRow2Value, initializers.InitializePlainText));
			firstPlayerPanel.Children.Add(ControlActionExtensions.ConfigureElementHost(firstPlayerRow2, CachedBindings.Instance.CompleteAttachedHost5));

			var firstPlayerRow3 = new AttachedProperties { IsParsing = true };
			firstPlayerRow3.A(Orientation.Horizontal);
			var firstPlayerRow3Label = new TextBlock { IsParsing = true, Height = 21d, Name = ResourceKeys.Gn() };
			firstPlayerRow3.Children.Add(ControlActionExtensions.ConfigureTextBlock(firstPlayerRow3Label, initializers.InitializeHintText));
			var firstPlayerRow3Value = new TextBlock { IsParsing = true, HorizontalAlignment = HorizontalAlignment.Left, Height = 21d, Name = ResourceKeys.KI(), Text = ResourceKeys.KH(), Width = 120d };
			firstPlayerRow3.Children.Add(ControlActionExtensions.ConfigureTextBlock(firstPlayerRow3Value, initializers.InitializeNoteText));
			firstPlayerPanel.Children.Add(ControlActionExtensions.ConfigureElementHost(firstPlayerRow3, CachedBindings.Instance.CompleteAttachedHost6));
			// The first panel is configured with InitializeStackPanelWithOpacity. The second panel
			// is configured with InitializeStackPanel instead.
			playersHost.Children.Add(ControlActionExtensions.ConfigureStackPanel(firstPlayerPanel, initializers.InitializeStackPanelWithOpacity));

			var secondPlayerPanel = new StackPanel { IsParsing = true, Name = ResourceKeys.Ki(), Orientation = Orientation.Vertical };
			var secondPlayerHeader = new StackPanel { IsParsing = true, Orientation = Orientation.Horizontal };
			// The second panel mirrors the first, but all eight of its TextBlocks have a red
			// Foreground. Each one gets its own SolidColorBrush instance rather than a shared
			// brush.
			var secondPlayerTitle = new TextBlock { IsParsing = true, HorizontalAlignment = HorizontalAlignment.Left, Height = 21d, Name = ResourceKeys.HC(), Margin = new Thickness(0d, 0d, 20d, 0d), FontWeight = FontWeights.Bold, Foreground = new SolidColorBrush(Colors.Red) };
			secondPlayerHeader.Children.Add(ControlActionExtensions.ConfigureTextBlock(secondPlayerTitle, initializers.InitializeSideText));
			var secondPlayerName = new TextBlock { IsParsing = true, Padding = new Thickness(5d, 0d, 0d, 0d), HorizontalAlignment = HorizontalAlignment.Left, TextWrapping = TextWrapping.NoWrap, Name = ResourceKeys.KJ(), Foreground = new SolidColorBrush(Colors.Red) };
			secondPlayerHeader.Children.Add(ControlActionExtensions.ConfigureTextBlock(secondPlayerName, initializers.InitializeSubtitleText));
			secondPlayerPanel.Children.Add(ControlActionExtensions.ConfigureStackPanel(secondPlayerHeader, CachedBindings.Instance.CompleteStackPanel6));

			var secondPlayerRow1 = new AttachedProperties { IsParsing = true };
			secondPlayerRow1.A(Orientation.Horizontal);
			var secondPlayerRow1Label = new TextBlock { IsParsing = true, Height = 21d, Name = ResourceKeys.GT(), Foreground = new SolidColorBrush(Colors.Red) };
			secondPlayerRow1.Children.Add(ControlActionExtensions.ConfigureTextBlock(secondPlayerRow1Label, initializers.InitializeGridRowZeroText));
			var secondPlayerRow1Value = new TextBlock { IsParsing = true, HorizontalAlignment = HorizontalAlignment.Left, Height = 21d, Name = ResourceKeys.Kj(), Text = ResourceKeys.KH(), Width = 120d, Foreground = new SolidColorBrush(Colors.Red) };
			secondPlayerRow1.Children.Add(ControlActionExtensions.ConfigureTextBlock(secondPlayerRow1Value, initializers.InitializeGridRowZeroLabel));
			secondPlayerPanel.Children.Add(ControlActionExtensions.ConfigureElementHost(secondPlayerRow1, CachedBindings.Instance.CompleteAttachedHost7));

			var secondPlayerRow2 = new AttachedProperties { IsParsing = true };
			secondPlayerRow2.A(Orientation.Horizontal);
			var secondPlayerRow2Label = new TextBlock { IsParsing = true, Height = 21d, Name = ResourceKeys.GV(), Foreground = new SolidColorBrush(Colors.Red) };
			secondPlayerRow2.Children.Add(ControlActionExtensions.ConfigureTextBlock(secondPlayerRow2Label, initializers.InitializeGridRowOneText));
			var secondPlayerRow2Value = new TextBlock { IsParsing = true, HorizontalAlignment = HorizontalAlignment.Left, Height = 21d, Name = ResourceKeys.KK(), Text = ResourceKeys.KH(), Width = 120d, Foreground = new SolidColorBrush(Colors.Red) };
			secondPlayerRow2.Children.Add(ControlActionExtensions.ConfigureTextBlock(secondPlayerRow2Value, initializers.GeometryHelper));
			secondPlayerPanel.Children.Add(ControlActionExtensions.ConfigureElementHost(secondPlayerRow2, CachedBindings.Instance.CompleteAttachedHost8));

			var secondPlayerRow3 = new AttachedProperties { IsParsing = true };
			secondPlayerRow3.A(Orientation.Horizontal);
			var secondPlayerRow3Label = new TextBlock { IsParsing = true, Foreground = new SolidColorBrush(Colors.Red), Height = 21d, Name = ResourceKeys.He() };
			secondPlayerRow3.Children.Add(ControlActionExtensions.ConfigureTextBlock(secondPlayerRow3Label, initializers.InitializeGridRowTwoText));
			var secondPlayerRow3Value = new TextBlock { IsParsing = true, HorizontalAlignment = HorizontalAlignment.Left, Foreground = new SolidColorBrush(Colors.Red), Height = 21d, Name = ResourceKeys.Kk(), Text = ResourceKeys.KH(), Width = 120d };
			secondPlayerRow3.Children.Add(ControlActionExtensions.ConfigureTextBlock(secondPlayerRow3Value, initializers.InitializeGridRowTwoLabel));
			secondPlayerPanel.Children.Add(ControlActionExtensions.ConfigureElementHost(secondPlayerRow3, CachedBindings.Instance.CompleteAttachedHost9));
			playersHost.Children.Add(ControlActionExtensions.ConfigureStackPanel(secondPlayerPanel, initializers.InitializeStackPanel));

			// playersHost is configured by InitializeOverlay and the tab content by
			// SetStackPanelScale1. The tab is then added third, and mainTabs is configured only
			// after all three tabs are in it, becoming the root's fifth child.
			thirdTabContent.Children.Add(ControlActionExtensions.ConfigureElementHost(playersHost, initializers.InitializeOverlay));
			thirdTab.Content = ControlActionExtensions.ConfigureStackPanel(thirdTabContent, CachedBindings.Instance.SetStackPanelScale1);
			mainTabs.TabItems.Add(ControlActionExtensions.ConfigureTabViewItem(thirdTab, CachedBindings.Instance.CompleteTabViewItem3));
			layoutRoot.Children.Add(ControlActionExtensions.ConfigureTabView(mainTabs, initializers.InitializeTabView));

			// Notation input area
			var notationPanel = new StackPanel { IsParsing = true, Name = ResourceKeys.KL(), Visibility = Visibility.Collapsed };
			// notationPanel, created just above, starts collapsed. Its first child is a named
			// ContentHost configured through ConfigureElementTarget. Its second child is the dock
			// built below.
			var notationHost = new ContentHost { IsParsing = true, Name = ResourceKeys.Kl() };
			notationPanel.Children.Add(ControlActionExtensions.ConfigureElementTarget(notationHost, initializers.InitializeCustomElement));

			// notationDock receives the action buttons, the symbol buttons and inputDock in that
			// order. With LastChildFill, the child added last, inputDock, takes the remaining
			// space, so adding another child after it would take that role away from it.
			var notationDock = new DockPanel { IsParsing = true, LastChildFill = true };
			// The action buttons are right-aligned in a row 30 high. Both buttons are ExtraBold
			// with a MinWidth of 60, a height of 25 and a right margin of 5, and neither has
			// Content set here.
			var actionButtons = new StackPanel { IsParsing = true, Name = ResourceKeys.KM(), Margin = new Thickness(0d, 0d, 5d, 5d), Height = 30d, HorizontalAlignment = HorizontalAlignment.Right, Orientation = Orientation.Horizontal };
			var actionButton1 = new Button { IsParsing = true, Name = ResourceKeys.Km(), FontWeight = FontWeights.ExtraBold, MinWidth = 60d, Margin = new Thickness(0d, 0d, 5d, 0d), Height = 25d };
			actionButtons.Children.Add(ControlActionExtensions.ConfigureButton(actionButton1, initializers.InitializeStyledButtonContent));
			var actionButton2 = new Button { IsParsing = true, Name = ResourceKeys.KN(), FontWeight = FontWeights.ExtraBold, MinWidth = 60d, Margin = new Thickness(0d, 0d, 5d, 0d), Height = 25d };
			actionButtons.Children.Add(ControlActionExtensions.ConfigureButton(actionButton2, initializers.InitializeStyledButtonAlt));
			notationDock.Children.Add(ControlActionExtensions.ConfigureStackPanel(actionButtons, initializers.InitializeDockedStackPanel));

			// The symbol row starts with a button of MinWidth 30 and a right margin of 2, followed
			// by four fixed 36×25 buttons whose Content comes from ResourceKeys. That gives a
			// minimum width of 30+2+4×36 = 176 plus the row's right margin of 5.
			var symbolButtons = new StackPanel { IsParsing = true, Name = ResourceKeys.Kn(), Margin = new Thickness(0d, 5d, 5d, 5d), Height = 30d, HorizontalAlignment = HorizontalAlignment.Right, Orientation = Orientation.Horizontal };
			var symbolButton1 = new Button { IsParsing = true, Name = ResourceKeys.KO(), Content = ResourceKeys.Ko(), MinWidth = 30d, Margin = new Thickness(0d, 0d, 2d, 0d), Height = 25d };
			symbolButtons.Children.Add(ControlActionExtensions.ConfigureButton(symbolButton1, initializers.InitializeStyledButtonMinor));
			var symbolButton2 = new Button { IsParsing = true, Name = ResourceKeys.fU(), FontWeight = FontWeights.ExtraBold, Width = 36d, Height = 25d, Content = ResourceKeys.fu() };
			symbolButtons.Children.Add(ControlActionExtensions.ConfigureButton(symbolButton2, initializers.InitializeSecondaryButton));
			var symbolButton3 = new Button { IsParsing = true, Name = ResourceKeys.fV(), FontWeight = FontWeights.ExtraBold, Width = 36d, Height = 25d, Content = ResourceKeys.ca() };
			symbolButtons.Children.Add(ControlActionExtensions.ConfigureButton(symbolButton3, initializers.InitializeTertiaryButton));
			var symbolButton4 = new Button { IsParsing = true, Name = ResourceKeys.fv(), FontWeight = FontWeights.ExtraBold, Width = 36d, Height = 25d, Content = ResourceKeys.cB() };
			symbolButtons.Children.Add(ControlActionExtensions.ConfigureButton(symbolButton4, initializers.InitializeQuaternaryButton));
			var symbolButton5 = new Button { IsParsing = true, Name = ResourceKeys.fW(), FontWeight = FontWeights.ExtraBold, Width = 36d, Height = 25d, Content = ResourceKeys.fw() };
			symbolButtons.Children.Add(ControlActionExtensions.ConfigureButton(symbolButton5, initializers.InitializeQuinaryButton));
			notationDock.Children.Add(ControlActionExtensions.ConfigureStackPanel(symbolButtons, initializers.InitializeDockedStackPanelAlt));

			// inputDock (MinWidth 250) wraps inputInnerDock (MinWidth 120). In inputInnerDock the
			// move list and its label come first, and textInputDock is added last so that
			// LastChildFill gives it the leftover space.
			var inputDock = new DockPanel { IsParsing = true, MinWidth = 250d };
			var inputInnerDock = new DockPanel { IsParsing = true, MinWidth = 120d, LastChildFill = true };
			// The move list has a fixed height of 180, allows a single selection and builds its
			// rows from the CreateNativeView4 template.
			var moveList = new ListView { IsParsing = true, MinWidth = 120d, Height = 180d, Name = ResourceKeys.fQ(), SelectionMode = ListViewSelectionMode.Single };
			moveList.ItemTemplate = new DataTemplate(this, CachedBindings.Instance.CreateNativeView4);
			inputInnerDock.Children.Add(ControlActionExtensions.ConfigureListView(moveList, initializers.InitializeScrollingListView));
			var moveListLabel = new TextBlock { IsParsing = true, Height = 20d, Margin = new Thickness(5d, 0d, 5d, 0d) };
			inputInnerDock.Children.Add(ControlActionExtensions.ConfigureTextBlock(moveListLabel, CachedBindings.Instance.SetTextBlockDock1));

			// textInputDock stacks a label, an input box, a result label and a result box. Its
			// minimum height is 20+150+20+100 = 290. With LastChildFill, the result box, added
			// last, absorbs any extra space.
			var textInputDock = new DockPanel { IsParsing = true, Name = ResourceKeys.fR(), LastChildFill = true };
			var inputLabel = new TextBlock { IsParsing = true, Height = 20d, Margin = new Thickness(5d, 0d, 5d, 0d) };
			textInputDock.Children.Add(ControlActionExtensions.ConfigureTextBlock(inputLabel, CachedBindings.Instance.SetTextBlockDock2));
			// Both text boxes accept Return, do not wrap and set IsReadOnly to false explicitly,
			// so both can be edited.
			var inputBox = new TextBox { IsParsing = true, Margin = new Thickness(0d, 0d, 5d, 0d), MinHeight = 150d, TextWrapping = TextWrapping.NoWrap, AcceptsReturn = true, Name = ResourceKeys.fS(), IsReadOnly = false };
			textInputDock.Children.Add(ControlActionExtensions.ConfigureTextBox(inputBox, initializers.InitializeDockedTextBox));
			var resultLabel = new TextBlock { IsParsing = true, Name = ResourceKeys.fs(), Height = 20d, Margin = new Thickness(5d, 0d, 5d, 0d) };
			textInputDock.Children.Add(ControlActionExtensions.ConfigureTextBlock(resultLabel, initializers.InitializeDockedTextBlock));
			var resultBox = new TextBox { IsParsing = true, Margin = new Thickness(0d, 0d, 5d, 0d), MinHeight = 100d, TextWrapping = TextWrapping.NoWrap, AcceptsReturn = true, Name = ResourceKeys.fT(), IsReadOnly = false };
			textInputDock.Children.Add(ControlActionExtensions.ConfigureTextBox(resultBox, initializers.InitializeTextBox));
			// The docks close from the inside out: textInputDock, then inputInnerDock, inputDock
			// and notationDock. notationPanel is configured last and becomes the root's sixth
			// child.
			inputInnerDock.Children.Add(ControlActionExtensions.ConfigureDockPanel(textInputDock, initializers.InitializeDockPanel));

			inputDock.Children.Add(ControlActionExtensions.ConfigureDockPanel(inputInnerDock, CachedBindings.Instance.CompleteDockPanel1));
			notationDock.Children.Add(ControlActionExtensions.ConfigureDockPanel(inputDock, CachedBindings.Instance.SetDockPanelDock1));
			notationPanel.Children.Add(ControlActionExtensions.ConfigureDockPanel(notationDock, CachedBindings.Instance.CompleteDockPanel2));
			layoutRoot.Children.Add(ControlActionExtensions.ConfigureStackPanel(notationPanel, initializers.InitializeStackPanelD));

			// bottomPanel starts collapsed and gets no children in this method. It becomes the
			// root's seventh and last child.
			var bottomPanel = new StackPanel { IsParsing = true, Name = ResourceKeys.KP(), Visibility = Visibility.Collapsed };
			layoutRoot.Children.Add(ControlActionExtensions.ConfigureStackPanel(bottomPanel, initializers.InitializeStackPanelLower));

			// The root is configured last, with InitializeStackPanelE, and only then assigned to
			// Content. This is the point at which the finished tree joins the page.
			Content = ControlActionExtensions.ConfigureStackPanel(layoutRoot, initializers.InitializeStackPanelE);

			// The inner GenericApply runs SetPageName1 on the page, and its result is the target
			// the outer call hands to InitializePage. Both run after Content is set, so they see
			// the complete tree.
			Uno.UI.Helpers.Xaml.ApplyExtensions.GenericApply<BindingPage>(
				Uno.UI.Helpers.Xaml.ApplyExtensions.GenericApply<BindingPage>(this, CachedBindings.Instance.SetPageName1),
				initializers.InitializePage);
			// idw is assigned only after Content and both page callbacks, so the BindingUpdater
			// constructor receives a page whose tree is already complete.
			idw = new BindingUpdater(this);
			// ReleaseWorkers runs when Loading fires, not during this method. The subscription
			// keeps the initializers instance referenced from the page's event.
			Loading += initializers.ReleaseWorkers;
		}
	}
}

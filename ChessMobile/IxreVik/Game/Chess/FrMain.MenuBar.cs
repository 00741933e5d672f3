/*
 * Configures the FrMain page's menu bar and toolbar elements as they are created: menu items,
 * submenus, toggle menu items, the menu bar item, toolbar buttons and toolbar images. Most Init
 * methods follow one order. They register the element by name in the shared nameScope, hand the
 * bare element to OwnerPage through a Set call, apply a style and any text or command resources,
 * and attach a click or loaded handler. They then hand the finished element back through a
 * Complete call and end with CreationComplete. Toolbar images and two toggle buttons get OneWay
 * bindings whose values come from ChessViewModelBindings getters evaluated against OwnerPage, with
 * the resolving delegates cached in fields on first use.
 */
using System;

namespace IxreVik.Game.Chess
{
	internal partial class FrMain : global::Windows.UI.Xaml.Controls.Page
	{
		private sealed partial class ChessBoardBindings
		{
			/// <summary>
			/// Builds the language submenu from the "MiLanguage.Text" string resource and the base
			/// submenu style. Registering the name first means a lookup of "miLanguage" in the name
			/// scope finds this element even while the rest of this method is still configuring it.
			/// </summary>
			internal void InitSubMenuA(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem cy)
			{
				nameScope.RegisterName(@"miLanguage", cy);
				// The page receives the element twice: here, before text and style exist, and
				// again at CompleteMiLanguage once they are applied. Page code that needs the
				// style or text must therefore run in the Complete step.
				OwnerPage.SetMiLanguage(cy);
				// A locally set Text outranks any Text setter inside the style applied on the next
				// line, so the resource string is what shows even though the style comes
				// afterwards.
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("MiLanguage.Text", null, null, null);
				// The style is looked up by the key "MenuFlyoutSubItemBaseStyle" through the
				// resolver singleton with the app's parse context. With isThemeResourceExtension
				// false, it is treated as a static resource reference rather than one that follows
				// theme changes.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuFlyoutSubItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				OwnerPage.CompleteMiLanguage(cy);
				// CreationComplete comes last in every Init method here, after the page's Complete
				// hook has run.
				cy.CreationComplete();
			}

			/// <summary>
			/// Builds the undo-move menu item with its own UndoMoveClickHandler, the name
			/// "niUndoMove", the base item style and a Click subscription. No Text is set in this
			/// method.
			/// </summary>
			internal void InitMenuItemA(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				// A new handler object is created for this element and is not shared with any
				// other menu item.
				var cz = new UndoMoveClickHandler();
				nameScope.RegisterName(@"niUndoMove", cy);
				OwnerPage.SetNiUndoMove(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuFlyoutItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// The handler gets the page's weak reference before it is subscribed, so it
				// already has its target when the first click can fire. Because the reference is
				// weak, this subscription does not keep the page reachable through the handler.
				cz.__WeakReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				// Event subscription adds rather than replaces. Calling this method twice on the
				// same item would leave two handlers, and one click would then run both.
				cy.Click += cz.Invoke;
				OwnerPage.CompleteNiUndoMove(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Same steps as InitMenuItemA for the item named "niRegretGo", with a
			/// RegretGoClickHandler and the page's SetNiRegretGo and CompleteNiRegretGo hooks.
			/// </summary>
			internal void InitMenuItemB(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				var cz = new RegretGoClickHandler();
				nameScope.RegisterName(@"niRegretGo", cy);
				OwnerPage.SetNiRegretGo(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuFlyoutItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cz.__WeakReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += cz.Invoke;
				OwnerPage.CompleteNiRegretGo(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Same steps as InitMenuItemA for "niRedoGo", using a RedoGoClickHandler and its own
			/// pair of page hooks.
			/// </summary>
			internal void InitMenuItemC(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				var cz = new RedoGoClickHandler();
				nameScope.RegisterName(@"niRedoGo", cy);
				OwnerPage.SetNiRedoGo(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuFlyoutItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cz.__WeakReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += cz.Invoke;
				OwnerPage.CompleteNiRedoGo(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Same steps as InitMenuItemA for "niTransitionGo", using a TransitionGoClickHandler.
			/// </summary>
			internal void InitMenuItemD(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				var cz = new TransitionGoClickHandler();
				nameScope.RegisterName(@"niTransitionGo", cy);
				OwnerPage.SetNiTransitionGo(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuFlyoutItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cz.__WeakReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += cz.Invoke;
				OwnerPage.CompleteNiTransitionGo(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// The "miGo" submenu gets only its name, base submenu style and the page hooks. Unlike
			/// miLanguage, no text and no handler are set here.
			/// </summary>
			internal void InitSubMenuB(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem cy)
			{
				nameScope.RegisterName(@"miGo", cy);
				OwnerPage.SetMiGo(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuFlyoutSubItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				OwnerPage.CompleteMiGo(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// The stop-engine item takes its Text from the "MiMe.Text" string resource. Setting it
			/// after the style is still effective, because a local value takes precedence over a
			/// style setter whatever the order.
			/// </summary>
			internal void InitMenuItemE(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				var cz = new StopEngineClickHandler();
				nameScope.RegisterName(@"niStopEngine", cy);
				OwnerPage.SetNiStopEngine(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuFlyoutItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("MiMe.Text", null, null, null);
				cz.__WeakReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += cz.Invoke;
				OwnerPage.CompleteNiStopEngine(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// The videos item follows the InitMenuItemE pattern, with Text from "MiVideo.Text" and
			/// a VideosClickHandler on Click.
			/// </summary>
			internal void InitMenuItemF(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				var cz = new VideosClickHandler();
				nameScope.RegisterName(@"niVideos", cy);
				OwnerPage.SetNiVideos(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuFlyoutItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("MiVideo.Text", null, null, null);
				cz.__WeakReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += cz.Invoke;
				OwnerPage.CompleteNiVideos(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// The histories item follows the same pattern, with Text from "MiHistory.Text" and a
			/// HistoriesClickHandler on Click.
			/// </summary>
			internal void InitMenuItemG(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				var cz = new HistoriesClickHandler();
				nameScope.RegisterName(@"niHistories", cy);
				OwnerPage.SetNiHistories(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuFlyoutItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("MiHistory.Text", null, null, null);
				cz.__WeakReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += cz.Invoke;
				OwnerPage.CompleteNiHistories(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// The find-history-move submenu reacts to Loaded rather than Click. Its handler runs
			/// when the submenu element is loaded into the visual tree, and Loaded can be raised
			/// again each time the element is loaded after being unloaded.
			/// </summary>
			internal void InitSubMenuC(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem cy)
			{
				var cz = new FindHistoryMoveLoadedHandler();
				nameScope.RegisterName(@"miFindHistoryMove", cy);
				OwnerPage.SetMiFindHistoryMove(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuFlyoutSubItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// Loaded is declared on FrameworkElement, so the next line casts the submenu to
				// reach it. As with the click handlers, the weak reference is assigned before the
				// subscription.
				cz.__WeakReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				((global::Windows.UI.Xaml.FrameworkElement)cy).Loaded += cz.Invoke;
				OwnerPage.CompleteMiFindHistoryMove(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// The toolbar-position submenu gets its Text from "MiToolbarPosition.Text" and the
			/// base submenu style. Its child toggle items are built by the three InitToggleItem
			/// methods.
			/// </summary>
			internal void InitSubMenuD(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem cy)
			{
				nameScope.RegisterName(@"miToolbarPosition", cy);
				OwnerPage.SetMiToolbarPosition(cy);
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("MiToolbarPosition.Text", null, null, null);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuFlyoutSubItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				OwnerPage.CompleteMiToolbarPosition(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Toggle items are MyToggleMenuFlyoutItem elements styled with
			/// "MenuFlyoutKeepCloseToggleItemBaseStyle" instead of the plain item style. Each has
			/// its own click handler and its own Set and Complete hooks, with Text from a string
			/// resource set after the style.
			/// </summary>
			internal void InitToggleItemA(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem cy)
			{
				var cz = new ToolbarPositionTopClickHandler();
				nameScope.RegisterName(@"niToolbarPositionTop", cy);
				OwnerPage.SetNiToolbarPositionTop(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuFlyoutKeepCloseToggleItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("MiToolbarPositionLeft.Text", null, null, null);
				cz.__WeakReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += cz.Invoke;
				OwnerPage.CompleteNiToolbarPositionTop(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Same steps as InitToggleItemA for "niToolbarPositionBottom", with a
			/// ToolbarPositionBottomClickHandler.
			/// </summary>
			internal void InitToggleItemB(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem cy)
			{
				var cz = new ToolbarPositionBottomClickHandler();
				nameScope.RegisterName(@"niToolbarPositionBottom", cy);
				OwnerPage.SetNiToolbarPositionBottom(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuFlyoutKeepCloseToggleItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("MiToolbarPositionRight.Text", null, null, null);
				cz.__WeakReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += cz.Invoke;
				OwnerPage.CompleteNiToolbarPositionBottom(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Same steps as InitToggleItemA for "niToolbarPositionLeft", with a
			/// ToolbarPositionLeftClickHandler.
			/// </summary>
			internal void InitToggleItemC(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem cy)
			{
				var cz = new ToolbarPositionLeftClickHandler();
				nameScope.RegisterName(@"niToolbarPositionLeft", cy);
				OwnerPage.SetNiToolbarPositionLeft(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuFlyoutKeepCloseToggleItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("MiToolbarPositionTop.Text", null, null, null);
				cz.__WeakReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += cz.Invoke;
				OwnerPage.CompleteNiToolbarPositionLeft(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// The skin submenu gets Text from "MiSkin.Text" and the base submenu style, with no
			/// handler attached.
			/// </summary>
			internal void InitSubMenuE(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem cy)
			{
				nameScope.RegisterName(@"miSkin", cy);
				OwnerPage.SetMiSkin(cy);
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("MiSkin.Text", null, null, null);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuFlyoutSubItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				OwnerPage.CompleteMiSkin(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Here the style is applied before Text, the reverse of miSkin. Because a local value
			/// beats a style setter, both orders give the same displayed text.
			/// </summary>
			internal void InitSubMenuF(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem cy)
			{
				nameScope.RegisterName(@"miToolLanguage", cy);
				OwnerPage.SetMiToolLanguage(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuFlyoutSubItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("MiToolLanguage.Text", null, null, null);
				OwnerPage.CompleteMiToolLanguage(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// The who-first submenu gets Text from "MiWhoFirst.Text", the base submenu style and
			/// the page hooks.
			/// </summary>
			internal void InitSubMenuG(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem cy)
			{
				nameScope.RegisterName(@"miWhoFirst", cy);
				OwnerPage.SetMiWhoFirst(cy);
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("MiWhoFirst.Text", null, null, null);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuFlyoutSubItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				OwnerPage.CompleteMiWhoFirst(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// The ply submenu gets no Text here, only its name, style and page hooks.
			/// </summary>
			internal void InitSubMenuH(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem cy)
			{
				nameScope.RegisterName(@"miPly", cy);
				OwnerPage.SetMiPly(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuFlyoutSubItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				OwnerPage.CompleteMiPly(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// The menu bar item registers no name and has no Set hook. In this file the page is
			/// handed it only through CompleteMenuBarItem, after its style is applied.
			/// </summary>
			internal void InitMenuBarItem(global::Windows.UI.Xaml.Controls.MenuBarItem cy)
			{
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "MenuBarItemBaseStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				OwnerPage.CompleteMenuBarItem(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Binds the first toolbar image's Source OneWay. BindingApply passes the new Binding
			/// to ResolveSourceBindingA, which attaches a getter evaluated against OwnerPage. The
			/// resolver delegate is created on the first call and stored in imageSourceHandlerOne,
			/// so later calls reuse that delegate instead of allocating another.
			/// </summary>
			internal void BindImageSourceA(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, imageSourceHandlerOne ?? (imageSourceHandlerOne = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveSourceBindingA))));
				// The image has no registered name, so the page sees it only here, after the
				// binding is already set.
				OwnerPage.CompleteToolbarImage1(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Returns the binding configured by SetBindingXBindProvider with OwnerPage as the
			/// source and GetToolbarImage1Source as the getter. The setter argument is null, which
			/// fits OneWay mode, since nothing is written back from the image to the page.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveSourceBindingA(global::Windows.UI.Xaml.Data.Binding cy)
				=> global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, BindingFunctions.ChessViewModelBindings.GetToolbarImage1Source, null);

			/// <summary>
			/// The undo button takes its Command from the resource keyed "BlUndo" rather than from
			/// a click handler, so its action lives in that command object. Its look comes from
			/// "ButtonStyle6".
			/// </summary>
			internal void InitButton(global::Windows.UI.Xaml.Controls.Button cy)
			{
				nameScope.RegisterName(@"BtnUndo", cy);
				OwnerPage.SetBtnUndo(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty, "BlUndo", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "ButtonStyle6", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// This button gets weight 1. BtnFindMateMove is the only control in this file
				// given weight 0.
				global::App.Flyouts.AttachedProperties.SetWeight(cy, 1d);
				// The tooltip is built by passing MenuControlExtensions.Apply a new ToolTip,
				// created with IsParsing set, together with a factory delegate from
				// ChessViewModelBindings. Whatever Apply returns becomes the tooltip.
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, new global::Hashing.MenuControlExtensions.ToolTipFactory(BindingFunctions.ChessViewModelBindings.ApplyUndoToolTip)));
				OwnerPage.CompleteBtnUndo(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Same as BindImageSourceA for the second toolbar image, caching its resolver in
			/// imageSourceHandlerTwo.
			/// </summary>
			internal void BindImageSourceB(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, imageSourceHandlerTwo ?? (imageSourceHandlerTwo = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveSourceBindingB))));
				OwnerPage.CompleteToolbarImage2(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Differs from ResolveSourceBindingA only in the getter, GetToolbarImage2Source.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveSourceBindingB(global::Windows.UI.Xaml.Data.Binding cy)
				=> global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, BindingFunctions.ChessViewModelBindings.GetToolbarImage2Source, null);

			/// <summary>
			/// The regret-move toggle combines a Command from the "BlRegret" resource with a
			/// CommandParameter bound OneWay from OwnerPage. The value passed to the command
			/// therefore follows GetRegretMoveParameter instead of being fixed when the element is
			/// built.
			/// </summary>
			internal void InitToggleButtonA(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton cy)
			{
				nameScope.RegisterName(@"BtnRegretMove", cy);
				OwnerPage.SetBtnRegretMove(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty, "BlRegret", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// The parameter binding is set before the style is applied. Its delegate is cached
				// in commandParameterHandlerOne in the same way as the image resolvers.
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandParameterProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, commandParameterHandlerOne ?? (commandParameterHandlerOne = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveParameterBindingA))));
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "BlTwoKeepedToggleButtonStyle1", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::App.Flyouts.AttachedProperties.SetWeight(cy, 1d);
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, new global::Hashing.MenuControlExtensions.ToolTipFactory(BindingFunctions.ChessViewModelBindings.ApplyRegretMoveToolTip)));
				OwnerPage.CompleteBtnRegretMove(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Builds the parameter binding with GetRegretMoveParameter as the getter and no
			/// setter, matching the OneWay mode set on the Binding.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveParameterBindingA(global::Windows.UI.Xaml.Data.Binding cy)
				=> global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, BindingFunctions.ChessViewModelBindings.GetRegretMoveParameter, null);

			/// <summary>
			/// Same as BindImageSourceA for the third toolbar image, caching its resolver in
			/// imageSourceHandlerThree.
			/// </summary>
			internal void BindImageSourceC(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, imageSourceHandlerThree ?? (imageSourceHandlerThree = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveSourceBindingC))));
				OwnerPage.CompleteToolbarImage3(cy);
				cy.CreationComplete();
			}

			internal global::Windows.UI.Xaml.Data.Binding ResolveSourceBindingC(global::Windows.UI.Xaml.Data.Binding cy)
				=> global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, BindingFunctions.ChessViewModelBindings.GetToolbarImage3Source, null);

			/// <summary>
			/// The name "BlComputerGo" and the command resource key "BlComputerGo" are the same
			/// string but are looked up in different places: the name scope and the resource
			/// dictionary. Renaming one does not rename the other.
			/// </summary>
			internal void InitToggleButtonB(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton cy)
			{
				nameScope.RegisterName(@"BlComputerGo", cy);
				OwnerPage.SetBlComputerGo(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty, "BlComputerGo", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// The command parameter binding uses the second cached handler field and
				// ResolveParameterBindingB, so the two toggles never share a resolver.
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandParameterProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, commandParameterHandlerTwo ?? (commandParameterHandlerTwo = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveParameterBindingB))));
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "BlTwoKeepedToggleButtonStyle1", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::App.Flyouts.AttachedProperties.SetWeight(cy, 1d);
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, new global::Hashing.MenuControlExtensions.ToolTipFactory(BindingFunctions.ChessViewModelBindings.ApplyComputerGoToolTip)));
				OwnerPage.CompleteBlComputerGo(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Builds the computer-go parameter binding from GetComputerGoParameter against
			/// OwnerPage, with no write-back setter.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveParameterBindingB(global::Windows.UI.Xaml.Data.Binding cy)
				=> global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, BindingFunctions.ChessViewModelBindings.GetComputerGoParameter, null);

			/// <summary>
			/// Same as BindImageSourceA for the fourth toolbar image, caching its resolver in
			/// imageSourceHandlerFour.
			/// </summary>
			internal void BindImageSourceD(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, imageSourceHandlerFour ?? (imageSourceHandlerFour = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveSourceBindingD))));
				OwnerPage.CompleteToolbarImage4(cy);
				cy.CreationComplete();
			}

			internal global::Windows.UI.Xaml.Data.Binding ResolveSourceBindingD(global::Windows.UI.Xaml.Data.Binding cy)
				=> global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, BindingFunctions.ChessViewModelBindings.GetToolbarImage4Source, null);

			/// <summary>
			/// The edit-board toggle has no Command. Its action comes only from
			/// EditBoardClickHandler subscribed to Click, which reaches the page through the weak
			/// reference.
			/// </summary>
			internal void InitToggleButtonC(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton cy)
			{
				var cz = new EditBoardClickHandler();
				nameScope.RegisterName(@"BtnEditBoard", cy);
				OwnerPage.SetBtnEditBoard(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "BlTwoKeepedToggleButtonStyle1", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// The next line casts to ButtonBase to subscribe Click. ToggleButton derives from
				// ButtonBase, so this is the same Click the toggle raises when tapped.
				cz.__WeakReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)cy).Click += cz.Invoke;
				global::App.Flyouts.AttachedProperties.SetWeight(cy, 1d);
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, new global::Hashing.MenuControlExtensions.ToolTipFactory(BindingFunctions.ChessViewModelBindings.ApplyEditBoardToolTip)));
				OwnerPage.CompleteBtnEditBoard(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Same as BindImageSourceA for the fifth toolbar image, caching its resolver in
			/// imageSourceHandlerFive.
			/// </summary>
			internal void BindImageSourceE(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, imageSourceHandlerFive ?? (imageSourceHandlerFive = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveSourceBindingE))));
				OwnerPage.CompleteToolbarImage5(cy);
				cy.CreationComplete();
			}

			internal global::Windows.UI.Xaml.Data.Binding ResolveSourceBindingE(global::Windows.UI.Xaml.Data.Binding cy)
				=> global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, BindingFunctions.ChessViewModelBindings.GetToolbarImage5Source, null);

			/// <summary>
			/// The find-mate toggle is built like the edit-board toggle, with a click handler and
			/// no Command, but it is given weight 0 where the other toolbar buttons get 1.
			/// </summary>
			internal void InitToggleButtonD(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton cy)
			{
				var cz = new FindMateMoveClickHandler();
				nameScope.RegisterName(@"BtnFindMateMove", cy);
				OwnerPage.SetBtnFindMateMove(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, "BlTwoKeepedToggleButtonStyle1", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cz.__WeakReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)cy).Click += cz.Invoke;
				global::App.Flyouts.AttachedProperties.SetWeight(cy, 0d);
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, new global::Hashing.MenuControlExtensions.ToolTipFactory(BindingFunctions.ChessViewModelBindings.ApplyFindMateMoveToolTip)));
				OwnerPage.CompleteBtnFindMateMove(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Same as BindImageSourceA for the sixth toolbar image, caching its resolver in
			/// imageSourceHandlerSix.
			/// </summary>
			internal void BindImageSourceF(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, imageSourceHandlerSix ?? (imageSourceHandlerSix = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveSourceBindingF))));
				OwnerPage.CompleteToolbarImage6(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// This is the last of the six image resolvers. Each differs only in the
			/// ChessViewModelBindings getter it passes, here GetToolbarImage6Source.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveSourceBindingF(global::Windows.UI.Xaml.Data.Binding cy)
				=> global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, BindingFunctions.ChessViewModelBindings.GetToolbarImage6Source, null);
		}
	}
}

/*
 * Configures the page's menu items and icon images, each through one method per element. Every Add
 * method registers its item under a fixed name in nameScope and hands it to OwnerPage. It then
 * applies a style and, for most items, text from resources, and wires either a state object's
 * handler or a command from resources. It ends by storing the item on the page and calling
 * CreationComplete. Each Bind method attaches a one-way Image.Source binding whose source is
 * OwnerPage, with its Resolve method supplying a getter from
 * BindingFunctions.ChessViewModelBindings. OwnerPage and nameScope must be assigned before any Add
 * method runs.
 */
using System;
using Uno;
using Uno.Disposables;
using Uno.UI.Xaml;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

#pragma warning disable 105 // CS0105: The using directive for 'Windows.UI.Xaml.Controls' appeared previously in this namespace
#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.Equals(object)' hides inherited member '{dto}.Equals(object)'. Use the new keyword if hiding was intended." when a controls overrides Equals (this is fine)
#pragma warning disable 114 // Disable "CS0114: *.Equals(object) hides inherited member *.Equals(object). To make the current member override that implementation, add the override keyword. Otherwise add the new keyword" when dependency properties are defined
namespace IxreVik.Game.Chess
{
	partial class FrMain : global::Windows.UI.Xaml.Controls.Page
	{
		private sealed partial class ChessBoardBindings
		{
			/// <summary>
			/// Page that receives every configured element through its Set and Store methods and is
			/// the binding source in each Resolve method. It must implement IWeakReferenceProvider,
			/// because the Add methods cast it to that interface with a direct cast, which throws
			/// InvalidCastException for any other page type.
			/// </summary>
			public FrMain OwnerPage;
			/// <summary>
			/// Scope in which the Add methods register their items by fixed names such as
			/// mtmiMenuOpenFile. It must be set before any Add method runs, or RegisterName throws
			/// NullReferenceException; ConfigureSubMenu and the Bind and Resolve methods do not
			/// touch it.
			/// </summary>
			public global::Windows.UI.Xaml.NameScope nameScope;
			/// <summary>
			/// IconBinding1 to IconBinding13 each cache the handler for exactly one Resolve method,
			/// created on the first Bind call and reused afterwards. Pairing a field with a
			/// different Resolve method would feed one element another element's getter.
			/// IconBinding4 and IconBinding6 serve CommandParameter bindings rather than images.
			/// </summary>
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler IconBinding1;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler IconBinding2;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler IconBinding3;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler IconBinding4;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler IconBinding5;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler IconBinding6;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler IconBinding7;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler IconBinding8;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler IconBinding9;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler IconBinding10;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler IconBinding11;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler IconBinding12;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler IconBinding13;

			/// <summary>
			/// Prepares the item registered as mtmiMenuOpenFile. The steps run in this order: name
			/// registration, page field, style, text, click handler, store, CreationComplete. The
			/// other Add methods follow the same order and differ in keys, the state type, and
			/// whether a resource command takes the place of the handler.
			/// </summary>
			internal void AddToggleItem(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem cy)
			{
				// A new ToggleItemState per call carries the click handler; it reaches the page
				// only through the weak reference assigned below, so the item's Click subscription
				// does not by itself keep the page reachable.
				var cz = new ToggleItemState();;

				// Registering first makes the item findable by name in nameScope before any of the
				// later steps run.
				this.nameScope.RegisterName("mtmiMenuOpenFile", cy);
				// Hands the item to the page early; StoreMtmiMenuOpenFileComponent later passes
				// the same instance again once style, text and handler are in place.
				this.OwnerPage.SetMtmiMenuOpenFile(cy);
				// Style comes from the resource key MenuFlyoutItemMyStyles, resolved with the
				// app's global parse context; the two false flags request it as a non-theme
				// resource without hot-reload tracking.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, FrameworkElement.StyleProperty, "MenuFlyoutItemMyStyles", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// Text is the string stored under FrMain_mtmiMenuOpenFile_Text; every other Add
				// method that sets text uses the same pattern of FrMain_, the item's registered
				// name, then _Text.
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("FrMain_mtmiMenuOpenFile_Text", null, null, null);
				// The state object is given the page's weak reference rather than the page itself,
				// so its handler has to resolve the page through that reference.
				cz.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				// Subscribing only after OwnerReference is set means the handler already holds its
				// page reference by the time any click can reach it.
				cy.Click += cz.OnClick;
				this.OwnerPage.StoreMtmiMenuOpenFileComponent(cy);
				// CreationComplete comes last so it sees the item with every property and handler
				// already applied; each Add and Bind method ends the same way.
				cy.CreationComplete();
			}

			/// <summary>
			/// Binds the image's Source one way, so values from the page flow to the image and the
			/// image never writes back. On the first call IconBinding1 is null, so a handler over
			/// ResolveToggleImageBinding is created and stored. A later call on the same instance
			/// reuses that handler instead of allocating another.
			/// </summary>
			internal void BindToggleImage(global::Windows.UI.Xaml.Controls.Image cy)
			{
				// BindingApply passes the new OneWay Binding through the cached handler, and
				// SetBinding attaches the configured result to Image.SourceProperty.
				cy.SetBinding(Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding{Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, IconBinding1 ?? (IconBinding1 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ResolveToggleImageBinding))));
				// Storing happens after SetBinding, so the page receives an image whose Source
				// binding is already attached.
				this.OwnerPage.StoreToggleImageComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Turns the Binding into one whose source is OwnerPage and whose value is produced by
			/// ChessViewModelBindings.GetToggleImage, so the image shows whatever that getter
			/// returns for the page.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveToggleImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
			{
				// The getter delegate is built only when ToggleImageGetter is still null and kept
				// on BindingFunctions, so later calls reuse the same delegate.
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, this.OwnerPage, BindingFunctions.ToggleImageGetter ?? (BindingFunctions.ToggleImageGetter = new global::System.Func<object, object>(BindingFunctions.ChessViewModelBindings.GetToggleImage)), null);
			}

			/// <summary>
			/// Prepares the item registered as mtmiMenuConfig with the same steps as AddToggleItem,
			/// using a ToggleItemLoadedState whose OnClick receives the item's clicks; no text is
			/// read here.
			/// </summary>
			internal void AddCheckableItem(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem cy)
			{
				var cz = new ToggleItemLoadedState();;

				this.nameScope.RegisterName("mtmiMenuConfig", cy);
				this.OwnerPage.SetMtmiMenuConfig(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, FrameworkElement.StyleProperty, "MenuFlyoutItemMyStyles", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cz.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += cz.OnClick;
				this.OwnerPage.StoreMtmiMenuConfigComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Prepares the submenu registered as mfsiMenu. It takes the MenuFlyoutSubItemMyStyles
			/// style, and it subscribes the state object's OnLoaded to Loaded rather than to a
			/// click. That handler therefore runs when the submenu loads.
			/// </summary>
			internal void AddSubMenu(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem cy)
			{
				var cz = new SubMenuState();;

				this.nameScope.RegisterName("mfsiMenu", cy);
				this.OwnerPage.SetMfsiMenu(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, FrameworkElement.StyleProperty, "MenuFlyoutSubItemMyStyles", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("FrMain_mfsiMenu_Text", null, null, null);
				cz.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Loaded += cz.OnLoaded;
				this.OwnerPage.StoreMfsiMenuComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Prepares mfsRoadmap with the icon style MenuFlyoutItemWithIconMyStyles and a
			/// RoadmapItemState whose OnClick receives clicks; no text is set here.
			/// </summary>
			internal void AddMenuItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				var cz = new RoadmapItemState();;

				this.nameScope.RegisterName("mfsRoadmap", cy);
				this.OwnerPage.SetMfsRoadmap(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, FrameworkElement.StyleProperty, "MenuFlyoutItemWithIconMyStyles", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cz.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += cz.OnClick;
				this.OwnerPage.StoreMfsRoadmapComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Prepares mfsHelp with the icon style, text from FrMain_mfsHelp_Text and a
			/// TextMenuItemState handling clicks through the page's weak reference.
			/// </summary>
			internal void AddTextMenuItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				var cz = new TextMenuItemState();;

				this.nameScope.RegisterName("mfsHelp", cy);
				this.OwnerPage.SetMfsHelp(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, FrameworkElement.StyleProperty, "MenuFlyoutItemWithIconMyStyles", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("FrMain_mfsHelp_Text", null, null, null);
				cz.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += cz.OnClick;
				this.OwnerPage.StoreMfsHelpComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Prepares mfsAbout; despite the method's name it sets no Command property, and clicks
			/// go to CommandMenuItemState.OnClick.
			/// </summary>
			internal void AddCommandMenuItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				var cz = new CommandMenuItemState();;

				this.nameScope.RegisterName("mfsAbout", cy);
				this.OwnerPage.SetMfsAbout(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, FrameworkElement.StyleProperty, "MenuFlyoutItemWithIconMyStyles", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("FrMain_mfsAbout_Text", null, null, null);
				cz.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += cz.OnClick;
				this.OwnerPage.StoreMfsAboutComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Prepares mfsExit with the icon style, its resource text and an ActionMenuItemState
			/// click handler holding the page weakly.
			/// </summary>
			internal void AddActionMenuItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				var cz = new ActionMenuItemState();;

				this.nameScope.RegisterName("mfsExit", cy);
				this.OwnerPage.SetMfsExit(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, FrameworkElement.StyleProperty, "MenuFlyoutItemWithIconMyStyles", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("FrMain_mfsExit_Text", null, null, null);
				cz.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += cz.OnClick;
				this.OwnerPage.StoreMfsExitComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Styles the submenu whose text comes from FrMain_mfsiView_Text. It registers no name
			/// and calls no Set method, so this code neither places it in nameScope nor gives it to
			/// the page before StoreViewSubMenuComponent.
			/// </summary>
			internal void ConfigureSubMenu(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem cy)
			{
				// Here the text is set before the style, the reverse of the other methods; the two
				// assignments target different properties, so neither overwrites the other.
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("FrMain_mfsiView_Text", null, null, null);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, FrameworkElement.StyleProperty, "MenuFlyoutSubItemMyStyles", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				this.OwnerPage.StoreViewSubMenuComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Binds the image's Source one way to GetSubMenuImage through the handler cached in
			/// IconBinding2, with the same create-once caching as BindToggleImage.
			/// </summary>
			internal void BindSubMenuImage(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding{Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, IconBinding2 ?? (IconBinding2 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ResolveSubMenuImageBinding))));
				this.OwnerPage.StoreSubMenuImageComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Uses OwnerPage as the source and the SubMenuImageGetter delegate, created on first
			/// use, as the value function.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveSubMenuImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, this.OwnerPage, BindingFunctions.SubMenuImageGetter ?? (BindingFunctions.SubMenuImageGetter = new global::System.Func<object, object>(BindingFunctions.ChessViewModelBindings.GetSubMenuImage)), null);
			}

			/// <summary>
			/// Prepares mfsBigBoard without a state object. The command applied to CommandProperty
			/// is the resource MenuFlyoutItemOriginalIsCheckedCommand. No CommandParameter is set,
			/// so the command receives the property's default of null.
			/// </summary>
			internal void AddBoundCommandItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				this.nameScope.RegisterName("mfsBigBoard", cy);
				this.OwnerPage.SetMfsBigBoard(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, FrameworkElement.StyleProperty, "MenuFlyoutItemWithIconMyStyles", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("FrMain_mfsBigBoard_Text", null, null, null);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, MenuFlyoutItem.CommandProperty, "MenuFlyoutItemOriginalIsCheckedCommand", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				this.OwnerPage.StoreMfsBigBoardComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Binds the image's Source one way to GetCommandImage through the handler cached in
			/// IconBinding3.
			/// </summary>
			internal void BindCommandImage(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding{Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, IconBinding3 ?? (IconBinding3 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ResolveCommandImageBinding))));
				this.OwnerPage.StoreCommandImageComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Uses OwnerPage as the source and the CommandImageGetter delegate, created on first
			/// use, as the value function.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveCommandImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, this.OwnerPage, BindingFunctions.CommandImageGetter ?? (BindingFunctions.CommandImageGetter = new global::System.Func<object, object>(BindingFunctions.ChessViewModelBindings.GetCommandImage)), null);
			}

			/// <summary>
			/// Prepares mtmiShowTime with the command from
			/// MenuFlyoutItemOriginalForceNotifyCommand. Its CommandParameter is bound one way to
			/// the page, so each invocation receives whatever GetToggleParameter last yielded for
			/// the page.
			/// </summary>
			internal void AddToggleCommandItem(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem cy)
			{
				this.nameScope.RegisterName("mtmiShowTime", cy);
				this.OwnerPage.SetMtmiShowTime(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, FrameworkElement.StyleProperty, "MenuFlyoutItemMyStyles", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("FrMain_mtmiShowTime_Text", null, null, null);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, MenuFlyoutItem.CommandProperty, "MenuFlyoutItemOriginalForceNotifyCommand", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// IconBinding4 caches this handler even though the binding targets
				// CommandParameter, not an image source.
				cy.SetBinding(MenuFlyoutItem.CommandParameterProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding{Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, IconBinding4 ?? (IconBinding4 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ResolveToggleParameterBinding))));
				this.OwnerPage.StoreMtmiShowTimeComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Uses OwnerPage as the source and the ToggleParameterGetter delegate, created on
			/// first use, to supply the command parameter.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveToggleParameterBinding(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, this.OwnerPage, BindingFunctions.ToggleParameterGetter ?? (BindingFunctions.ToggleParameterGetter = new global::System.Func<object, object>(BindingFunctions.ChessViewModelBindings.GetToggleParameter)), null);
			}

			/// <summary>
			/// Binds the image's Source one way to GetToggleCommandImage through the handler cached
			/// in IconBinding5.
			/// </summary>
			internal void BindToggleCommandImage(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding{Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, IconBinding5 ?? (IconBinding5 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ResolveToggleCommandImageBinding))));
				this.OwnerPage.StoreToggleCommandImageComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Uses OwnerPage as the source and the ToggleCommandImageGetter delegate, created on
			/// first use, as the value function.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveToggleCommandImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, this.OwnerPage, BindingFunctions.ToggleCommandImageGetter ?? (BindingFunctions.ToggleCommandImageGetter = new global::System.Func<object, object>(BindingFunctions.ChessViewModelBindings.GetToggleCommandImage)), null);
			}

			/// <summary>
			/// Prepares mtmiShowSquares like AddToggleCommandItem but with the command from
			/// MenuFlyoutItemOriginalNotifyCommand; its parameter comes from
			/// GetToggleBoundParameter.
			/// </summary>
			internal void AddToggleBoundItem(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem cy)
			{
				this.nameScope.RegisterName("mtmiShowSquares", cy);
				this.OwnerPage.SetMtmiShowSquares(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, FrameworkElement.StyleProperty, "MenuFlyoutItemMyStyles", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("FrMain_mtmiShowSquares_Text", null, null, null);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, MenuFlyoutItem.CommandProperty, "MenuFlyoutItemOriginalNotifyCommand", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// IconBinding6 caches this CommandParameter handler; reusing IconBinding4 here
				// would send this item the parameter getter of mtmiShowTime.
				cy.SetBinding(MenuFlyoutItem.CommandParameterProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding{Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, IconBinding6 ?? (IconBinding6 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ResolveToggleBoundBinding))));
				this.OwnerPage.StoreMtmiShowSquaresComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Uses OwnerPage as the source and the ToggleBoundParameterGetter delegate, created on
			/// first use, to supply the command parameter.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveToggleBoundBinding(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, this.OwnerPage, BindingFunctions.ToggleBoundParameterGetter ?? (BindingFunctions.ToggleBoundParameterGetter = new global::System.Func<object, object>(BindingFunctions.ChessViewModelBindings.GetToggleBoundParameter)), null);
			}

			/// <summary>
			/// Binds the image's Source one way to GetCheckImage through the handler cached in
			/// IconBinding7.
			/// </summary>
			internal void BindCheckImage(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding{Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, IconBinding7 ?? (IconBinding7 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ResolveCheckImageBinding))));
				this.OwnerPage.StoreCheckImageComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Uses OwnerPage as the source and the CheckImageGetter delegate, created on first
			/// use, as the value function.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveCheckImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, this.OwnerPage, BindingFunctions.CheckImageGetter ?? (BindingFunctions.CheckImageGetter = new global::System.Func<object, object>(BindingFunctions.ChessViewModelBindings.GetCheckImage)), null);
			}

			/// <summary>
			/// Prepares mtmiStartHint with the toggle style, its resource text and a CheckItemState
			/// click handler that reaches the page through the weak reference.
			/// </summary>
			internal void AddCheckToggleItem(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem cy)
			{
				var cz = new CheckItemState();;

				this.nameScope.RegisterName("mtmiStartHint", cy);
				this.OwnerPage.SetMtmiStartHint(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, FrameworkElement.StyleProperty, "MenuFlyoutItemMyStyles", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("FrMain_mtmiStartHint_Text", null, null, null);
				cz.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += cz.OnClick;
				this.OwnerPage.StoreMtmiStartHintComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Binds the image's Source one way to GetCheckToggleImage through the handler cached
			/// in IconBinding8.
			/// </summary>
			internal void BindCheckToggleImage(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding{Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, IconBinding8 ?? (IconBinding8 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ResolveCheckToggleBinding))));
				this.OwnerPage.StoreCheckToggleImageComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Uses OwnerPage as the source and the CheckToggleImageGetter delegate, created on
			/// first use, as the value function.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveCheckToggleBinding(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, this.OwnerPage, BindingFunctions.CheckToggleImageGetter ?? (BindingFunctions.CheckToggleImageGetter = new global::System.Func<object, object>(BindingFunctions.ChessViewModelBindings.GetCheckToggleImage)), null);
			}

			/// <summary>
			/// Prepares mtmiFlipBoard with the toggle style, its resource text and a
			/// ToggleClickItemState click handler; its name differs from mfsFlipBoard in
			/// AddDelegateItem, so both items can sit in the same scope.
			/// </summary>
			internal void AddToggleClickItem(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem cy)
			{
				var cz = new ToggleClickItemState();;

				this.nameScope.RegisterName("mtmiFlipBoard", cy);
				this.OwnerPage.SetMtmiFlipBoard(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, FrameworkElement.StyleProperty, "MenuFlyoutItemMyStyles", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("FrMain_mtmiFlipBoard_Text", null, null, null);
				cz.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += cz.OnClick;
				this.OwnerPage.StoreMtmiFlipBoardComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Binds the image's Source one way to GetToggleClickImage through the handler cached
			/// in IconBinding9.
			/// </summary>
			internal void BindToggleClickImage(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding{Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, IconBinding9 ?? (IconBinding9 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ResolveToggleClickBinding))));
				this.OwnerPage.StoreToggleClickImageComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Uses OwnerPage as the source and the ToggleClickImageGetter delegate, created on
			/// first use, as the value function.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveToggleClickBinding(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, this.OwnerPage, BindingFunctions.ToggleClickImageGetter ?? (BindingFunctions.ToggleClickImageGetter = new global::System.Func<object, object>(BindingFunctions.ChessViewModelBindings.GetToggleClickImage)), null);
			}

			/// <summary>
			/// Prepares mfsStart with the icon style and a ClickItemState click handler; no text is
			/// set here.
			/// </summary>
			internal void AddClickItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				var cz = new ClickItemState();;

				this.nameScope.RegisterName("mfsStart", cy);
				this.OwnerPage.SetMfsStart(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, FrameworkElement.StyleProperty, "MenuFlyoutItemWithIconMyStyles", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cz.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += cz.OnClick;
				this.OwnerPage.StoreMfsStartComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Binds the image's Source one way to GetClickImage through the handler cached in
			/// IconBinding10.
			/// </summary>
			internal void BindClickImage(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding{Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, IconBinding10 ?? (IconBinding10 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ResolveClickImageBinding))));
				this.OwnerPage.StoreClickImageComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Uses OwnerPage as the source and the ClickImageGetter delegate, created on first
			/// use, as the value function.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveClickImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, this.OwnerPage, BindingFunctions.ClickImageGetter ?? (BindingFunctions.ClickImageGetter = new global::System.Func<object, object>(BindingFunctions.ChessViewModelBindings.GetClickImage)), null);
			}

			/// <summary>
			/// Prepares mfsFlipBoard with the icon style and a ResourceItemState click handler; no
			/// text is set here.
			/// </summary>
			internal void AddDelegateItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				var cz = new ResourceItemState();;

				this.nameScope.RegisterName("mfsFlipBoard", cy);
				this.OwnerPage.SetMfsFlipBoard(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, FrameworkElement.StyleProperty, "MenuFlyoutItemWithIconMyStyles", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cz.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += cz.OnClick;
				this.OwnerPage.StoreMfsFlipBoardComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Binds the image's Source one way to GetDelegateImage through the handler cached in
			/// IconBinding11.
			/// </summary>
			internal void BindDelegateImage(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding{Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, IconBinding11 ?? (IconBinding11 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ResolveDelegateImageBinding))));
				this.OwnerPage.StoreDelegateImageComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Uses OwnerPage as the source and the DelegateImageGetter delegate, created on first
			/// use, as the value function.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveDelegateImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, this.OwnerPage, BindingFunctions.DelegateImageGetter ?? (BindingFunctions.DelegateImageGetter = new global::System.Func<object, object>(BindingFunctions.ChessViewModelBindings.GetDelegateImage)), null);
			}

			/// <summary>
			/// Prepares mfsSquares without a state object. The command is the resource
			/// MenuFlyoutItemOriginalShowSquareCommand, and no CommandParameter is set, so the
			/// command receives null.
			/// </summary>
			internal void AddResourceItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				this.nameScope.RegisterName("mfsSquares", cy);
				this.OwnerPage.SetMfsSquares(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, FrameworkElement.StyleProperty, "MenuFlyoutItemWithIconMyStyles", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("FrMain_mfsSquares_Text", null, null, null);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, MenuFlyoutItem.CommandProperty, "MenuFlyoutItemOriginalShowSquareCommand", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				this.OwnerPage.StoreMfsSquaresComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Binds the image's Source one way to GetResourceImage through the handler cached in
			/// IconBinding12.
			/// </summary>
			internal void BindResourceImage(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding{Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, IconBinding12 ?? (IconBinding12 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ResolveResourceImageBinding))));
				this.OwnerPage.StoreResourceImageComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Uses OwnerPage as the source and the ResourceImageGetter delegate, created on first
			/// use, as the value function.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveResourceImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, this.OwnerPage, BindingFunctions.ResourceImageGetter ?? (BindingFunctions.ResourceImageGetter = new global::System.Func<object, object>(BindingFunctions.ChessViewModelBindings.GetResourceImage)), null);
			}

			/// <summary>
			/// Prepares mfsPiece without a state object. The command is the resource
			/// MenuFlyoutItemOriginalRandomChangePieceCommand, again with no CommandParameter.
			/// </summary>
			internal void AddCommandResourceItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				this.nameScope.RegisterName("mfsPiece", cy);
				this.OwnerPage.SetMfsPiece(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, FrameworkElement.StyleProperty, "MenuFlyoutItemWithIconMyStyles", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>("FrMain_mfsPiece_Text", null, null, null);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, MenuFlyoutItem.CommandProperty, "MenuFlyoutItemOriginalRandomChangePieceCommand", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				this.OwnerPage.StoreMfsPieceComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Binds the image's Source one way through IconBinding13. The method group here omits
			/// this, but it still refers to the same instance method, so the handler targets this
			/// instance as in the other Bind methods.
			/// </summary>
			internal void BindCommandResourceImage(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding{Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, IconBinding13 ?? (IconBinding13 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveCommandResourceImageBinding))));
				this.OwnerPage.StoreCommandResourceImageComponent(cy);
				cy.CreationComplete();
			}

			/// <summary>
			/// Final resolver: OwnerPage is the source, and GetCommandResourceImage, wrapped once
			/// into CommandResourceImageGetter, produces the image value.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveCommandResourceImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, this.OwnerPage, BindingFunctions.CommandResourceImageGetter ?? (BindingFunctions.CommandResourceImageGetter = new global::System.Func<object, object>(BindingFunctions.ChessViewModelBindings.GetCommandResourceImage)), null);
			}
		}
	}
}

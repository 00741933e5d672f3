#pragma warning disable 114

namespace IxreVik.Game.Chess
{
	/// <summary>
	/// FrMain
	/// </summary>
	partial class FrMain : global::Windows.UI.Xaml.Controls.Page
	{
		private sealed partial class ChessBoardBindings
		{
			/// <summary>
			/// Builds the first toggle entry, whose action is a Command from resources plus a
			/// one-way CommandParameter binding instead of a Click handler. The element gets its
			/// name and its page field before any property is set, so both are in place for the
			/// rest of setup. It reaches the page a second time through
			/// AssignToggleMenuItemComponent only after the command and parameter exist, and
			/// CreationComplete comes last.
			/// </summary>
			internal void SetupToggleMenuItem(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem cy)
			{
				// The name comes from ResourceKeys.ToggleMenuItemName, not from a literal. The
				// element is upcast to object because RegisterName takes an object.
				nameScope.RegisterName(global::BindingNames.ResourceKeys.ToggleMenuItemName(), (object)cy);
				OwnerPage.AssignToggleMenuItem(cy);
				// The style is looked up by resource key, with GetParseContext supplying the
				// lookup context. The two false flags are passed unchanged by every style and
				// command lookup here. The Text assignment after this line goes through a
				// MenuFlyoutItem cast, so it uses the base Text property even if
				// MyToggleMenuFlyoutItem declares its own member of that name.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.ToggleItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				((global::Windows.UI.Xaml.Controls.MenuFlyoutItem)cy).Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.ToggleMenuItemText(), null, null, null);
				// The Command is a value looked up by key. The CommandParameter bound on the next
				// line comes from the page instead, through ResolveCommandParameter. The handler
				// delegate for that binding is created on the first call and kept in
				// commandParamHandler, so later calls on this ChessBoardBindings instance reuse
				// the same delegate.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.MenuFlyoutItem.CommandProperty, global::BindingNames.ResourceKeys.ToggleMenuItemCommandKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				((Uno.UI.Controls.BindableView)cy).SetBinding(global::Windows.UI.Xaml.Controls.MenuFlyoutItem.CommandParameterProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, commandParamHandler ?? (commandParamHandler = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveCommandParameter))));
				// Called after the command and the parameter binding are attached, so the page
				// receives a fully wired item in this second hand-off.
				OwnerPage.AssignToggleMenuItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Acts as the BindingApplyHandler for the CommandParameter binding. It receives the
			/// new Binding, passes it with OwnerPage and a getter to SetBindingXBindProvider, and
			/// returns whatever that call returns. The last argument is null.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveCommandParameter(global::Windows.UI.Xaml.Data.Binding cy)
			{
				// CommandParameterGetter is a static field on BindingFunctions. The first call
				// that finds it null stores a Func wrapping
				// ChessViewModelBindings.GetCommandParameter, and every later call, from any
				// instance, reuses that stored Func.
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, global::IxreVik.Game.Chess.FrMain.BindingFunctions.CommandParameterGetter ?? (global::IxreVik.Game.Chess.FrMain.BindingFunctions.CommandParameterGetter = new global::System.Func<object, object>(global::IxreVik.Game.Chess.FrMain.BindingFunctions.ChessViewModelBindings.GetCommandParameter)), null);
			}

			/// <summary>
			/// Sets up the submenu container. Unlike the other entries, it is not registered in
			/// nameScope and not assigned to a named page field, so it gets only the component
			/// hand-off. Its text is set before its style, the reverse of the order used for the
			/// menu items.
			/// </summary>
			internal void SetupSubMenuItem(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem cy)
			{
				// The label is a string resource fetched by key. The three nulls are passed the
				// same way for every text lookup in this file.
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.SubMenuItemText(), null, null, null);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.SubMenuItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// Called after text and style, so the page receives the submenu already labelled
				// and styled.
				OwnerPage.AssignSubMenuItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Binds the image's Source one-way to a value drawn from the page. For example, the
			/// first call finds firstImageHandler null, creates a delegate to
			/// ResolveFirstImageSource and stores it. A second call on the same instance finds the
			/// field set and passes the same delegate to BindingApply. Images get no name
			/// registration and only the component hand-off.
			/// </summary>
			internal void BindFirstImageSource2(global::Windows.UI.Xaml.Controls.Image cy)
			{
				((Uno.UI.Controls.BindableView)cy).SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, firstImageHandler ?? (firstImageHandler = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveFirstImageSource))));
				// Runs after the binding is in place, so the page receives an image whose Source
				// is already bound.
				OwnerPage.AssignFirstImageComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Same steps as ResolveCommandParameter, using the static FirstImageSourceGetter,
			/// which wraps ChessViewModelBindings.GetFirstImageSource.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveFirstImageSource(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, global::IxreVik.Game.Chess.FrMain.BindingFunctions.FirstImageSourceGetter ?? (global::IxreVik.Game.Chess.FrMain.BindingFunctions.FirstImageSourceGetter = new global::System.Func<object, object>(global::IxreVik.Game.Chess.FrMain.BindingFunctions.ChessViewModelBindings.GetFirstImageSource)), null);
			}

			/// <summary>
			/// Builds a click-driven entry. Each call creates its own FirstClickItemState, so
			/// entries never share click state. The state gets its page reference before it is
			/// subscribed to Click, and style and text are applied before either step.
			/// </summary>
			internal void SetupFirstClickItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				var clickState = new global::IxreVik.Game.Chess.FrMain.FirstClickItemState();
				// Registering first makes the element findable by its resource-key name for the
				// rest of setup.
				nameScope.RegisterName(global::BindingNames.ResourceKeys.FirstClickItemName(), (object)cy);
				OwnerPage.AssignFirstClickItem(cy);
				// All plain menu entries share MenuItemStyleKey, while the toggle entries use
				// ToggleItemStyleKey.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.MenuItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.FirstClickItemText(), null, null, null);
				// Only a weak reference to the page is stored. The item's Click subscription
				// therefore holds the state object, but the state object holds the page only
				// weakly. This adds no strong reference from the item to OwnerPage.
				clickState.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				// Subscribed only after OwnerReference is assigned, so OnClick cannot run with an
				// unset reference. Each call to this method adds another subscription with its own
				// state object, so setting up the same item twice would run OnClick twice per
				// click.
				cy.Click += clickState.OnClick;
				// The component hand-off follows the Click subscription, so the page receives the
				// item with its handler already attached.
				OwnerPage.AssignFirstClickItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Same pattern as BindFirstImageSource2, caching in secondImageHandler. The explicit
			/// this qualifier on the method group changes nothing.
			/// </summary>
			internal void BindSecondImageSource2(global::Windows.UI.Xaml.Controls.Image cy)
			{
				((Uno.UI.Controls.BindableView)cy).SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, secondImageHandler ?? (secondImageHandler = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ResolveSecondImageSource))));
				OwnerPage.AssignSecondImageComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Uses the static SecondImageSourceGetter, which wraps GetSecondImageSource and is
			/// created once then shared like the other getters.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveSecondImageSource(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, global::IxreVik.Game.Chess.FrMain.BindingFunctions.SecondImageSourceGetter ?? (global::IxreVik.Game.Chess.FrMain.BindingFunctions.SecondImageSourceGetter = new global::System.Func<object, object>(global::IxreVik.Game.Chess.FrMain.BindingFunctions.ChessViewModelBindings.GetSecondImageSource)), null);
			}

			/// <summary>
			/// Click entry using SecondClickItemState. It follows the same steps and the same weak page
			/// reference as SetupFirstClickItem.
			/// </summary>
			internal void SetupSecondClickItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				// A new SecondClickItemState is created per call and lives only through the Click
				// subscription made below.
				var clickState = new global::IxreVik.Game.Chess.FrMain.SecondClickItemState();
				nameScope.RegisterName(global::BindingNames.ResourceKeys.SecondClickItemName(), (object)cy);
				OwnerPage.AssignSecondClickItem(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.MenuItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.SecondClickItemText(), null, null, null);
				// The weak reference is taken from OwnerPage through IWeakReferenceProvider. The
				// assignment must stay before the subscription on the next line.
				clickState.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += clickState.OnClick;
				OwnerPage.AssignSecondClickItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// One-way Source binding, with thirdImageHandler created on first use and then reused.
			/// </summary>
			internal void BindThirdImageSource2(global::Windows.UI.Xaml.Controls.Image cy)
			{
				((Uno.UI.Controls.BindableView)cy).SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, thirdImageHandler ?? (thirdImageHandler = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ResolveThirdImageSource))));
				OwnerPage.AssignThirdImageComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Resolves through the static ThirdImageSourceGetter, which wraps GetThirdImageSource.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveThirdImageSource(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, global::IxreVik.Game.Chess.FrMain.BindingFunctions.ThirdImageSourceGetter ?? (global::IxreVik.Game.Chess.FrMain.BindingFunctions.ThirdImageSourceGetter = new global::System.Func<object, object>(global::IxreVik.Game.Chess.FrMain.BindingFunctions.ChessViewModelBindings.GetThirdImageSource)), null);
			}

			/// <summary>
			/// Click entry using ThirdClickItemState. The page is reached only through a weak reference.
			/// </summary>
			internal void SetupThirdClickItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				// A fresh ThirdClickItemState per call. Its OwnerReference is filled only after
				// style and text are applied.
				var clickState = new global::IxreVik.Game.Chess.FrMain.ThirdClickItemState();
				nameScope.RegisterName(global::BindingNames.ResourceKeys.ThirdClickItemName(), (object)cy);
				OwnerPage.AssignThirdClickItem(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.MenuItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.ThirdClickItemText(), null, null, null);
				// This assignment must precede the Click subscription below so that OnClick sees a
				// reference.
				clickState.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += clickState.OnClick;
				OwnerPage.AssignThirdClickItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Binds Source one-way, caching the handler in fourthImageHandler on the first call.
			/// </summary>
			internal void BindFourthImageSource2(global::Windows.UI.Xaml.Controls.Image cy)
			{
				((Uno.UI.Controls.BindableView)cy).SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, fourthImageHandler ?? (fourthImageHandler = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveFourthImageSource))));
				OwnerPage.AssignFourthImageComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Uses the static FourthImageSourceGetter, which wraps GetFourthImageSource and is
			/// filled on first call.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveFourthImageSource(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, global::IxreVik.Game.Chess.FrMain.BindingFunctions.FourthImageSourceGetter ?? (global::IxreVik.Game.Chess.FrMain.BindingFunctions.FourthImageSourceGetter = new global::System.Func<object, object>(global::IxreVik.Game.Chess.FrMain.BindingFunctions.ChessViewModelBindings.GetFourthImageSource)), null);
			}

			/// <summary>
			/// Click entry using FourthClickItemState, built the same way as the other click entries.
			/// </summary>
			internal void SetupFourthClickItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				// A new FourthClickItemState per call. The entry's name, page field, style and
				// text are set before the handler is wired.
				var clickState = new global::IxreVik.Game.Chess.FrMain.FourthClickItemState();
				nameScope.RegisterName(global::BindingNames.ResourceKeys.FourthClickItemName(), (object)cy);
				OwnerPage.AssignFourthClickItem(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.MenuItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.FourthClickItemText(), null, null, null);
				// The weak page reference is set before the subscription on the next line.
				clickState.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += clickState.OnClick;
				OwnerPage.AssignFourthClickItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Binds Source one-way, with fifthImageHandler created once per instance and then
			/// reused.
			/// </summary>
			internal void BindFifthImageSource2(global::Windows.UI.Xaml.Controls.Image cy)
			{
				((Uno.UI.Controls.BindableView)cy).SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, fifthImageHandler ?? (fifthImageHandler = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveFifthImageSource))));
				OwnerPage.AssignFifthImageComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Uses the static FifthImageSourceGetter, which wraps GetFifthImageSource.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveFifthImageSource(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, global::IxreVik.Game.Chess.FrMain.BindingFunctions.FifthImageSourceGetter ?? (global::IxreVik.Game.Chess.FrMain.BindingFunctions.FifthImageSourceGetter = new global::System.Func<object, object>(global::IxreVik.Game.Chess.FrMain.BindingFunctions.ChessViewModelBindings.GetFifthImageSource)), null);
			}

			/// <summary>
			/// Click entry using FifthClickItemState, built the same way as the other click entries.
			/// </summary>
			internal void SetupFifthClickItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				// A fresh FifthClickItemState per call, wired in the same order as the other click
				// entries: weak reference first, then Click.
				var clickState = new global::IxreVik.Game.Chess.FrMain.FifthClickItemState();
				nameScope.RegisterName(global::BindingNames.ResourceKeys.FifthClickItemName(), (object)cy);
				OwnerPage.AssignFifthClickItem(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.MenuItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.FifthClickItemText(), null, null, null);
				clickState.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += clickState.OnClick;
				OwnerPage.AssignFifthClickItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Binds Source one-way through sixthImageHandler, which is created on first use.
			/// </summary>
			internal void BindSixthImageSource2(global::Windows.UI.Xaml.Controls.Image cy)
			{
				((Uno.UI.Controls.BindableView)cy).SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, sixthImageHandler ?? (sixthImageHandler = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveSixthImageSource))));
				OwnerPage.AssignSixthImageComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Uses the static SixthImageSourceGetter, which wraps GetSixthImageSource.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveSixthImageSource(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, global::IxreVik.Game.Chess.FrMain.BindingFunctions.SixthImageSourceGetter ?? (global::IxreVik.Game.Chess.FrMain.BindingFunctions.SixthImageSourceGetter = new global::System.Func<object, object>(global::IxreVik.Game.Chess.FrMain.BindingFunctions.ChessViewModelBindings.GetSixthImageSource)), null);
			}

			/// <summary>
			/// Command-driven entry with no click state object. The Command is looked up by
			/// SixthItemCommandKey after style and text. Unlike the first toggle entry, no
			/// CommandParameter binding is set.
			/// </summary>
			internal void SetupSixthItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				nameScope.RegisterName(global::BindingNames.ResourceKeys.SixthItemName(), (object)cy);
				OwnerPage.AssignSixthItem(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.MenuItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.SixthItemText(), null, null, null);
				// The command comes from resources, as for the first toggle entry. It is applied
				// after the Text assignment, and the component hand-off follows it.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.MenuFlyoutItem.CommandProperty, global::BindingNames.ResourceKeys.SixthItemCommandKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				OwnerPage.AssignSixthItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Binds Source one-way, with seventhImageHandler created on first use.
			/// </summary>
			internal void BindSeventhImageSource2(global::Windows.UI.Xaml.Controls.Image cy)
			{
				((Uno.UI.Controls.BindableView)cy).SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, seventhImageHandler ?? (seventhImageHandler = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveSeventhImageSource))));
				OwnerPage.AssignSeventhImageComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Uses the static SeventhImageSourceGetter, which wraps GetSeventhImageSource.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveSeventhImageSource(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, global::IxreVik.Game.Chess.FrMain.BindingFunctions.SeventhImageSourceGetter ?? (global::IxreVik.Game.Chess.FrMain.BindingFunctions.SeventhImageSourceGetter = new global::System.Func<object, object>(global::IxreVik.Game.Chess.FrMain.BindingFunctions.ChessViewModelBindings.GetSeventhImageSource)), null);
			}

			/// <summary>
			/// Click entry using SeventhClickItemState, built the same way as the other click entries.
			/// </summary>
			internal void SetupSeventhClickItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				// A fresh SeventhClickItemState per call. OwnerReference is set before the Click
				// subscription, as in the other click entries.
				var clickState = new global::IxreVik.Game.Chess.FrMain.SeventhClickItemState();
				nameScope.RegisterName(global::BindingNames.ResourceKeys.SeventhClickItemName(), (object)cy);
				OwnerPage.AssignSeventhClickItem(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.MenuItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.SeventhClickItemText(), null, null, null);
				clickState.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += clickState.OnClick;
				OwnerPage.AssignSeventhClickItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Binds Source one-way, with eighthImageHandler created once and reused afterwards.
			/// </summary>
			internal void BindEighthImageSource2(global::Windows.UI.Xaml.Controls.Image cy)
			{
				((Uno.UI.Controls.BindableView)cy).SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, eighthImageHandler ?? (eighthImageHandler = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveEighthImageSource))));
				OwnerPage.AssignEighthImageComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Uses the static EighthImageSourceGetter, which wraps GetEighthImageSource.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveEighthImageSource(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, global::IxreVik.Game.Chess.FrMain.BindingFunctions.EighthImageSourceGetter ?? (global::IxreVik.Game.Chess.FrMain.BindingFunctions.EighthImageSourceGetter = new global::System.Func<object, object>(global::IxreVik.Game.Chess.FrMain.BindingFunctions.ChessViewModelBindings.GetEighthImageSource)), null);
			}

			/// <summary>
			/// Click entry using EighthClickItemState, built the same way as the other click entries.
			/// </summary>
			internal void SetupEighthClickItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				// A fresh EighthClickItemState per call. The weak page reference is stored in it
				// before it is subscribed.
				var clickState = new global::IxreVik.Game.Chess.FrMain.EighthClickItemState();
				nameScope.RegisterName(global::BindingNames.ResourceKeys.EighthClickItemName(), (object)cy);
				OwnerPage.AssignEighthClickItem(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.MenuItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.EighthClickItemText(), null, null, null);
				clickState.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += clickState.OnClick;
				OwnerPage.AssignEighthClickItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Binds Source one-way, with ninthImageHandler created once per instance.
			/// </summary>
			internal void BindNinthImageSource2(global::Windows.UI.Xaml.Controls.Image cy)
			{
				((Uno.UI.Controls.BindableView)cy).SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, ninthImageHandler ?? (ninthImageHandler = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveNinthImageSource))));
				OwnerPage.AssignNinthImageComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Uses the static NinthImageSourceGetter, which wraps GetNinthImageSource.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveNinthImageSource(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, global::IxreVik.Game.Chess.FrMain.BindingFunctions.NinthImageSourceGetter ?? (global::IxreVik.Game.Chess.FrMain.BindingFunctions.NinthImageSourceGetter = new global::System.Func<object, object>(global::IxreVik.Game.Chess.FrMain.BindingFunctions.ChessViewModelBindings.GetNinthImageSource)), null);
			}

			/// <summary>
			/// Command-driven entry like SetupSixthItem: name, page field, style and text come
			/// first, then a Command looked up by NinthItemCommandKey. There is no parameter
			/// binding and no Click handler.
			/// </summary>
			internal void SetupNinthItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				nameScope.RegisterName(global::BindingNames.ResourceKeys.NinthItemName(), (object)cy);
				OwnerPage.AssignNinthItem(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.MenuItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.NinthItemText(), null, null, null);
				// The command is applied after the text and before the component hand-off, in the
				// same position as in SetupSixthItem.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.MenuFlyoutItem.CommandProperty, global::BindingNames.ResourceKeys.NinthItemCommandKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				OwnerPage.AssignNinthItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Same binding steps as the numbered image methods, despite the name lacking their 2
			/// suffix. The handler is cached in tenthImageHandler.
			/// </summary>
			internal void BindTenthImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				((Uno.UI.Controls.BindableView)cy).SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, tenthImageHandler ?? (tenthImageHandler = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveTenthImageSource))));
				OwnerPage.AssignTenthImageComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Uses the static TenthImageSourceGetter, which wraps GetTenthImageSource.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveTenthImageSource(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, global::IxreVik.Game.Chess.FrMain.BindingFunctions.TenthImageSourceGetter ?? (global::IxreVik.Game.Chess.FrMain.BindingFunctions.TenthImageSourceGetter = new global::System.Func<object, object>(global::IxreVik.Game.Chess.FrMain.BindingFunctions.ChessViewModelBindings.GetTenthImageSource)), null);
			}

			/// <summary>
			/// Second toggle entry. Unlike the first toggle entry, it acts through a Click handler
			/// (SecondToggleMenuItemState) and sets no command or command parameter. Text is again set through
			/// the MenuFlyoutItem cast.
			/// </summary>
			internal void SetupSecondToggleMenuItem(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem cy)
			{
				// A fresh SecondToggleMenuItemState per call. This toggle entry shares
				// ToggleItemStyleKey with the first one but acts only through Click.
				var clickState = new global::IxreVik.Game.Chess.FrMain.SecondToggleMenuItemState();
				nameScope.RegisterName(global::BindingNames.ResourceKeys.SecondToggleMenuItemName(), (object)cy);
				OwnerPage.AssignSecondToggleMenuItem(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.ToggleItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				((global::Windows.UI.Xaml.Controls.MenuFlyoutItem)cy).Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.SecondToggleMenuItemText(), null, null, null);
				// The weak page reference is stored before the subscription on the next line. That
				// subscription goes through a MenuFlyoutItem cast, so it binds the base class
				// Click event even if the derived toggle type declares a member of the same name.
				clickState.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				((global::Windows.UI.Xaml.Controls.MenuFlyoutItem)cy).Click += clickState.OnClick;
				OwnerPage.AssignSecondToggleMenuItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Binds Source one-way, with eleventhImageHandler created on first use and reused
			/// afterwards.
			/// </summary>
			internal void BindEleventhImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				((Uno.UI.Controls.BindableView)cy).SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, eleventhImageHandler ?? (eleventhImageHandler = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(ResolveEleventhImageSource))));
				OwnerPage.AssignEleventhImageComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Uses the static EleventhImageSourceGetter, which wraps GetEleventhImageSource.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ResolveEleventhImageSource(global::Windows.UI.Xaml.Data.Binding cy)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, global::IxreVik.Game.Chess.FrMain.BindingFunctions.EleventhImageSourceGetter ?? (global::IxreVik.Game.Chess.FrMain.BindingFunctions.EleventhImageSourceGetter = new global::System.Func<object, object>(global::IxreVik.Game.Chess.FrMain.BindingFunctions.ChessViewModelBindings.GetEleventhImageSource)), null);
			}

			/// <summary>
			/// Click entry using TenthItemState, built the same way as the other click entries.
			/// </summary>
			internal void SetupTenthItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				// A fresh TenthItemState per call. Note that this is the state type for
				// SetupTenthItem; the image of the same number is bound separately by
				// BindTenthImageSource.
				var clickState = new global::IxreVik.Game.Chess.FrMain.TenthItemState();
				nameScope.RegisterName(global::BindingNames.ResourceKeys.TenthItemName(), (object)cy);
				OwnerPage.AssignTenthItem(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.MenuItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.TenthItemText(), null, null, null);
				// The weak reference is set first, then Click is subscribed, keeping OnClick from
				// seeing an unset reference.
				clickState.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += clickState.OnClick;
				OwnerPage.AssignTenthItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Click entry using EleventhItemState, built the same way as the other click entries.
			/// </summary>
			internal void SetupEleventhItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				// A fresh EleventhItemState per call, wired in the usual order of weak reference,
				// then Click, then component hand-off.
				var clickState = new global::IxreVik.Game.Chess.FrMain.EleventhItemState();
				nameScope.RegisterName(global::BindingNames.ResourceKeys.EleventhItemName(), (object)cy);
				OwnerPage.AssignEleventhItem(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.MenuItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.EleventhItemText(), null, null, null);
				clickState.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += clickState.OnClick;
				OwnerPage.AssignEleventhItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Click entry using TwelfthItemState, built the same way as the other click entries.
			/// </summary>
			internal void SetupTwelfthItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				// A fresh TwelfthItemState per call. This entry has no matching image binding
				// method here.
				var clickState = new global::IxreVik.Game.Chess.FrMain.TwelfthItemState();
				nameScope.RegisterName(global::BindingNames.ResourceKeys.TwelfthItemName(), (object)cy);
				OwnerPage.AssignTwelfthItem(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.MenuItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.TwelfthItemText(), null, null, null);
				clickState.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += clickState.OnClick;
				OwnerPage.AssignTwelfthItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Click entry using ThirteenthItemState, built the same way as the other click entries.
			/// </summary>
			internal void SetupThirteenthItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				// A fresh ThirteenthItemState per call, built with the same step order as the
				// other click entries.
				var clickState = new global::IxreVik.Game.Chess.FrMain.ThirteenthItemState();
				nameScope.RegisterName(global::BindingNames.ResourceKeys.ThirteenthItemName(), (object)cy);
				OwnerPage.AssignThirteenthItem(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.MenuItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.ThirteenthItemText(), null, null, null);
				clickState.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += clickState.OnClick;
				OwnerPage.AssignThirteenthItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Registers, assigns, styles and labels the entry, but attaches neither a Command nor
			/// a Click handler in this method.
			/// </summary>
			internal void SetupFourteenthItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				nameScope.RegisterName(global::BindingNames.ResourceKeys.FourteenthItemName(), (object)cy);
				OwnerPage.AssignFourteenthItem(cy);
				// The style is applied after the page field is assigned, matching the order used
				// by every registered menu entry here.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.MenuItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.FourteenthItemText(), null, null, null);
				// The component hand-off follows only the text assignment, since no action is
				// wired for this entry.
				OwnerPage.AssignFourteenthItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Click entry using FifteenthItemState, built the same way as the other click entries.
			/// </summary>
			internal void SetupFifteenthItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				// A fresh FifteenthItemState per call. Its weak page reference is assigned before
				// the Click subscription.
				var clickState = new global::IxreVik.Game.Chess.FrMain.FifteenthItemState();
				nameScope.RegisterName(global::BindingNames.ResourceKeys.FifteenthItemName(), (object)cy);
				OwnerPage.AssignFifteenthItem(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.MenuItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.FifteenthItemText(), null, null, null);
				clickState.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += clickState.OnClick;
				OwnerPage.AssignFifteenthItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}

			/// <summary>
			/// Click entry using SixteenthItemState, built the same way as the other click entries.
			/// </summary>
			internal void SetupSixteenthItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem cy)
			{
				// A fresh SixteenthItemState per call, wired in the same order as the other click
				// entries.
				var clickState = new global::IxreVik.Game.Chess.FrMain.SixteenthItemState();
				nameScope.RegisterName(global::BindingNames.ResourceKeys.SixteenthItemName(), (object)cy);
				OwnerPage.AssignSixteenthItem(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Control.StyleProperty, global::BindingNames.ResourceKeys.MenuItemStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.SixteenthItemText(), null, null, null);
				// As in each click entry, the weak reference is set here, just before the handler
				// is subscribed.
				clickState.OwnerReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += clickState.OnClick;
				OwnerPage.AssignSixteenthItemComponent(cy);
				((global::Windows.UI.Xaml.FrameworkElement)cy).CreationComplete();
			}
		}
	}
}

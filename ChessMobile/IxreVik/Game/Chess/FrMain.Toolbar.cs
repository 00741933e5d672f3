#pragma warning disable  //
namespace IxreVik.Game.Chess
{
	internal partial class FrMain : global::Windows.UI.Xaml.Controls.Page
	{
		private sealed partial class ChessBoardBindings
		{
			/// <summary>
			/// Each call makes a new CommandContextOne, so commands set up by this method never
			/// share a context. The context holds the page only through weak references, so the
			/// command's subscriptions do not keep the page alive.
			/// </summary>
			internal void AttachFirstCommandHandlers(global::Windows.UI.Xaml.Input.XamlUICommand cy)
			{
				var commandContext = new FrMain.CommandContextOne();
				// Each reference is assigned before its handler is subscribed, so an event raised
				// once the handler is wired already finds the page reference set.
				commandContext.CanExecutePageReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.CanExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs>(commandContext.OnCanExecuteRequested);
				commandContext.ExecutePageReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.ExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.ExecuteRequestedEventArgs>(commandContext.OnExecuteRequested);
				// Label and Description share one key and are read once, when the handlers are
				// attached.
				cy.Label = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLI(), null, null, null);
				cy.Description = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLI(), null, null, null);
			}
			/// <summary>
			/// The delegate is built on the first call and kept in FirstCommandHandler. Every call
			/// still creates a new XamlUICommand, which gets its own CommandContextTwo.
			/// </summary>
			internal object CreateFirstCommand(object owner)
			{
				return global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Input.XamlUICommand(), FirstCommandHandler ?? (FirstCommandHandler = new global::Hashing.MenuControlExtensions.CommandCreatedHandler(this.AttachSecondCommandHandlers)));
			}
			/// <summary>
			/// Same steps as AttachFirstCommandHandlers, using CommandContextTwo and label key aLF.
			/// </summary>
			internal void AttachSecondCommandHandlers(global::Windows.UI.Xaml.Input.XamlUICommand cy)
			{
				var commandContext = new FrMain.CommandContextTwo();
				commandContext.CanExecutePageReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.CanExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs>(commandContext.OnCanExecuteRequested);
				commandContext.ExecutePageReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.ExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.ExecuteRequestedEventArgs>(commandContext.OnExecuteRequested);
				cy.Label = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLF(), null, null, null);
				cy.Description = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLF(), null, null, null);
			}
			/// <summary>
			/// Cached in ThirdCommandHandler. Each call yields a new command with its own
			/// CommandContextThree.
			/// </summary>
			internal object CreateThirdCommand(object owner)
			{
				return global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Input.XamlUICommand(), ThirdCommandHandler ?? (ThirdCommandHandler = new global::Hashing.MenuControlExtensions.CommandCreatedHandler(this.AttachThirdCommandHandlers)));
			}
			/// <summary>
			/// Same steps as above, using CommandContextThree and key aLG.
			/// </summary>
			internal void AttachThirdCommandHandlers(global::Windows.UI.Xaml.Input.XamlUICommand cy)
			{
				var commandContext = new FrMain.CommandContextThree();
				commandContext.CanExecutePageReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.CanExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs>(commandContext.OnCanExecuteRequested);
				commandContext.ExecutePageReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.ExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.ExecuteRequestedEventArgs>(commandContext.OnExecuteRequested);
				cy.Label = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLG(), null, null, null);
				cy.Description = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLG(), null, null, null);
			}
			/// <summary>
			/// Cached in FourthCommandHandler. Each call yields a new command with its own
			/// CommandContextFour.
			/// </summary>
			internal object CreateFourthCommand(object owner)
			{
				return global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Input.XamlUICommand(), FourthCommandHandler ?? (FourthCommandHandler = new global::Hashing.MenuControlExtensions.CommandCreatedHandler(this.AttachFourthCommandHandlers)));
			}
			/// <summary>
			/// Same steps, using CommandContextFour and key aLx.
			/// </summary>
			internal void AttachFourthCommandHandlers(global::Windows.UI.Xaml.Input.XamlUICommand cy)
			{
				var commandContext = new FrMain.CommandContextFour();
				commandContext.CanExecutePageReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.CanExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs>(commandContext.OnCanExecuteRequested);
				commandContext.ExecutePageReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.ExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.ExecuteRequestedEventArgs>(commandContext.OnExecuteRequested);
				cy.Label = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLx(), null, null, null);
				cy.Description = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLx(), null, null, null);
			}
			/// <summary>
			/// Cached in FifthCommandHandler. Each call yields a new command with its own
			/// CommandContextFive.
			/// </summary>
			internal object CreateFifthCommand(object owner)
			{
				return global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Input.XamlUICommand(), FifthCommandHandler ?? (FifthCommandHandler = new global::Hashing.MenuControlExtensions.CommandCreatedHandler(this.AttachFifthCommandHandlers)));
			}
			/// <summary>
			/// Same steps, using CommandContextFive and key aLY.
			/// </summary>
			internal void AttachFifthCommandHandlers(global::Windows.UI.Xaml.Input.XamlUICommand cy)
			{
				var commandContext = new FrMain.CommandContextFive();
				commandContext.CanExecutePageReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.CanExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs>(commandContext.OnCanExecuteRequested);
				commandContext.ExecutePageReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.ExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.ExecuteRequestedEventArgs>(commandContext.OnExecuteRequested);
				cy.Label = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLY(), null, null, null);
				cy.Description = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLY(), null, null, null);
			}
			/// <summary>
			/// Cached in SixthCommandHandler. Each call yields a new command with its own
			/// CommandContextSix.
			/// </summary>
			internal object CreateSixthCommand(object owner)
			{
				return global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Input.XamlUICommand(), SixthCommandHandler ?? (SixthCommandHandler = new global::Hashing.MenuControlExtensions.CommandCreatedHandler(this.AttachSixthCommandHandlers)));
			}
			/// <summary>
			/// Same steps, using CommandContextSix and key aLU.
			/// </summary>
			internal void AttachSixthCommandHandlers(global::Windows.UI.Xaml.Input.XamlUICommand cy)
			{
				var commandContext = new FrMain.CommandContextSix();
				commandContext.CanExecutePageReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.CanExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs>(commandContext.OnCanExecuteRequested);
				commandContext.ExecutePageReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.ExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.ExecuteRequestedEventArgs>(commandContext.OnExecuteRequested);
				cy.Label = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLU(), null, null, null);
				cy.Description = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLU(), null, null, null);
			}
			/// <summary>
			/// Cached in SeventhCommandHandler. Each call yields a new command with its own
			/// CommandContextSeven.
			/// </summary>
			internal object CreateSeventhCommand(object owner)
			{
				return global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Input.XamlUICommand(), SeventhCommandHandler ?? (SeventhCommandHandler = new global::Hashing.MenuControlExtensions.CommandCreatedHandler(this.AttachSeventhCommandHandlers)));
			}
			/// <summary>
			/// Same steps, using CommandContextSeven and key aLJ.
			/// </summary>
			internal void AttachSeventhCommandHandlers(global::Windows.UI.Xaml.Input.XamlUICommand cy)
			{
				var commandContext = new FrMain.CommandContextSeven();
				commandContext.CanExecutePageReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.CanExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs>(commandContext.OnCanExecuteRequested);
				commandContext.ExecutePageReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.ExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.ExecuteRequestedEventArgs>(commandContext.OnExecuteRequested);
				cy.Label = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLJ(), null, null, null);
				cy.Description = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLJ(), null, null, null);
			}
			/// <summary>
			/// The binding is OneWay, so source changes reach the image and nothing is written
			/// back. The binding is attached and the image handed to the page before
			/// CreationComplete.
			/// </summary>
			internal void BindFirstImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				// BindingApply runs the new Binding through the cached handler, which attaches the
				// value provider before SetBinding stores it.
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ImageBindingHandlerOne ?? (ImageBindingHandlerOne = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideFirstToggleImageBinding))));
				OwnerPage.AssignFirstToggleImage(cy);
				cy.CreationComplete();
			}
			/// <summary>
			/// The getter is cached in a field reached through the BindingFunctions type, so one
			/// delegate is shared by every page instance. The provider evaluates it against
			/// OwnerPage.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideFirstToggleImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.FirstToggleImageGetter ?? (FrMain.BindingFunctions.FirstToggleImageGetter = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.GetFirstToggleImage)), null);
			/// <summary>
			/// The first toggle reacts through Click with a ToggleContextOne rather than a Command.
			/// Its context holds the page only weakly.
			/// </summary>
			internal void InitFirstToggleButton(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton cy)
			{
				var clickContext = new FrMain.ToggleContextOne();
				// The name is registered and the page field assigned before any handler, style or
				// tooltip is attached.
				nameScope.RegisterName(global::BindingNames.ResourceKeys.JA(), cy);
				OwnerPage.AssignFirstToggle(cy);
				clickContext.PageReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += new global::Windows.UI.Xaml.RoutedEventHandler(clickContext.Invoke);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, global::BindingNames.ResourceKeys.oP(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// The tooltip factory delegate is cached the same way as the getters, once for all
				// pages.
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, FrMain.BindingFunctions.FirstToggleToolTipFactory ?? (FrMain.BindingFunctions.FirstToggleToolTipFactory = new global::Hashing.MenuControlExtensions.ToolTipFactory(FrMain.BindingFunctions.ChessViewModelBindings.FirstToggleToolTip))));
				OwnerPage.AssignFirstToggleComponent(cy);
				cy.CreationComplete();
			}
			internal void BindSecondImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ImageBindingHandlerTwo ?? (ImageBindingHandlerTwo = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideSecondToggleImageBinding))));
				OwnerPage.AssignSecondToggleImage(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideSecondToggleImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.SecondToggleImageGetter ?? (FrMain.BindingFunctions.SecondToggleImageGetter = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.GetSecondToggleImage)), null);
			/// <summary>
			/// The second toggle uses the Command resource under FirstCommandKey rather than a
			/// Click handler. The command is applied before its CommandParameter binding.
			/// </summary>
			internal void InitSecondToggleButton(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton cy)
			{
				nameScope.RegisterName(global::BindingNames.ResourceKeys.Ja(), cy);
				OwnerPage.AssignSecondToggle(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty, global::BindingNames.ResourceKeys.FirstCommandKey(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// The CommandParameter is bound OneWay through ToggleBindingHandlerOne, so the
				// value passed to the command follows the view model.
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandParameterProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ToggleBindingHandlerOne ?? (ToggleBindingHandlerOne = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideSecondToggleParameterBinding))));
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, global::BindingNames.ResourceKeys.oP(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// Weight 1 is set here and on the later toggles and buttons. The first toggle
				// never sets a weight.
				global::App.Flyouts.AttachedProperties.SetWeight(cy, 1d);
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, FrMain.BindingFunctions.SecondToggleToolTipFactory ?? (FrMain.BindingFunctions.SecondToggleToolTipFactory = new global::Hashing.MenuControlExtensions.ToolTipFactory(FrMain.BindingFunctions.ChessViewModelBindings.SecondToggleToolTip))));
				OwnerPage.AssignSecondToggleComponent(cy);
				cy.CreationComplete();
			}
			/// <summary>
			/// Getter shared across pages, as for the image getters.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideSecondToggleParameterBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.SecondToggleParameterGetter ?? (FrMain.BindingFunctions.SecondToggleParameterGetter = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.GetSecondToggleParameter)), null);
			internal void BindThirdImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				// Same OneWay image binding, through ImageBindingHandlerThree.
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ImageBindingHandlerThree ?? (ImageBindingHandlerThree = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideThirdToggleImageBinding))));
				OwnerPage.AssignThirdToggleImage(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideThirdToggleImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.ThirdToggleImageGetter ?? (FrMain.BindingFunctions.ThirdToggleImageGetter = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.GetThirdToggleImage)), null);
			/// <summary>
			/// Same shape as the second toggle, with the command from ThirdCommandKey and its
			/// parameter bound through ToggleBindingHandlerTwo.
			/// </summary>
			internal void InitThirdToggleButton(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton cy)
			{
				nameScope.RegisterName(global::BindingNames.ResourceKeys.JB(), cy);
				OwnerPage.AssignThirdToggle(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty, global::BindingNames.ResourceKeys.ThirdCommandKey(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandParameterProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ToggleBindingHandlerTwo ?? (ToggleBindingHandlerTwo = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideThirdToggleParameterBinding))));
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, global::BindingNames.ResourceKeys.oP(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::App.Flyouts.AttachedProperties.SetWeight(cy, 1d);
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, FrMain.BindingFunctions.ThirdToggleToolTipFactory ?? (FrMain.BindingFunctions.ThirdToggleToolTipFactory = new global::Hashing.MenuControlExtensions.ToolTipFactory(FrMain.BindingFunctions.ChessViewModelBindings.ThirdToggleToolTip))));
				OwnerPage.AssignThirdToggleComponent(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideThirdToggleParameterBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.ThirdToggleParameterGetter ?? (FrMain.BindingFunctions.ThirdToggleParameterGetter = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.GetThirdToggleParameter)), null);
			internal void BindFourthImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				// Same OneWay image binding, through ImageBindingHandlerFour.
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ImageBindingHandlerFour ?? (ImageBindingHandlerFour = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideFourthToggleImageBinding))));
				OwnerPage.AssignFourthToggleImage(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideFourthToggleImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.FourthToggleImageGetter ?? (FrMain.BindingFunctions.FourthToggleImageGetter = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.GetFourthToggleImage)), null);
			/// <summary>
			/// Like the first toggle, this one uses Click through a ToggleContextTwo instead of a
			/// Command. Here the style is applied before the click handler is attached.
			/// </summary>
			internal void InitFourthToggleButton(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton cy)
			{
				var clickContext = new FrMain.ToggleContextTwo();
				nameScope.RegisterName(global::BindingNames.ResourceKeys.Jb(), cy);
				OwnerPage.AssignFourthToggle(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, global::BindingNames.ResourceKeys.oP(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				clickContext.PageReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += new global::Windows.UI.Xaml.RoutedEventHandler(clickContext.Invoke);
				global::App.Flyouts.AttachedProperties.SetWeight(cy, 1d);
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, FrMain.BindingFunctions.FourthToggleToolTipFactory ?? (FrMain.BindingFunctions.FourthToggleToolTipFactory = new global::Hashing.MenuControlExtensions.ToolTipFactory(FrMain.BindingFunctions.ChessViewModelBindings.FourthToggleToolTip))));
				OwnerPage.AssignFourthToggleComponent(cy);
				cy.CreationComplete();
			}
			/// <summary>
			/// The fifth to seventh images belong to the three Buttons that follow, not to toggles.
			/// </summary>
			internal void BindFifthImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ImageBindingHandlerFive ?? (ImageBindingHandlerFive = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideFirstButtonImageBinding))));
				OwnerPage.AssignFirstButtonImage(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideFirstButtonImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.FirstButtonImageGetter ?? (FrMain.BindingFunctions.FirstButtonImageGetter = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.GetFirstButtonImage)), null);
			/// <summary>
			/// The buttons use style key oQ, while the toggles use oP. The command comes from
			/// SecondCommandKey.
			/// </summary>
			internal void InitFirstButton(global::Windows.UI.Xaml.Controls.Button cy)
			{
				nameScope.RegisterName(global::BindingNames.ResourceKeys.JC(), cy);
				OwnerPage.AssignFirstButton(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty, global::BindingNames.ResourceKeys.SecondCommandKey(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, global::BindingNames.ResourceKeys.oQ(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::App.Flyouts.AttachedProperties.SetWeight(cy, 1d);
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, FrMain.BindingFunctions.FirstButtonToolTipFactory ?? (FrMain.BindingFunctions.FirstButtonToolTipFactory = new global::Hashing.MenuControlExtensions.ToolTipFactory(FrMain.BindingFunctions.ChessViewModelBindings.FirstButtonToolTip))));
				OwnerPage.AssignFirstButtonComponent(cy);
				cy.CreationComplete();
			}
			internal void BindSixthImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				// Same OneWay image binding, through ImageBindingHandlerSix.
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ImageBindingHandlerSix ?? (ImageBindingHandlerSix = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideSecondButtonImageBinding))));
				OwnerPage.AssignSecondButtonImage(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideSecondButtonImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.SecondButtonImageGetter ?? (FrMain.BindingFunctions.SecondButtonImageGetter = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.GetSecondButtonImage)), null);
			/// <summary>
			/// Same shape as InitFirstButton, with the command from SeventhCommandKey.
			/// </summary>
			internal void InitSecondButton(global::Windows.UI.Xaml.Controls.Button cy)
			{
				nameScope.RegisterName(global::BindingNames.ResourceKeys.Jc(), cy);
				OwnerPage.AssignSecondButton(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty, global::BindingNames.ResourceKeys.SeventhCommandKey(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, global::BindingNames.ResourceKeys.oQ(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::App.Flyouts.AttachedProperties.SetWeight(cy, 1d);
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, FrMain.BindingFunctions.SecondButtonToolTipFactory ?? (FrMain.BindingFunctions.SecondButtonToolTipFactory = new global::Hashing.MenuControlExtensions.ToolTipFactory(FrMain.BindingFunctions.ChessViewModelBindings.SecondButtonToolTip))));
				OwnerPage.AssignSecondButtonComponent(cy);
				cy.CreationComplete();
			}
			internal void BindSeventhImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				// Same OneWay image binding, through ImageBindingHandlerSeven.
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ImageBindingHandlerSeven ?? (ImageBindingHandlerSeven = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideThirdButtonImageBinding))));
				OwnerPage.AssignThirdButtonImage(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideThirdButtonImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.ThirdButtonImageGetter ?? (FrMain.BindingFunctions.ThirdButtonImageGetter = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.GetThirdButtonImage)), null);
			/// <summary>
			/// The third button reacts through Click with a ButtonContextOne, and its weight is set
			/// before the handler is attached.
			/// </summary>
			internal void InitThirdButton(global::Windows.UI.Xaml.Controls.Button cy)
			{
				var clickContext = new FrMain.ButtonContextOne();
				nameScope.RegisterName(global::BindingNames.ResourceKeys.JD(), cy);
				OwnerPage.AssignThirdButton(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, global::BindingNames.ResourceKeys.oQ(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::App.Flyouts.AttachedProperties.SetWeight(cy, 1d);
				clickContext.PageReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += new global::Windows.UI.Xaml.RoutedEventHandler(clickContext.Invoke);
				// Only this tooltip also gets Content, taken from ResourceKeys.aLy(), before the
				// factory is applied.
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true , Content = global::BindingNames.ResourceKeys.aLy()}, FrMain.BindingFunctions.ThirdButtonToolTipFactory ?? (FrMain.BindingFunctions.ThirdButtonToolTipFactory = new global::Hashing.MenuControlExtensions.ToolTipFactory(FrMain.BindingFunctions.ChessViewModelBindings.ThirdButtonToolTip))));
				OwnerPage.AssignThirdButtonComponent(cy);
				cy.CreationComplete();
			}
			/// <summary>
			/// The panel is named and handed to the page, with no bindings or styles.
			/// </summary>
			internal void InitFirstStackPanel(global::Windows.UI.Xaml.Controls.StackPanel cy)
			{
				nameScope.RegisterName(global::BindingNames.ResourceKeys.Jd(), cy);
				OwnerPage.AssignToolbarHostPanel(cy);
				cy.CreationComplete();
			}
			/// <summary>
			/// The panel is named and handed to the page, with no bindings or styles.
			/// </summary>
			internal void InitSecondStackPanel(global::Windows.UI.Xaml.Controls.StackPanel cy)
			{
				nameScope.RegisterName(global::BindingNames.ResourceKeys.iz(), cy);
				OwnerPage.AssignToolbarPanel(cy);
				cy.CreationComplete();
			}
			/// <summary>
			/// The last two images back the menu bar item and the open-file item. They are bound
			/// OneWay like the toolbar images.
			/// </summary>
			internal void BindEighthImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ImageBindingHandlerEight ?? (ImageBindingHandlerEight = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideMenuBarItemImageBinding))));
				OwnerPage.AssignMenuBarItemImage(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideMenuBarItemImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.MenuBarItemImageGetter ?? (FrMain.BindingFunctions.MenuBarItemImageGetter = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.GetMenuBarItemImage)), null);
			/// <summary>
			/// Through ImageBindingHandlerNine, with the getter cached across pages.
			/// </summary>
			internal void BindNinthImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ImageBindingHandlerNine ?? (ImageBindingHandlerNine = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideOpenFileItemImageBinding))));
				OwnerPage.AssignOpenFileItemImage(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideOpenFileItemImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.OpenFileItemImageGetter ?? (FrMain.BindingFunctions.OpenFileItemImageGetter = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.GetOpenFileItemImage)), null);
		}
	}
}

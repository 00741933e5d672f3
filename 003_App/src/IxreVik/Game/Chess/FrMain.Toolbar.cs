#pragma warning disable  //
namespace IxreVik.Game.Chess
{
	internal partial class FrMain : global::Windows.UI.Xaml.Controls.Page
	{
		private sealed partial class ChessBoardBindings
		{
			internal void AttachFirstCommandHandlers(global::Windows.UI.Xaml.Input.XamlUICommand cy)
			{
				var commandContext = new FrMain.CommandContextOne();
				commandContext.gjs = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.CanExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs>(commandContext.A);
				commandContext.a = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.ExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.ExecuteRequestedEventArgs>(commandContext.A);
				cy.Label = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLI(), null, null, null);
				cy.Description = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLI(), null, null, null);
			}
			internal object CreateFirstCommand(object __ResourceOwner_112)
			{
				return global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Input.XamlUICommand(), FirstCommandHandler ?? (FirstCommandHandler = new global::Hashing.MenuControlExtensions.CommandCreatedHandler(this.AttachSecondCommandHandlers)));
			}
			internal void AttachSecondCommandHandlers(global::Windows.UI.Xaml.Input.XamlUICommand cy)
			{
				var commandContext = new FrMain.CommandContextTwo();
				commandContext.gkd = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.CanExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs>(commandContext.A);
				commandContext.a = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.ExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.ExecuteRequestedEventArgs>(commandContext.A);
				cy.Label = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLF(), null, null, null);
				cy.Description = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLF(), null, null, null);
			}
			internal object CreateThirdCommand(object __ResourceOwner_116)
			{
				return global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Input.XamlUICommand(), ThirdCommandHandler ?? (ThirdCommandHandler = new global::Hashing.MenuControlExtensions.CommandCreatedHandler(this.AttachThirdCommandHandlers)));
			}
			internal void AttachThirdCommandHandlers(global::Windows.UI.Xaml.Input.XamlUICommand cy)
			{
				var commandContext = new FrMain.CommandContextThree();
				commandContext.gko = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.CanExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs>(commandContext.A);
				commandContext.a = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.ExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.ExecuteRequestedEventArgs>(commandContext.A);
				cy.Label = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLG(), null, null, null);
				cy.Description = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLG(), null, null, null);
			}
			internal object CreateFourthCommand(object __ResourceOwner_117)
			{
				return global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Input.XamlUICommand(), FourthCommandHandler ?? (FourthCommandHandler = new global::Hashing.MenuControlExtensions.CommandCreatedHandler(this.AttachFourthCommandHandlers)));
			}
			internal void AttachFourthCommandHandlers(global::Windows.UI.Xaml.Input.XamlUICommand cy)
			{
				var commandContext = new FrMain.CommandContextFour();
				commandContext.gkz = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.CanExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs>(commandContext.A);
				commandContext.a = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.ExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.ExecuteRequestedEventArgs>(commandContext.A);
				cy.Label = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLx(), null, null, null);
				cy.Description = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLx(), null, null, null);
			}
			internal object CreateFifthCommand(object __ResourceOwner_118)
			{
				return global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Input.XamlUICommand(), FifthCommandHandler ?? (FifthCommandHandler = new global::Hashing.MenuControlExtensions.CommandCreatedHandler(this.AttachFifthCommandHandlers)));
			}
			internal void AttachFifthCommandHandlers(global::Windows.UI.Xaml.Input.XamlUICommand cy)
			{
				var commandContext = new FrMain.CommandContextFive();
				commandContext.glk = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.CanExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs>(commandContext.A);
				commandContext.a = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.ExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.ExecuteRequestedEventArgs>(commandContext.A);
				cy.Label = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLY(), null, null, null);
				cy.Description = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLY(), null, null, null);
			}
			internal object CreateSixthCommand(object __ResourceOwner_119)
			{
				return global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Input.XamlUICommand(), SixthCommandHandler ?? (SixthCommandHandler = new global::Hashing.MenuControlExtensions.CommandCreatedHandler(this.AttachSixthCommandHandlers)));
			}
			internal void AttachSixthCommandHandlers(global::Windows.UI.Xaml.Input.XamlUICommand cy)
			{
				var commandContext = new FrMain.CommandContextSix();
				commandContext.glr = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.CanExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs>(commandContext.A);
				commandContext.a = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.ExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.ExecuteRequestedEventArgs>(commandContext.A);
				cy.Label = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLU(), null, null, null);
				cy.Description = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLU(), null, null, null);
			}
			internal object CreateSeventhCommand(object __ResourceOwner_120)
			{
				return global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Input.XamlUICommand(), SeventhCommandHandler ?? (SeventhCommandHandler = new global::Hashing.MenuControlExtensions.CommandCreatedHandler(this.AttachSeventhCommandHandlers)));
			}
			internal void AttachSeventhCommandHandlers(global::Windows.UI.Xaml.Input.XamlUICommand cy)
			{
				var commandContext = new FrMain.CommandContextSeven();
				commandContext.gls = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.CanExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs>(commandContext.A);
				commandContext.a = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.ExecuteRequested += new global::Windows.Foundation.TypedEventHandler<Windows.UI.Xaml.Input.XamlUICommand, Windows.UI.Xaml.Input.ExecuteRequestedEventArgs>(commandContext.A);
				cy.Label = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLJ(), null, null, null);
				cy.Description = Uno.UI.ResourceResolver.RetrieveCustomResource<System.String>(global::BindingNames.ResourceKeys.aLJ(), null, null, null);
			}
			internal void BindFirstImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ImageBindingHandlerOne ?? (ImageBindingHandlerOne = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideFirstImageBinding))));
				OwnerPage.A(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideFirstImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.gaa ?? (FrMain.BindingFunctions.gaa = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.A)), null);
			internal void InitFirstToggleButton(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton cy)
			{
				var clickContext = new FrMain.ToggleContextOne();
				nameScope.RegisterName(global::BindingNames.ResourceKeys.JA(), cy);
				OwnerPage.A(cy);
				clickContext.gix = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += new global::Windows.UI.Xaml.RoutedEventHandler(clickContext.A);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, global::BindingNames.ResourceKeys.oP(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.A());
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, FrMain.BindingFunctions.gab ?? (FrMain.BindingFunctions.gab = new global::Hashing.MenuControlExtensions.ToolTipFactory(FrMain.BindingFunctions.ChessViewModelBindings.A))));
				OwnerPage.F(cy);
				cy.CreationComplete();
			}
			internal void BindSecondImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ImageBindingHandlerTwo ?? (ImageBindingHandlerTwo = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideSecondImageBinding))));
				OwnerPage.a(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideSecondImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.gac ?? (FrMain.BindingFunctions.gac = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.a)), null);
			internal void InitSecondToggleButton(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton cy)
			{
				nameScope.RegisterName(global::BindingNames.ResourceKeys.Ja(), cy);
				OwnerPage.a(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty, global::BindingNames.ResourceKeys.FirstCommandKey(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.A());
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandParameterProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ToggleBindingHandlerOne ?? (ToggleBindingHandlerOne = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideThirdImageBinding))));
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, global::BindingNames.ResourceKeys.oP(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.A());
				global::App.Flyouts.AttachedProperties.SetWeight(cy, 1d);
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, FrMain.BindingFunctions.gae ?? (FrMain.BindingFunctions.gae = new global::Hashing.MenuControlExtensions.ToolTipFactory(FrMain.BindingFunctions.ChessViewModelBindings.a))));
				OwnerPage.f(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideThirdImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.gad ?? (FrMain.BindingFunctions.gad = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.B)), null);
			internal void BindThirdImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ImageBindingHandlerThree ?? (ImageBindingHandlerThree = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideFourthImageBinding))));
				OwnerPage.B(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideFourthImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.gaf ?? (FrMain.BindingFunctions.gaf = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.b)), null);
			internal void InitThirdToggleButton(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton cy)
			{
				nameScope.RegisterName(global::BindingNames.ResourceKeys.JB(), cy);
				OwnerPage.B(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty, global::BindingNames.ResourceKeys.ThirdCommandKey(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.A());
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandParameterProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ToggleBindingHandlerTwo ?? (ToggleBindingHandlerTwo = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideFifthImageBinding))));
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, global::BindingNames.ResourceKeys.oP(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.A());
				global::App.Flyouts.AttachedProperties.SetWeight(cy, 1d);
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, FrMain.BindingFunctions.gah ?? (FrMain.BindingFunctions.gah = new global::Hashing.MenuControlExtensions.ToolTipFactory(FrMain.BindingFunctions.ChessViewModelBindings.B))));
				OwnerPage.G(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideFifthImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.gag ?? (FrMain.BindingFunctions.gag = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.C)), null);
			internal void BindFourthImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ImageBindingHandlerFour ?? (ImageBindingHandlerFour = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideSixthImageBinding))));
				OwnerPage.b(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideSixthImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.gai ?? (FrMain.BindingFunctions.gai = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.c)), null);
			internal void InitFourthToggleButton(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton cy)
			{
				var clickContext = new FrMain.ToggleContextTwo();
				nameScope.RegisterName(global::BindingNames.ResourceKeys.Jb(), cy);
				OwnerPage.b(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, global::BindingNames.ResourceKeys.oP(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.A());
				clickContext.giy = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += new global::Windows.UI.Xaml.RoutedEventHandler(clickContext.A);
				global::App.Flyouts.AttachedProperties.SetWeight(cy, 1d);
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, FrMain.BindingFunctions.gaj ?? (FrMain.BindingFunctions.gaj = new global::Hashing.MenuControlExtensions.ToolTipFactory(FrMain.BindingFunctions.ChessViewModelBindings.b))));
				OwnerPage.g(cy);
				cy.CreationComplete();
			}
			internal void BindFifthImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ImageBindingHandlerFive ?? (ImageBindingHandlerFive = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideSeventhImageBinding))));
				OwnerPage.C(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideSeventhImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.gak ?? (FrMain.BindingFunctions.gak = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.D)), null);
			internal void InitFirstButton(global::Windows.UI.Xaml.Controls.Button cy)
			{
				nameScope.RegisterName(global::BindingNames.ResourceKeys.JC(), cy);
				OwnerPage.A(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty, global::BindingNames.ResourceKeys.SecondCommandKey(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.A());
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, global::BindingNames.ResourceKeys.oQ(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.A());
				global::App.Flyouts.AttachedProperties.SetWeight(cy, 1d);
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, FrMain.BindingFunctions.gal ?? (FrMain.BindingFunctions.gal = new global::Hashing.MenuControlExtensions.ToolTipFactory(FrMain.BindingFunctions.ChessViewModelBindings.C))));
				OwnerPage.J(cy);
				cy.CreationComplete();
			}
			internal void BindSixthImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ImageBindingHandlerSix ?? (ImageBindingHandlerSix = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideEighthImageBinding))));
				OwnerPage.c(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideEighthImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.gam ?? (FrMain.BindingFunctions.gam = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.d)), null);
			internal void InitSecondButton(global::Windows.UI.Xaml.Controls.Button cy)
			{
				nameScope.RegisterName(global::BindingNames.ResourceKeys.Jc(), cy);
				OwnerPage.a(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty, global::BindingNames.ResourceKeys.SeventhCommandKey(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.A());
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, global::BindingNames.ResourceKeys.oQ(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.A());
				global::App.Flyouts.AttachedProperties.SetWeight(cy, 1d);
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, FrMain.BindingFunctions.gan ?? (FrMain.BindingFunctions.gan = new global::Hashing.MenuControlExtensions.ToolTipFactory(FrMain.BindingFunctions.ChessViewModelBindings.c))));
				OwnerPage.j(cy);
				cy.CreationComplete();
			}
			internal void BindSeventhImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ImageBindingHandlerSeven ?? (ImageBindingHandlerSeven = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideNinthImageBinding))));
				OwnerPage.D(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideNinthImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.gao ?? (FrMain.BindingFunctions.gao = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.E)), null);
			internal void InitThirdButton(global::Windows.UI.Xaml.Controls.Button cy)
			{
				var clickContext = new FrMain.ButtonContextOne();
				nameScope.RegisterName(global::BindingNames.ResourceKeys.JD(), cy);
				OwnerPage.B(cy);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(cy, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, global::BindingNames.ResourceKeys.oQ(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.A());
				global::App.Flyouts.AttachedProperties.SetWeight(cy, 1d);
				clickContext.giz = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)OwnerPage).WeakReference;
				cy.Click += new global::Windows.UI.Xaml.RoutedEventHandler(clickContext.A);
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(cy, global::Hashing.MenuControlExtensions.Apply(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true , Content = global::BindingNames.ResourceKeys.aLy()}, FrMain.BindingFunctions.gap ?? (FrMain.BindingFunctions.gap = new global::Hashing.MenuControlExtensions.ToolTipFactory(FrMain.BindingFunctions.ChessViewModelBindings.D))));
				OwnerPage.K(cy);
				cy.CreationComplete();
			}
			internal void InitFirstStackPanel(global::Windows.UI.Xaml.Controls.StackPanel cy)
			{
				nameScope.RegisterName(global::BindingNames.ResourceKeys.Jd(), cy);
				OwnerPage.A(cy);
				cy.CreationComplete();
			}
			internal void InitSecondStackPanel(global::Windows.UI.Xaml.Controls.StackPanel cy)
			{
				nameScope.RegisterName(global::BindingNames.ResourceKeys.iz(), cy);
				OwnerPage.a(cy);
				cy.CreationComplete();
			}
			internal void BindEighthImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ImageBindingHandlerEight ?? (ImageBindingHandlerEight = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideTenthImageBinding))));
				OwnerPage.d(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideTenthImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.gas ?? (FrMain.BindingFunctions.gas = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.e)), null);
			internal void BindNinthImageSource(global::Windows.UI.Xaml.Controls.Image cy)
			{
				cy.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay}, ImageBindingHandlerNine ?? (ImageBindingHandlerNine = new Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler(this.ProvideEleventhImageBinding))));
				OwnerPage.E(cy);
				cy.CreationComplete();
			}
			internal global::Windows.UI.Xaml.Data.Binding ProvideEleventhImageBinding(global::Windows.UI.Xaml.Data.Binding cy)
				=> Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(cy, OwnerPage, FrMain.BindingFunctions.gat ?? (FrMain.BindingFunctions.gat = new global::System.Func<global::System.Object, global::System.Object>(FrMain.BindingFunctions.ChessViewModelBindings.F)), null);
		}
	}
}

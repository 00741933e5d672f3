/*
 * Sets up the named elements of BindingPage one at a time. Each method receives an element ca,
 * registers it in Names and hands it to one or two setters on Owner, then applies style and
 * command resources, attached weights, tooltips and one-way bindings. All but the Hyperlink and
 * Run methods end with CreationComplete. The Binding-returning provider methods are passed as
 * callbacks to BindingApply, and each attaches Owner plus an accessor delegate from
 * BindingPage.CachedBindings to the binding. Delegates are created on first use and kept: per
 * instance in the BindingHandler fields, and shared through static CachedBindings fields.
 */
namespace Pages
{
	internal sealed partial class BindingPage : global::Windows.UI.Xaml.Controls.Page
	{
		private sealed partial class BindingInitializers
		{
			/// <summary>
			/// Configures a command toggle button in a fixed order: name registration, Owner slot,
			/// Command resource, CommandParameter binding, Style resource, weight and tooltip.
			/// CreationComplete is called only after every property is in place.
			/// </summary>
			internal void ToggleButtonCommandA(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jL(), ca); //wire up x:Name
				Owner.ToggleButtonSlot51(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty, BindingNames.ResourceKeys.iw(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// One-way binding: changes on the source side update CommandParameter, but the
				// button never writes back. BindingHandler28 caches the method-group delegate on
				// first use, so later calls on the same BindingInitializers reuse it instead of
				// allocating a new one.
				ca.SetBinding(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandParameterProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler28 ?? (BindingHandler28 = this.BindCommandParameterA)));
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oP(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// The attached weight is 1.0 for most of these buttons. ToggleButtonCommandD and
				// ToggleButtonStyleA set 0.0 instead, so copy the value per button rather than
				// assuming a default.
				global::App.Flyouts.AttachedProperties.SetWeight(ca, 1.0d);
				// The ToolTip is built inline and passed with a lazily cached CachedBindings
				// delegate to ConfigureToolTip, whose result becomes the tooltip. After that,
				// Owner receives the same button a second time through a different slot setter, so
				// Owner holds it in two places.
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(ca, global::Hashing.ControlActionExtensions.ConfigureToolTip(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, BindingPage.CachedBindings.ResourceSourceInstance02 ?? (BindingPage.CachedBindings.ResourceSourceInstance02 = BindingPage.CachedBindings.Instance.CreateLabelCommand02)));				Owner.SetToggleButtonSlot49(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// BindingApply calls this to finish the CommandParameter binding. It returns the same
			/// Binding object, now carrying Owner as the x:Bind source and the accessor that reads
			/// the value.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding BindCommandParameterA(global::Windows.UI.Xaml.Data.Binding ca)
			{
				// ResourceFunc28 is reached through the type name, so it is a static field: the
				// first caller stores the ResolveResource16 delegate and every later page instance
				// reuses it.
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, BindingPage.CachedBindings.ResourceFunc28 ?? (BindingPage.CachedBindings.ResourceFunc28 = BindingPage.CachedBindings.Instance.ResolveResource16), null);
			}
			
			/// <summary>
			/// Binds Image.Source one way to a value read from Owner, then passes the image to
			/// Owner. Each image is finished with CreationComplete after its binding is set.
			/// </summary>
			internal void ImageSourceA(global::Windows.UI.Xaml.Controls.Image ca)
			{
				// The handler is cached in BindingHandler29 on this instance, following the same
				// create-once pattern as the button bindings.
				ca.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler29 ?? (BindingHandler29 = this.ImageSourceProviderA)));
				Owner.SetImageSlot50(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Provider for the image source binding in ImageSourceA, wired to the static
			/// ResourceFunc29 slot.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ImageSourceProviderA(global::Windows.UI.Xaml.Data.Binding ca)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, BindingPage.CachedBindings.ResourceFunc29 ?? (BindingPage.CachedBindings.ResourceFunc29 = BindingPage.CachedBindings.Instance.ResolveResource17), null);
			}
			
			/// <summary>
			/// Same sequence as ToggleButtonCommandA, with its own name key, Command key, parameter
			/// provider and tooltip delegate; only the Style key is shared with the other toggles.
			/// </summary>
			internal void ToggleButtonCommandB(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jl(), ca); //wire up x:Name
				Owner.ToggleButtonSlot52(ca);
				// Command is resolved from a different key than in ToggleButtonCommandA, so the
				// two toggles can run different commands.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty, BindingNames.ResourceKeys.iX(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// Parameter binding backed by ToggleParameterProviderB, cached in
				// BindingHandler30.
				ca.SetBinding(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandParameterProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler30 ?? (BindingHandler30 = this.ToggleParameterProviderB)));
				// All toggle buttons in this class use the same Style key, so editing that style
				// changes all of them at once.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oP(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::App.Flyouts.AttachedProperties.SetWeight(ca, 1.0d);
				// Tooltip delegate slot 03. Owner receives this button through both
				// ToggleButtonSlot52 and SetToggleButtonSlot51.
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(ca, global::Hashing.ControlActionExtensions.ConfigureToolTip(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, BindingPage.CachedBindings.ResourceSourceInstance03 ?? (BindingPage.CachedBindings.ResourceSourceInstance03 = BindingPage.CachedBindings.Instance.CreateLabelCommand03)));				Owner.SetToggleButtonSlot51(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Supplies Owner and the ResolveResource18 accessor, cached statically in
			/// ResourceFunc30, for the CommandParameter binding of ToggleButtonCommandB.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ToggleParameterProviderB(global::Windows.UI.Xaml.Data.Binding ca)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, BindingPage.CachedBindings.ResourceFunc30 ?? (BindingPage.CachedBindings.ResourceFunc30 = BindingPage.CachedBindings.Instance.ResolveResource18), null);
			}
			
			/// <summary>
			/// Image whose Source follows Owner one way; stored through SetImageSlot52.
			/// </summary>
			internal void ImageSourceB(global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler31 ?? (BindingHandler31 = this.ImageSourceProviderB)));
				Owner.SetImageSlot52(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Provider for ImageSourceB, cached in the static ResourceFunc31.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ImageSourceProviderB(global::Windows.UI.Xaml.Data.Binding ca)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, BindingPage.CachedBindings.ResourceFunc31 ?? (BindingPage.CachedBindings.ResourceFunc31 = BindingPage.CachedBindings.Instance.ResolveResource19), null);
			}
			
			/// <summary>
			/// Unlike A and B, this toggle applies no Command resource and no CommandParameter
			/// binding. Only name, Owner slots, style, weight and tooltip are set.
			/// </summary>
			internal void ToggleButtonCommandC(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jM(), ca); //wire up x:Name
				Owner.ToggleButtonSlot53(ca);
				// Style is the only resource applied here.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oP(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::App.Flyouts.AttachedProperties.SetWeight(ca, 1.0d);
				// Tooltip delegate slot 04, followed by the second Owner setter,
				// SetToggleButtonSlot53.
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(ca, global::Hashing.ControlActionExtensions.ConfigureToolTip(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, BindingPage.CachedBindings.ResourceSourceInstance04 ?? (BindingPage.CachedBindings.ResourceSourceInstance04 = BindingPage.CachedBindings.Instance.CreateLabelCommand04)));				Owner.SetToggleButtonSlot53(ca);
				ca.CreationComplete();
			}
			
			/// <summary>
			/// Image with a one-way Source binding, stored through SetImageSlot54.
			/// </summary>
			internal void ImageSourceC(global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler32 ?? (BindingHandler32 = this.ImageSourceProviderC)));
				Owner.SetImageSlot54(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Provider for ImageSourceC, using the static ResourceFunc32 slot and
			/// ResolveResource20.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ImageSourceProviderC(global::Windows.UI.Xaml.Data.Binding ca)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, BindingPage.CachedBindings.ResourceFunc32 ?? (BindingPage.CachedBindings.ResourceFunc32 = BindingPage.CachedBindings.Instance.ResolveResource20), null);
			}
			
			/// <summary>
			/// Toggle with no command wiring, like ToggleButtonCommandC, but with a weight of 0.0.
			/// </summary>
			internal void ToggleButtonCommandD(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jm(), ca); //wire up x:Name
				Owner.ToggleButtonSlot54(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oP(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// Weight 0.0 here, unlike the 1.0 of the neighbouring toggles. ToggleButtonStyleA
				// uses the same value.
				global::App.Flyouts.AttachedProperties.SetWeight(ca, 0.0d);
				// Tooltip delegate slot 05. Owner then receives this button again through
				// SetToggleButtonSlot55.
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(ca, global::Hashing.ControlActionExtensions.ConfigureToolTip(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, BindingPage.CachedBindings.ResourceSourceInstance05 ?? (BindingPage.CachedBindings.ResourceSourceInstance05 = BindingPage.CachedBindings.Instance.CreateLabelCommand05)));				Owner.SetToggleButtonSlot55(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Image with a one-way Source binding, stored through SetImageSlot56.
			/// </summary>
			internal void ImageSourceD(global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler33 ?? (BindingHandler33 = this.ImageSourceProviderD)));
				Owner.SetImageSlot56(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Provider for ImageSourceD, cached in ResourceFunc33.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ImageSourceProviderD(global::Windows.UI.Xaml.Data.Binding ca)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, BindingPage.CachedBindings.ResourceFunc33 ?? (BindingPage.CachedBindings.ResourceFunc33 = BindingPage.CachedBindings.Instance.ResolveResource21), null);
			}
			
			/// <summary>
			/// Plain Button with a style, weight and tooltip, but no Command resource. Its tooltip,
			/// unlike the toggles' tooltips, gets Content set from a resource key.
			/// </summary>
			internal void ButtonCommandA(global::Windows.UI.Xaml.Controls.Button ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jN(), ca); //wire up x:Name
				Owner.ButtonSlot55(ca);
				// Buttons use a different Style key from the toggle buttons.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oQ(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::App.Flyouts.AttachedProperties.SetWeight(ca, 1.0d);
				// Content is set in the ToolTip initializer, before ConfigureToolTip receives it.
				// The button is then passed to Owner a second time via SetButtonSlot57.
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(ca, global::Hashing.ControlActionExtensions.ConfigureToolTip(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true, Content = BindingNames.ResourceKeys.Jm() }, BindingPage.CachedBindings.ResourceSourceInstance06 ?? (BindingPage.CachedBindings.ResourceSourceInstance06 = BindingPage.CachedBindings.Instance.CreateLabelCommand06)));				Owner.SetButtonSlot57(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Image with a one-way Source binding, stored through SetImageSlot58.
			/// </summary>
			internal void ImageSourceE(global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler34 ?? (BindingHandler34 = this.ImageSourceProviderE)));
				Owner.SetImageSlot58(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Provider for ImageSourceE, cached in ResourceFunc34.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ImageSourceProviderE(global::Windows.UI.Xaml.Data.Binding ca)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, BindingPage.CachedBindings.ResourceFunc34 ?? (BindingPage.CachedBindings.ResourceFunc34 = BindingPage.CachedBindings.Instance.ResolveResource22), null);
			}
			
			/// <summary>
			/// Mirrors ButtonCommandA, with its own name key, tooltip Content key and tooltip
			/// delegate slot 07.
			/// </summary>
			internal void ButtonCommandB(global::Windows.UI.Xaml.Controls.Button ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jn(), ca); //wire up x:Name
				Owner.ButtonSlot56(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oQ(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::App.Flyouts.AttachedProperties.SetWeight(ca, 1.0d);
				// Tooltip Content comes from its own key. Owner's second setter for this button is
				// SetButtonSlot59.
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(ca, global::Hashing.ControlActionExtensions.ConfigureToolTip(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true, Content = BindingNames.ResourceKeys.Jn() }, BindingPage.CachedBindings.ResourceSourceInstance07 ?? (BindingPage.CachedBindings.ResourceSourceInstance07 = BindingPage.CachedBindings.Instance.CreateLabelCommand07)));				Owner.SetButtonSlot59(ca);
				ca.CreationComplete();
			}
			
			/// <summary>
			/// Image with a one-way Source binding, stored through SetImageSlot60.
			/// </summary>
			internal void ImageSourceF(global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler35 ?? (BindingHandler35 = this.ImageSourceProviderF)));
				Owner.SetImageSlot60(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Provider for ImageSourceF, cached in ResourceFunc35.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ImageSourceProviderF(global::Windows.UI.Xaml.Data.Binding ca)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, BindingPage.CachedBindings.ResourceFunc35 ?? (BindingPage.CachedBindings.ResourceFunc35 = BindingPage.CachedBindings.Instance.ResolveResource23), null);
			}
			
			/// <summary>
			/// Button that gets a Command resource but no CommandParameter binding. Any parameter
			/// its command needs must come from somewhere other than this method.
			/// </summary>
			internal void ButtonCommandC(global::Windows.UI.Xaml.Controls.Button ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jO(), ca); //wire up x:Name
				Owner.ButtonSlot57(ca);
				// Command is applied before Style, the same order the toggle buttons use.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty, BindingNames.ResourceKeys.iW(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oQ(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::App.Flyouts.AttachedProperties.SetWeight(ca, 1.0d);
				// Tooltip has no Content here. It is configured only through the slot 08 delegate,
				// then the button goes to SetButtonSlot61.
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(ca, global::Hashing.ControlActionExtensions.ConfigureToolTip(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, BindingPage.CachedBindings.ResourceSourceInstance08 ?? (BindingPage.CachedBindings.ResourceSourceInstance08 = BindingPage.CachedBindings.Instance.CreateLabelCommand08)));				Owner.SetButtonSlot61(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Image with a one-way Source binding, stored through SetImageSlot62.
			/// </summary>
			internal void ImageSourceG(global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler36 ?? (BindingHandler36 = this.ImageSourceProviderG)));
				Owner.SetImageSlot62(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Provider for ImageSourceG, cached in ResourceFunc36.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ImageSourceProviderG(global::Windows.UI.Xaml.Data.Binding ca)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, BindingPage.CachedBindings.ResourceFunc36 ?? (BindingPage.CachedBindings.ResourceFunc36 = BindingPage.CachedBindings.Instance.ResolveResource24), null);
			}
			
			/// <summary>
			/// Like ButtonCommandC: a Command from its own key, the button Style and a tooltip,
			/// with no parameter binding.
			/// </summary>
			internal void ButtonCommandD(global::Windows.UI.Xaml.Controls.Button ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jo(), ca); //wire up x:Name
				Owner.ButtonSlot58(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty, BindingNames.ResourceKeys.dA(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oQ(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::App.Flyouts.AttachedProperties.SetWeight(ca, 1.0d);
				// Tooltip delegate slot 09. The button is then also stored through
				// SetButtonSlot63.
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(ca, global::Hashing.ControlActionExtensions.ConfigureToolTip(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, BindingPage.CachedBindings.ResourceSourceInstance09 ?? (BindingPage.CachedBindings.ResourceSourceInstance09 = BindingPage.CachedBindings.Instance.CreateLabelCommand09)));				Owner.SetButtonSlot63(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Image with a one-way Source binding, stored through SetImageSlot64.
			/// </summary>
			internal void ImageSourceH(global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler37 ?? (BindingHandler37 = this.ImageSourceProviderH)));
				Owner.SetImageSlot64(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Provider for ImageSourceH, cached in ResourceFunc37.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ImageSourceProviderH(global::Windows.UI.Xaml.Data.Binding ca)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, BindingPage.CachedBindings.ResourceFunc37 ?? (BindingPage.CachedBindings.ResourceFunc37 = BindingPage.CachedBindings.Instance.ResolveResource25), null);
			}
			
			/// <summary>
			/// Toggle with style only, no command, and a weight of 0.0. Its tooltip uses a
			/// ResolveOwnerCommand delegate rather than a CreateLabelCommand one.
			/// </summary>
			internal void ToggleButtonStyleA(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jP(), ca); //wire up x:Name
				Owner.ToggleButtonSlot59(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oP(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::App.Flyouts.AttachedProperties.SetWeight(ca, 0.0d);
				// Tooltip slot 10 is filled from ResolveOwnerCommand01. Owner then also receives
				// the toggle through SetToggleButtonSlot65.
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(ca, global::Hashing.ControlActionExtensions.ConfigureToolTip(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, BindingPage.CachedBindings.ResourceSourceInstance10 ?? (BindingPage.CachedBindings.ResourceSourceInstance10 = BindingPage.CachedBindings.Instance.ResolveOwnerCommand01)));				Owner.SetToggleButtonSlot65(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Image with a one-way Source binding, stored through SetImageSlot66.
			/// </summary>
			internal void ImageSourceI(global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding(global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler38 ?? (BindingHandler38 = this.ImageSourceProviderI)));
				Owner.SetImageSlot66(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Provider for ImageSourceI, cached in ResourceFunc38.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ImageSourceProviderI(global::Windows.UI.Xaml.Data.Binding ca)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, BindingPage.CachedBindings.ResourceFunc38 ?? (BindingPage.CachedBindings.ResourceFunc38 = BindingPage.CachedBindings.Instance.ResolveResource26), null);
			}
			
			/// <summary>
			/// Full command toggle, in the same order as ToggleButtonCommandA, but its tooltip
			/// delegate comes from ResolveOwnerCommand02.
			/// </summary>
			internal void ToggleButtonCommandE(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jp(), ca); //wire up x:Name
				Owner.ToggleButtonSlot60(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty, BindingNames.ResourceKeys.iy(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// The CommandParameter provider is ToggleParameterProviderA, cached in
				// BindingHandler39. It is distinct from BindCommandParameterA, which serves the
				// first toggle.
				ca.SetBinding(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandParameterProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding() { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler39 ?? (BindingHandler39 = this.ToggleParameterProviderA)));
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oP(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::App.Flyouts.AttachedProperties.SetWeight(ca, 1.0d);
				// Tooltip slot 11, then the second Owner setter, SetToggleButtonSlot67.
				global::Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(ca, global::Hashing.ControlActionExtensions.ConfigureToolTip(new global::Windows.UI.Xaml.Controls.ToolTip() { IsParsing = true }, BindingPage.CachedBindings.ResourceSourceInstance11 ?? (BindingPage.CachedBindings.ResourceSourceInstance11 = BindingPage.CachedBindings.Instance.ResolveOwnerCommand02)));				Owner.SetToggleButtonSlot67(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Supplies Owner and ResolveResource27, cached in the static ResourceFunc39, for
			/// ToggleButtonCommandE's parameter binding.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ToggleParameterProviderA(global::Windows.UI.Xaml.Data.Binding ca)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, BindingPage.CachedBindings.ResourceFunc39 ?? (BindingPage.CachedBindings.ResourceFunc39 = BindingPage.CachedBindings.Instance.ResolveResource27), null);
			}
			
			/// <summary>
			/// Elements from here on only need a registered name and an Owner reference before
			/// CreationComplete, with no bindings or resources.
			/// </summary>
			internal void StackPanelA(global::Windows.UI.Xaml.Controls.StackPanel ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.JE(), ca); //wire up x:Name
				Owner.StackPanelSlot61(ca);
				ca.CreationComplete();
			}
			
			internal void TextBlockA(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jQ(), ca); //wire up x:Name
				Owner.TextBlockSlot62(ca);
				ca.CreationComplete();
			}
			
			/// <summary>
			/// The chess board control is treated like the other named elements: registered, handed
			/// to Owner, and completed.
			/// </summary>
			internal void BoardA(global::IxreVik.Game.Chess.MainBoard ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.fP(), ca); //wire up x:Name
				Owner.BoardSlot63(ca);
				ca.CreationComplete();
			}
			
			internal void TextBlockB(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jR(), ca); //wire up x:Name
				Owner.TextBlockSlot64(ca);
				ca.CreationComplete();
			}
			
			internal void TextBlockC(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jr(), ca); //wire up x:Name
				Owner.TextBlockSlot65(ca);
				ca.CreationComplete();
			}
			
			internal void TextBlockD(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jS(), ca); //wire up x:Name
				Owner.TextBlockSlot66(ca);
				ca.CreationComplete();
			}
			
			internal void TextBlockE(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.js(), ca); //wire up x:Name
				Owner.TextBlockSlot67(ca);
				ca.CreationComplete();
			}
			
			internal void TextBlockF(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jT(), ca); //wire up x:Name
				Owner.TextBlockSlot68(ca);
				ca.CreationComplete();
			}
			
			/// <summary>
			/// Hyperlink and Run get no CreationComplete call, unlike every other element in this
			/// class.
			/// </summary>
			internal void HyperlinkA(global::Windows.UI.Xaml.Documents.Hyperlink ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jt(), ca); //wire up x:Name
				Owner.HyperlinkSlot69(ca);
			}
			
			internal void RunA(global::Windows.UI.Xaml.Documents.Run ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jv(), ca); //wire up x:Name
				Owner.RunSlot70(ca);
				// Text is read once from a custom resource and assigned directly. It is not bound,
				// so later resource changes are not picked up.
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.alm(), null, null, null);
			}
			
			internal void HyperlinkB(global::Windows.UI.Xaml.Documents.Hyperlink ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jV(), ca); //wire up x:Name
				Owner.HyperlinkSlot71(ca);
			}
			
			internal void TextBlockG(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.ju(), ca); //wire up x:Name
				Owner.TextBlockSlot72(ca);
				ca.CreationComplete();
			}
			
			internal void TextBlockH(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jW(), ca); //wire up x:Name
				Owner.TextBlockSlot73(ca);
				ca.CreationComplete();
			}
			
			internal void TextBlockI(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jw(), ca); //wire up x:Name
				Owner.SetTitleBlock(ca);
				ca.CreationComplete();
			}
			
			internal void StackPanelB(global::Windows.UI.Xaml.Controls.StackPanel ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jq(), ca); //wire up x:Name
				Owner.SetContentPanel(ca);
				ca.CreationComplete();
			}
			
			/// <summary>
			/// The three buttons starting here each pass through a named Owner setter before the
			/// Style is applied, and through a numbered slot setter afterwards.
			/// </summary>
			internal void ButtonE(global::Windows.UI.Xaml.Controls.Button ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jy(), ca); //wire up x:Name
				Owner.SetPrimaryButton(ca);
				// These buttons share one Style key, different from the keys used by the toolbar
				// toggles and buttons above.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.op(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				Owner.SetButtonSlot68(ca);
				ca.CreationComplete();
			}
			
			internal void ButtonF(global::Windows.UI.Xaml.Controls.Button ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.Gl(), ca); //wire up x:Name
				Owner.SetSecondaryButton(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.op(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				Owner.SetButtonSlot69(ca);
				ca.CreationComplete();
			}
			
			internal void ButtonG(global::Windows.UI.Xaml.Controls.Button ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jz(), ca); //wire up x:Name
				Owner.SetCancelButton(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.op(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				Owner.SetButtonSlot70(ca);
				ca.CreationComplete();
			}
			
			/// <summary>
			/// The items panel gets a weight of 1.0 but no style or bindings.
			/// </summary>
			internal void OtherControlA(global::App.Controls.TemplatedItemsPanel ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.Ka(), ca); //wire up x:Name
				Owner.SetItemView(ca);
				global::App.Flyouts.AttachedProperties.SetWeight(ca, 1.0d);
				ca.CreationComplete();
			}
			
			/// <summary>
			/// Receives an AttachedProperties instance as an element and sets the same attached
			/// weight on it that other controls receive.
			/// </summary>
			internal void FadedElementA(global::App.Flyouts.AttachedProperties ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jY(), ca); //wire up x:Name
				Owner.SetItemSource(ca);
				global::App.Flyouts.AttachedProperties.SetWeight(ca, 1.0d);
				ca.CreationComplete();
			}
			
			/// <summary>
			/// Both combo boxes get only a name and an Owner setter here; any items or selection
			/// handling is set up elsewhere.
			/// </summary>
			internal void ComboBoxA(global::Windows.UI.Xaml.Controls.ComboBox ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.KB(), ca); //wire up x:Name
				Owner.SetFilterComboBox(ca);
				ca.CreationComplete();
			}
			
			internal void ComboBoxB(global::Windows.UI.Xaml.Controls.ComboBox ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.Kb(), ca); //wire up x:Name
				Owner.SetSortComboBox(ca);
				ca.CreationComplete();
			}
			
			internal void ListViewA(global::Windows.UI.Xaml.Controls.ListView ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.KD(), ca); //wire up x:Name
				Owner.SetItemList(ca);
				// Turns off vertical scrolling in the ListView's internal ScrollViewer through the
				// attached property, so the list itself does not scroll vertically.
				global::Windows.UI.Xaml.Controls.ScrollViewer.SetVerticalScrollMode(ca, global::Windows.UI.Xaml.Controls.ScrollMode.Disabled);
				ca.CreationComplete();
			}
		}
	}
}

/*
 * Finishes the flyout menu items and Image controls of BindingPage in place, with one method per
 * element that receives a control already created elsewhere. Item methods register the control
 * under a name key, pass it to one Owner method, apply a style and sometimes text and a command
 * from resources, bind CommandParameter where present, pass it to a second Owner method and end
 * with CreationComplete. Image methods bind Source one-way and then pass the image to the Owner.
 * Each binding is configured by a paired ProvideBinding method. That method caches its handler
 * delegate in a field and its value Func in a static slot of CachedBindings, so both are built on
 * first use and reused afterwards.
 */
namespace Pages
{
	internal sealed partial class BindingPage : Windows.UI.Xaml.Controls.Page
	{
		private sealed partial class BindingInitializers
		{
			/// <summary>
			/// Finishes a MyToggleMenuFlyoutItem in a fixed order. The first Owner call sees the
			/// item with only its name registered. SetWrapToggle at the end sees the style, text,
			/// command and CommandParameter binding already in place.
			/// </summary>
			internal void SetUpToggleItemOne (global::IxreVik.WpfControls.MyToggleMenuFlyoutItem ca)
			{
				// Registration comes first, so any later step that looks the item up through Names
				// can already find it under the key returned by JK.
				Names.RegisterName (BindingNames.ResourceKeys.JK (), ca);

				// The Owner receives the bare item here, before any style, text or command has
				// been applied.
				Owner.ToggleMenuItemSlot06 (ca);
				// The Style is looked up by the key from oS through the resolver singleton, using
				// the parse context from GlobalStaticResources; with isThemeResourceExtension
				// false it is not registered as a theme resource, and hot reload is off for it.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oS (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				// Text is read once from the custom resource under the aLF key and assigned as a
				// plain value, so a later change to that resource does not reach the item.
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.aLF(), null, null, null);
				// Command is resolved from a resource key rather than bound; only CommandParameter
				// is data-bound, on the next line.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.Controls.MenuFlyoutItem.CommandProperty, BindingNames.ResourceKeys.iw (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				// A new OneWay Binding is handed with a handler to BindingApply, which runs
				// ProvideBindingOne on it. The handler delegate is created on the first call and
				// stored in BindingHandler4, and later calls reuse it. OneWay means values flow
				// from the source into CommandParameter and are never written back.
				ca.SetBinding (global::Windows.UI.Xaml.Controls.MenuFlyoutItem.CommandParameterProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply (new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler4 ?? (BindingHandler4 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler (ProvideBindingOne))));
				// Runs after every property and binding is set, so this Owner method sees the
				// finished item.
				Owner.SetWrapToggle (ca);

				// CreationComplete is the last step of every setup method in this class, after all
				// properties and bindings are in place.
				ca.CreationComplete ();
			}

			/// <summary>
			/// Configures the binding built in SetUpToggleItemOne by calling
			/// SetBindingXBindProvider. It passes the Owner as source, the Func cached in
			/// CachedBindings.ResourceFunc04 and null as the last argument, and returns that call's
			/// result to BindingApply.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingOne (global::Windows.UI.Xaml.Data.Binding binding)
			{
				// ResourceFunc04 is reached through the type name, so one stored Func serves every
				// BindingPage. The first call wraps ResolveOwnerCommand04 on
				// CachedBindings.Instance and stores it. The second page to set up this item finds
				// the slot non-null and skips the allocation.
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider (binding, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc04 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc04 = new global::System.Func<object, object> (global::Pages.BindingPage.CachedBindings.Instance.ResolveOwnerCommand04)), null);
			}

			/// <summary>
			/// Finishes an Image by binding its Source through ProvideBindingTwo and then passing
			/// it to SetCutIcon; unlike the menu items it registers no name and applies no style.
			/// </summary>
			internal void BindImageOne (global::Windows.UI.Xaml.Controls.Image ca)
			{
				// BindingHandler5 follows the same lazy pattern as BindingHandler4. Whichever
				// method is first stored in the field is the one every later call runs, so each
				// numbered handler field must stay paired with a single ProvideBinding method.
				ca.SetBinding (global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply (new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler5 ?? (BindingHandler5 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler (ProvideBindingTwo))));
				Owner.SetCutIcon (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Same shape as ProvideBindingOne but tied to ResourceFunc05 and
			/// ResolveOwnerCommand05, which supply the Image Source from the Owner.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingTwo (global::Windows.UI.Xaml.Data.Binding binding)
			{
				// On first use ResourceFunc05 is null, so the ?? branch creates the Func and
				// assigns it; the assignment expression yields that new Func, which is what
				// SetBindingXBindProvider receives.
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider (binding, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc05 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc05 = new global::System.Func<object, object> (global::Pages.BindingPage.CachedBindings.Instance.ResolveOwnerCommand05)), null);
			}

			/// <summary>
			/// Repeats the SetUpToggleItemOne sequence for another toggle item, using the Jk name
			/// key, ToggleMenuItemSlot07, text key aLG, command key iX, BindingHandler6 and
			/// SetLineNumberToggle. JK and Jk differ only in case and are distinct members in C#,
			/// so swapping them registers the wrong name.
			/// </summary>
			internal void SetUpToggleItemTwo (global::IxreVik.WpfControls.MyToggleMenuFlyoutItem ca)
			{
				Names.RegisterName (BindingNames.ResourceKeys.Jk (), ca);

				Owner.ToggleMenuItemSlot07 (ca);
				// All five toggle items in this class take their Style from the same oS key.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oS (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.aLG(), null, null, null);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.Controls.MenuFlyoutItem.CommandProperty, BindingNames.ResourceKeys.iX (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				// The handler number runs three ahead of the ProvideBinding name throughout this
				// class: BindingHandler6 pairs with ProvideBindingThree, and BindingHandler20 with
				// ProvideBindingSeventeen. Each handler number also matches its ResourceFunc
				// number.
				ca.SetBinding (global::Windows.UI.Xaml.Controls.MenuFlyoutItem.CommandParameterProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply (new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler6 ?? (BindingHandler6 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler (ProvideBindingThree))));
				Owner.SetLineNumberToggle (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Supplies ResourceFunc06, built from ResolveOwnerCommand06, as the value source for
			/// the second toggle item's CommandParameter.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingThree (global::Windows.UI.Xaml.Data.Binding binding)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider (binding, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc06 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc06 = new global::System.Func<object, object> (global::Pages.BindingPage.CachedBindings.Instance.ResolveOwnerCommand06)), null);
			}

			/// <summary>
			/// Binds another Image's Source through BindingHandler7 and ProvideBindingFour, then
			/// passes the image to SetSaveIcon.
			/// </summary>
			internal void BindImageTwo (global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding (global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply (new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler7 ?? (BindingHandler7 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler (ProvideBindingFour))));
				Owner.SetSaveIcon (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Value source for that Image is ResourceFunc07, wrapping ResolveOwnerCommand07.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingFour (global::Windows.UI.Xaml.Data.Binding binding)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider (binding, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc07 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc07 = new global::System.Func<object, object> (global::Pages.BindingPage.CachedBindings.Instance.ResolveOwnerCommand07)), null);
			}

			/// <summary>
			/// A shorter toggle setup: after the style and the text from aLH it sets no Command and
			/// binds no CommandParameter, so this method gives the item neither.
			/// </summary>
			internal void SetUpToggleItemThree (global::IxreVik.WpfControls.MyToggleMenuFlyoutItem ca)
			{
				Names.RegisterName (BindingNames.ResourceKeys.JL (), ca);

				Owner.ToggleMenuItemSlot08 (ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oS (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.aLH(), null, null, null);
				// SetThemeToggle receives the item without any command wiring, unlike
				// SetWrapToggle and SetLineNumberToggle.
				Owner.SetThemeToggle (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Image paired with BindingHandler8 and ProvideBindingFive, passed to SetOpenIcon once
			/// its Source binding is in place.
			/// </summary>
			internal void BindImageThree (global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding (global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply (new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler8 ?? (BindingHandler8 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler (ProvideBindingFive))));
				Owner.SetOpenIcon (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Caches ResolveOwnerCommand08 in ResourceFunc08 on first use.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingFive (global::Windows.UI.Xaml.Data.Binding binding)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider (binding, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc08 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc08 = new global::System.Func<object, object> (global::Pages.BindingPage.CachedBindings.Instance.ResolveOwnerCommand08)), null);
			}

			/// <summary>
			/// Same reduced form as SetUpToggleItemThree, using name key Jl, ToggleMenuItemSlot09,
			/// style oS, text aLt and then SetStatusToggle, with no command or parameter set here.
			/// </summary>
			internal void SetUpToggleItemFour (global::IxreVik.WpfControls.MyToggleMenuFlyoutItem ca)
			{
				Names.RegisterName (BindingNames.ResourceKeys.Jl (), ca);

				Owner.ToggleMenuItemSlot09 (ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oS (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.aLt(), null, null, null);
				Owner.SetStatusToggle (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Image paired with BindingHandler9 and ProvideBindingSix, then passed to
			/// SetPrintIcon.
			/// </summary>
			internal void BindImageFour (global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding (global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply (new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler9 ?? (BindingHandler9 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler (ProvideBindingSix))));
				Owner.SetPrintIcon (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Caches ResolveOwnerCommand09 in ResourceFunc09.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingSix (global::Windows.UI.Xaml.Data.Binding binding)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider (binding, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc09 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc09 = new global::System.Func<object, object> (global::Pages.BindingPage.CachedBindings.Instance.ResolveOwnerCommand09)), null);
			}

			/// <summary>
			/// Sets up a plain MenuFlyoutItem rather than a toggle. It uses name key JM and
			/// MenuItemSlot10, then applies the Style from oR, which every plain MenuFlyoutItem in
			/// this class uses. This method leaves Text and Command unset.
			/// </summary>
			internal void InitializeMenuItemOne (global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName (BindingNames.ResourceKeys.JM (), ca);

				Owner.MenuItemSlot10 (ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				// The Owner's MenuItemSlot10 and SetMenuItemSlot10 are different methods; the
				// latter is called from InitializeMenuItemTen.
				Owner.SetPrintMenuItem (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Image paired with BindingHandler10 and ProvideBindingSeven, then passed to
			/// SetExportIcon.
			/// </summary>
			internal void BindImageFive (global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding (global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply (new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler10 ?? (BindingHandler10 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler (ProvideBindingSeven))));
				Owner.SetExportIcon (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Caches ResolveOwnerCommand10 in ResourceFunc10.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingSeven (global::Windows.UI.Xaml.Data.Binding binding)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider (binding, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc10 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc10 = new global::System.Func<object, object> (global::Pages.BindingPage.CachedBindings.Instance.ResolveOwnerCommand10)), null);
			}

			/// <summary>
			/// Same as InitializeMenuItemOne with name key JN, MenuItemSlot11 and
			/// SetExportMenuItem; Text and Command are again left unset here.
			/// </summary>
			internal void InitializeMenuItemTwo (global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName (BindingNames.ResourceKeys.JN (), ca);

				Owner.MenuItemSlot11 (ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				Owner.SetExportMenuItem (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Image paired with BindingHandler11 and ProvideBindingEight, then passed to
			/// SetShareIcon.
			/// </summary>
			internal void BindImageSix (global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding (global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply (new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler11 ?? (BindingHandler11 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler (ProvideBindingEight))));
				Owner.SetShareIcon (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Caches ResolveOwnerCommand11 in ResourceFunc11.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingEight (global::Windows.UI.Xaml.Data.Binding binding)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider (binding, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc11 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc11 = new global::System.Func<object, object> (global::Pages.BindingPage.CachedBindings.Instance.ResolveOwnerCommand11)), null);
			}

			/// <summary>
			/// Gives a plain item both Text, from key aLI, and a Command, from key iW. No
			/// CommandParameter binding is added, so only the command itself is set.
			/// </summary>
			internal void InitializeMenuItemThree (global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName (BindingNames.ResourceKeys.JO (), ca);

				Owner.MenuItemSlot12 (ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.aLI(), null, null, null);
				// iW and the iw used by the first toggle item differ only in case and are separate
				// keys.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.Controls.MenuFlyoutItem.CommandProperty, BindingNames.ResourceKeys.iW (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				Owner.SetShareMenuItem (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Image paired with BindingHandler12 and ProvideBindingNine, then passed to
			/// SetHelpIcon.
			/// </summary>
			internal void BindImageSeven (global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding (global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply (new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler12 ?? (BindingHandler12 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler (ProvideBindingNine))));
				Owner.SetHelpIcon (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Caches ResolveOwnerCommand12 in ResourceFunc12, the last slot built from a
			/// ResolveOwnerCommand method.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingNine (global::Windows.UI.Xaml.Data.Binding binding)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider (binding, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc12 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc12 = new global::System.Func<object, object> (global::Pages.BindingPage.CachedBindings.Instance.ResolveOwnerCommand12)), null);
			}

			/// <summary>
			/// Like InitializeMenuItemThree, with Text from aLJ and a Command from dA, finishing
			/// with SetHelpMenuItem.
			/// </summary>
			internal void InitializeMenuItemFour (global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName (BindingNames.ResourceKeys.Jo (), ca);

				Owner.MenuItemSlot13 (ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.aLJ(), null, null, null);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.Controls.MenuFlyoutItem.CommandProperty, BindingNames.ResourceKeys.dA (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				Owner.SetHelpMenuItem (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Image paired with BindingHandler13 and ProvideBindingTen, then passed to
			/// SetAboutIcon.
			/// </summary>
			internal void BindImageEight (global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding (global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply (new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler13 ?? (BindingHandler13 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler (ProvideBindingTen))));
				Owner.SetAboutIcon (ca);

				ca.CreationComplete ();
			}

			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingTen (global::Windows.UI.Xaml.Data.Binding binding)
			{
				// From ResourceFunc13 onward the cached Funcs wrap ResolveResource methods. The
				// resolver number is the slot number minus twelve: ResourceFunc13 maps to
				// ResolveResource1, and ResourceFunc20 to ResolveResource8.
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider (binding, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc13 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc13 = new global::System.Func<object, object> (global::Pages.BindingPage.CachedBindings.Instance.ResolveResource1)), null);
			}

			/// <summary>
			/// The full toggle sequence again, with name key JP, ToggleMenuItemSlot14, text aLU,
			/// command key iy, BindingHandler14 with ProvideBindingEleven, and SetAutoSaveToggle.
			/// Three of the five toggles here have both a Command and a bound CommandParameter.
			/// </summary>
			internal void SetUpToggleItemFive (global::IxreVik.WpfControls.MyToggleMenuFlyoutItem ca)
			{
				Names.RegisterName (BindingNames.ResourceKeys.JP (), ca);

				Owner.ToggleMenuItemSlot14 (ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oS (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.aLU(), null, null, null);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.Controls.MenuFlyoutItem.CommandProperty, BindingNames.ResourceKeys.iy (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				ca.SetBinding (global::Windows.UI.Xaml.Controls.MenuFlyoutItem.CommandParameterProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply (new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler14 ?? (BindingHandler14 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler (ProvideBindingEleven))));
				Owner.SetAutoSaveToggle (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Caches ResolveResource2 in ResourceFunc14 for this toggle's CommandParameter.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingEleven (global::Windows.UI.Xaml.Data.Binding binding)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider (binding, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc14 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc14 = new global::System.Func<object, object> (global::Pages.BindingPage.CachedBindings.Instance.ResolveResource2)), null);
			}

			/// <summary>
			/// The sub-item differs from the items: it registers no name and calls no slot method
			/// on the Owner. It also sets Text, from key alb, before the style. Because a locally
			/// set Text outranks a style setter, the order of these two lines does not change which
			/// Text is shown.
			/// </summary>
			internal void InitializeSubItem (global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem ca)
			{
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.alb(), null, null, null);
				// The @ prefix lets or, a contextual keyword in C#, serve as the member name; it
				// is a different key from the oR used by the plain items.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.@or (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				// SetViewMenu receives the sub-item only after its text and style are set.
				Owner.SetViewMenu (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Image paired with BindingHandler15 and ProvideBindingTwelve, then passed to
			/// SetSettingsIcon.
			/// </summary>
			internal void BindImageNine (global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding (global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply (new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler15 ?? (BindingHandler15 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler (ProvideBindingTwelve))));
				Owner.SetSettingsIcon (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Caches ResolveResource3 in ResourceFunc15.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingTwelve (global::Windows.UI.Xaml.Data.Binding binding)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider (binding, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc15 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc15 = new global::System.Func<object, object> (global::Pages.BindingPage.CachedBindings.Instance.ResolveResource3)), null);
			}

			/// <summary>
			/// Plain item with Text from alC and no Command, finished by SetExitMenuItem.
			/// </summary>
			internal void InitializeMenuItemFive (global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName (BindingNames.ResourceKeys.Jp (), ca);

				Owner.MenuItemSlot15 (ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.alC(), null, null, null);
				Owner.SetExitMenuItem (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// From here on the Image binders call odd-numbered SetImageSlot methods, 01 through
			/// 09. The menu items between them call even-numbered SetMenuItemSlot methods, 02
			/// through 10.
			/// </summary>
			internal void BindImageTen (global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding (global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply (new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler16 ?? (BindingHandler16 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler (ProvideBindingThirteen))));
				Owner.SetImageSlot01 (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Caches ResolveResource4 in ResourceFunc16.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingThirteen (global::Windows.UI.Xaml.Data.Binding binding)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider (binding, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc16 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc16 = new global::System.Func<object, object> (global::Pages.BindingPage.CachedBindings.Instance.ResolveResource4)), null);
			}

			/// <summary>
			/// Plain item with name key JQ, MenuItemSlot16 and Text from alc, which differs from
			/// alC only in case. It sets no Command, and SetMenuItemSlot02 receives the item.
			/// </summary>
			internal void InitializeMenuItemSix (global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName (BindingNames.ResourceKeys.JQ (), ca);

				Owner.MenuItemSlot16 (ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.alc(), null, null, null);
				Owner.SetMenuItemSlot02 (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Image paired with BindingHandler17 and ProvideBindingFourteen, then passed to
			/// SetImageSlot03.
			/// </summary>
			internal void BindImageEleven (global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding (global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply (new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler17 ?? (BindingHandler17 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler (ProvideBindingFourteen))));
				Owner.SetImageSlot03 (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Caches ResolveResource5 in ResourceFunc17.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingFourteen (global::Windows.UI.Xaml.Data.Binding binding)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider (binding, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc17 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc17 = new global::System.Func<object, object> (global::Pages.BindingPage.CachedBindings.Instance.ResolveResource5)), null);
			}

			/// <summary>
			/// Plain item with name key Jq, MenuItemSlot17 and Text from ajS. It sets no Command,
			/// and SetMenuItemSlot04 receives the item.
			/// </summary>
			internal void InitializeMenuItemSeven (global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName (BindingNames.ResourceKeys.Jq (), ca);

				Owner.MenuItemSlot17 (ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.ajS(), null, null, null);
				Owner.SetMenuItemSlot04 (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Image paired with BindingHandler18 and ProvideBindingFifteen, then passed to
			/// SetImageSlot05.
			/// </summary>
			internal void BindImageTwelve (global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding (global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply (new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler18 ?? (BindingHandler18 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler (ProvideBindingFifteen))));
				Owner.SetImageSlot05 (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Caches ResolveResource6 in ResourceFunc18.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingFifteen (global::Windows.UI.Xaml.Data.Binding binding)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider (binding, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc18 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc18 = new global::System.Func<object, object> (global::Pages.BindingPage.CachedBindings.Instance.ResolveResource6)), null);
			}

			/// <summary>
			/// Plain item with name key JR, MenuItemSlot18 and Text from alD. It sets no Command,
			/// and SetMenuItemSlot06 receives the item.
			/// </summary>
			internal void InitializeMenuItemEight (global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName (BindingNames.ResourceKeys.JR (), ca);

				Owner.MenuItemSlot18 (ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.alD(), null, null, null);
				Owner.SetMenuItemSlot06 (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Image paired with BindingHandler19 and ProvideBindingSixteen, then passed to
			/// SetImageSlot07.
			/// </summary>
			internal void BindImageThirteen (global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding (global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply (new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler19 ?? (BindingHandler19 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler (ProvideBindingSixteen))));
				Owner.SetImageSlot07 (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Caches ResolveResource7 in ResourceFunc19.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingSixteen (global::Windows.UI.Xaml.Data.Binding binding)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider (binding, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc19 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc19 = new global::System.Func<object, object> (global::Pages.BindingPage.CachedBindings.Instance.ResolveResource7)), null);
			}

			/// <summary>
			/// Plain item with name key Jr, MenuItemSlot19 and Text from ald. It sets no Command,
			/// and SetMenuItemSlot08 receives the item.
			/// </summary>
			internal void InitializeMenuItemNine (global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName (BindingNames.ResourceKeys.Jr (), ca);

				Owner.MenuItemSlot19 (ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.ald(), null, null, null);
				Owner.SetMenuItemSlot08 (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Image paired with BindingHandler20 and ProvideBindingSeventeen, the highest handler
			/// number, then passed to SetImageSlot09.
			/// </summary>
			internal void BindImageFourteen (global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding (global::Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply (new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay }, BindingHandler20 ?? (BindingHandler20 = new global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler (ProvideBindingSeventeen))));
				Owner.SetImageSlot09 (ca);

				ca.CreationComplete ();
			}

			/// <summary>
			/// Caches ResolveResource8 in ResourceFunc20.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingSeventeen (global::Windows.UI.Xaml.Data.Binding binding)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider (binding, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc20 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc20 = new global::System.Func<object, object> (global::Pages.BindingPage.CachedBindings.Instance.ResolveResource8)), null);
			}

			/// <summary>
			/// Plain item with name key JS, MenuItemSlot20 and Text from aLY. It is the only item
			/// in the later group that also gets a Command, and SetMenuItemSlot10 receives it last.
			/// </summary>
			internal void InitializeMenuItemTen (global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName (BindingNames.ResourceKeys.JS (), ca);

				Owner.MenuItemSlot20 (ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.aLY(), null, null, null);
				// The Command comes from key iY, which is distinct from the iy used by the fifth
				// toggle item.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource (ca, global::Windows.UI.Xaml.Controls.MenuFlyoutItem.CommandProperty, BindingNames.ResourceKeys.iY (), isThemeResourceExtension: false, isHotReloadSupported: false, context :ChessMobile.Droid.GlobalStaticResources.GetParseContext() );
				Owner.SetMenuItemSlot10 (ca);

				ca.CreationComplete ();
			}
		}
	}
}

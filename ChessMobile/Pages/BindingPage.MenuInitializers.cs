/*
 * Builds and configures the controls of BindingPage's menus and toolbar, one element per Bind or
 * Configure method, and each of those methods ends by calling CreationComplete on its element. The
 * Image methods bind Source one-way, through a paired ProvideSourceBinding method that attaches
 * Owner and a resolver delegate cached on CachedBindings. The menu item, sub item, toggle item and
 * button methods register the element under a name key and hand it to Owner. They then apply a
 * style, and sometimes a command, as non-theme resources, may set Text from a string resource, and
 * hand the element to Owner again. The methods share Owner, Names, the BindingHandler fields and
 * the static CachedBindings delegates, each of which is created on first use and reused
 * afterwards.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Uno;
using Uno.Disposables;
using Uno.UI;
using Uno.UI.Xaml;
using IxreVik.WpfControls;
namespace Pages
{
	internal sealed partial class BindingPage : global::Windows.UI.Xaml.Controls.Page
	{
		private sealed partial class BindingInitializers
		{
			/// <summary>
			/// Sets up the first Image: binds its Source one-way, passes the image to Owner, then
			/// marks it complete. The binding is only finished when ProvideSourceBinding1 runs on
			/// it inside BindingApply.
			/// </summary>
			internal void BindImageSource1(global::Windows.UI.Xaml.Controls.Image ca)
			{
				// The handler delegate is cached lazily: on the first call BindingHandler21 is
				// null, so it is set to ProvideSourceBinding1 and that delegate is used; later
				// calls find it set and reuse the same delegate. The binding's Mode is OneWay, so
				// changes flow only from source to Source, never back.
				ca.SetBinding(Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding {Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, BindingHandler21 ?? (BindingHandler21 = ProvideSourceBinding1)));
				// Owner receives the image only after the binding is attached, so whatever Owner
				// does with it sees an image whose Source is already bound.
				Owner.SetImageSlot11(ca);
				// CreationComplete comes last, after the binding and the Owner call, so it runs
				// against a fully configured image.
				ca.CreationComplete();
			}
			/// <summary>
			/// Receives the binding built in BindImageSource1 and returns it with Owner and a value
			/// resolver attached by BindingHelper.SetBindingXBindProvider.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideSourceBinding1(global::Windows.UI.Xaml.Data.Binding ca)
			{
				// ResourceFunc21 is a static on CachedBindings, so the resolver delegate is
				// created once from ResolveResource9 and shared by every later call, across all
				// uses of this initializer. The pairing of ResourceFunc21 with ResolveResource9 is
				// what selects the value for this image, so the two must be changed together.
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc21 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc21 = global::Pages.BindingPage.CachedBindings.Instance.ResolveResource9));
			}
			/// <summary>
			/// Configures a MenuFlyoutItem in a fixed order: register its name, hand it to Owner,
			/// apply its style, set its Text, hand it to Owner again, then complete it.
			/// </summary>
			internal void ConfigureMenuItem1(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				// The item is registered under the name key before anything else, so it can be
				// found by that name while the remaining steps run.
				Names.RegisterName(BindingNames.ResourceKeys.Js(), ca);
				// This first Owner call sees the item before its style or text are applied.
				Owner.MenuItemSlot21(ca);
				// The style goes through ApplyResource as a static, not theme, resource with hot
				// reload off, resolved in the parse context from GlobalStaticResources. The same
				// oR() key is used by every MenuFlyoutItem method here, so the menu items share
				// one style.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// Text is looked up as a string resource by key, after the style, so it takes
				// precedence over any Text the style sets.
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.ajr(), null, null, null);
				// The second Owner call comes after styling and text, so it receives the item in
				// its configured state.
				Owner.SetMenuItemSlot12(ca);
				// Completion is signalled only once every property has been set.
				ca.CreationComplete();
			}
			/// <summary>
			/// Same pattern as BindImageSource1, with its own handler field, BindingHandler22, and
			/// provider, ProvideSourceBinding2.
			/// </summary>
			internal void BindImageSource2(global::Windows.UI.Xaml.Controls.Image ca)
			{
				// On first use BindingHandler22 is filled with ProvideSourceBinding2 and then
				// reused by later calls.
				ca.SetBinding(Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding {Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, BindingHandler22 ?? (BindingHandler22 = ProvideSourceBinding2)));
				Owner.SetImageSlot13(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Attaches Owner and the ResolveResource10 resolver to the binding for the second
			/// image.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideSourceBinding2(global::Windows.UI.Xaml.Data.Binding ca)
			{
				// ResourceFunc22 caches the ResolveResource10 delegate statically, so it is built
				// once.
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc22 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc22 = global::Pages.BindingPage.CachedBindings.Instance.ResolveResource10));
			}
			/// <summary>
			/// Same sequence as ConfigureMenuItem1, with its own name key and text key and the
			/// shared oR() style.
			/// </summary>
			internal void ConfigureMenuItem2(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.JT(), ca);
				Owner.MenuItemSlot22(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.alE(), null, null, null);
				Owner.SetMenuItemSlot14(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Third Image binding, using BindingHandler23 and ProvideSourceBinding3.
			/// </summary>
			internal void BindImageSource3(global::Windows.UI.Xaml.Controls.Image ca)
			{
				// The handler field is filled on first call and reused, as in the other image
				// methods.
				ca.SetBinding(Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding {Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, BindingHandler23 ?? (BindingHandler23 = ProvideSourceBinding3)));
				Owner.SetImageSlot15(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Provider for the third image, paired with the ResolveResource11 resolver.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideSourceBinding3(global::Windows.UI.Xaml.Data.Binding ca)
			{
				// The delegate is cached in ResourceFunc23 after the first call.
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc23 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc23 = global::Pages.BindingPage.CachedBindings.Instance.ResolveResource11));
			}
			/// <summary>
			/// The only MenuFlyoutItem method here that also applies a command. Otherwise it
			/// follows the same naming, style, text and Owner order as the other menu items.
			/// </summary>
			internal void ConfigureMenuItem3(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.Jt(), ca);
				Owner.MenuItemSlot23(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.aLx(), null, null, null);
				// The command is applied as a non-theme resource after Text and before the second
				// Owner call, so Owner sees the item with its command already set. Moving this
				// below SetMenuItemSlot16 would hand Owner an item with no command.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.Controls.MenuFlyoutItem.CommandProperty, BindingNames.ResourceKeys.ix(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				Owner.SetMenuItemSlot16(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Fourth Image binding, using BindingHandler24 and ProvideSourceBinding4.
			/// </summary>
			internal void BindImageSource4(global::Windows.UI.Xaml.Controls.Image ca)
			{
				// The lazy ?? assignment means ProvideSourceBinding4 becomes a delegate only once.
				ca.SetBinding(Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding {Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, BindingHandler24 ?? (BindingHandler24 = ProvideSourceBinding4)));
				Owner.SetImageSlot17(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Provider for the fourth image, paired with the ResolveResource12 resolver.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideSourceBinding4(global::Windows.UI.Xaml.Data.Binding ca)
			{
				// ResourceFunc24 holds the ResolveResource12 delegate for reuse.
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc24 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc24 = global::Pages.BindingPage.CachedBindings.Instance.ResolveResource12));
			}
			/// <summary>
			/// Configures a MyToggleMenuFlyoutItem with the same order as the plain menu items, but
			/// with the oS() style key. Every toggle item method uses oS() in place of the oR()
			/// used by MenuFlyoutItem.
			/// </summary>
			internal void ConfigureToggleMenuItem1(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.JU(), ca);
				Owner.ToggleMenuItemSlot24(ca);
				// Each of the toggle item methods applies the oS() style as a non-theme resource.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oS(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				// Text is set after the style, so the resource text is what the item shows.
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.ajz(), null, null, null);
				Owner.SetToggleMenuItemSlot18(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Fifth Image binding, using BindingHandler25 and ProvideSourceBinding5.
			/// </summary>
			internal void BindImageSource5(global::Windows.UI.Xaml.Controls.Image ca)
			{
				// The handler field caches ProvideSourceBinding5 after the first call.
				ca.SetBinding(Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding {Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, BindingHandler25 ?? (BindingHandler25 = ProvideSourceBinding5)));
				Owner.SetImageSlot19(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Provider for the fifth image, paired with the ResolveResource13 resolver.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideSourceBinding5(global::Windows.UI.Xaml.Data.Binding ca)
			{
				// The ResolveResource13 delegate is stored in ResourceFunc25 on first use.
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc25 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc25 = global::Pages.BindingPage.CachedBindings.Instance.ResolveResource13));
			}
			/// <summary>
			/// Plain menu item with its own name key and text key. Name, Owner, style, text, Owner
			/// and completion run in the usual order.
			/// </summary>
			internal void ConfigureMenuItem4(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.Ju(), ca);
				Owner.MenuItemSlot25(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.ale(), null, null, null);
				Owner.SetMenuItemSlot20(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Same sequence as the other text-bearing menu items, with name key Jv() and text key
			/// alF().
			/// </summary>
			internal void ConfigureMenuItem5(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.Jv(), ca);
				Owner.MenuItemSlot26(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.alF(), null, null, null);
				Owner.SetMenuItemSlot21(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Same sequence, with name key JW() and text key alf(). Keys differ only by letter
			/// case in places, so each call must keep its exact key method.
			/// </summary>
			internal void ConfigureMenuItem6(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.JW(), ca);
				Owner.MenuItemSlot27(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.alf(), null, null, null);
				Owner.SetMenuItemSlot22(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Same sequence, with name key Jw() and text key alG().
			/// </summary>
			internal void ConfigureMenuItem7(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.Jw(), ca);
				Owner.MenuItemSlot28(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.alG(), null, null, null);
				Owner.SetMenuItemSlot23(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Same sequence, with name key JX() and text key alg().
			/// </summary>
			internal void ConfigureMenuItem8(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.JX(), ca);
				Owner.MenuItemSlot29(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.alg(), null, null, null);
				Owner.SetMenuItemSlot24(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Same sequence, with name key Jx() and text key alH().
			/// </summary>
			internal void ConfigureMenuItem9(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.Jx(), ca);
				Owner.MenuItemSlot30(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.alH(), null, null, null);
				Owner.SetMenuItemSlot25(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Same sequence, with name key JY() and text key alh().
			/// </summary>
			internal void ConfigureMenuItem10(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.JY(), ca);
				Owner.MenuItemSlot31(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.alh(), null, null, null);
				Owner.SetMenuItemSlot26(ca);
				ca.CreationComplete();
			}
			internal void ConfigureSubMenuItem1(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.JV(), ca);
				Owner.MenuSubItemSlot32(ca);
				// Text is assigned before ApplyResource here, so a Text setter in the @or() style
				// would be applied after it.
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.alI(), null, null, null);
				// The @ prefix lets or be written as a plain member name. Every sub item method
				// uses this style key.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.@or(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				Owner.SetSubMenuItemSlot27(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Sets no Text: only the name, the shared oR() style and the two Owner calls. The same
			/// is true of ConfigureMenuItem12 to 14.
			/// </summary>
			internal void ConfigureMenuItem11(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.Jz(), ca);
				Owner.MenuItemSlot33(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				Owner.SetMenuItemSlot28(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Like ConfigureMenuItem11, this item is named, styled and handed to Owner, with no
			/// Text set.
			/// </summary>
			internal void ConfigureMenuItem12(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.ja(), ca);
				Owner.MenuItemSlot34(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				Owner.SetMenuItemSlot29(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Same text-free sequence as ConfigureMenuItem11, with name key jb().
			/// </summary>
			internal void ConfigureMenuItem13(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jb(), ca);
				Owner.MenuItemSlot35(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				Owner.SetMenuItemSlot30(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Same text-free sequence, with name key jc().
			/// </summary>
			internal void ConfigureMenuItem14(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jc(), ca);
				Owner.MenuItemSlot36(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				Owner.SetMenuItemSlot31(ca);
				ca.CreationComplete();
			}
			internal void ConfigureSubMenuItem2(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.Jy(), ca);
				Owner.MenuSubItemSlot37(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.@or(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				Owner.SetSubMenuItemSlot32(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Text-bearing menu item with name key jF() and text key ali(). The order matches
			/// ConfigureMenuItem1.
			/// </summary>
			internal void ConfigureMenuItem15(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jF(), ca);
				Owner.MenuItemSlot38(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.ali(), null, null, null);
				Owner.SetMenuItemSlot33(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Same sequence, with name key jf() and text key alJ().
			/// </summary>
			internal void ConfigureMenuItem16(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jf(), ca);
				Owner.MenuItemSlot39(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.alJ(), null, null, null);
				Owner.SetMenuItemSlot34(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Same sequence, with name key jG() and text key alj().
			/// </summary>
			internal void ConfigureMenuItem17(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jG(), ca);
				Owner.MenuItemSlot40(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.alj(), null, null, null);
				Owner.SetMenuItemSlot35(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Sub item with no Text, configured like ConfigureSubMenuItem2.
			/// </summary>
			internal void ConfigureSubMenuItem3(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jg(), ca);
				Owner.MenuSubItemSlot41(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.@or(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				Owner.SetSubMenuItemSlot36(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Sub item whose Text is set before its style, as in ConfigureSubMenuItem1.
			/// </summary>
			internal void ConfigureSubMenuItem4(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.je(), ca);
				Owner.MenuSubItemSlot42(ca);
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.jH(), null, null, null);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.@or(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				Owner.SetSubMenuItemSlot37(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Toggle item with the oS() style and its own name key and text key. The order matches
			/// ConfigureToggleMenuItem1.
			/// </summary>
			internal void ConfigureToggleMenuItem2(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.ji(), ca);
				Owner.ToggleMenuItemSlot43(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oS(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.alK(), null, null, null);
				Owner.SetToggleMenuItemSlot38(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Same toggle item sequence, with name key jJ() and text key alk().
			/// </summary>
			internal void ConfigureToggleMenuItem3(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jJ(), ca);
				Owner.ToggleMenuItemSlot44(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oS(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.alk(), null, null, null);
				Owner.SetToggleMenuItemSlot39(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Same toggle item sequence, with name key jj() and text key alL().
			/// </summary>
			internal void ConfigureToggleMenuItem4(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jj(), ca);
				Owner.ToggleMenuItemSlot45(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oS(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.alL(), null, null, null);
				Owner.SetToggleMenuItemSlot40(ca);
				ca.CreationComplete();
			}
			internal void ConfigureSubMenuItem5(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jI(), ca);
				Owner.MenuSubItemSlot46(ca);
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.all(), null, null, null);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.@or(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				Owner.SetSubMenuItemSlot41(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// The one sub item that applies its style before setting Text, so here the resource
			/// text follows any Text the style sets.
			/// </summary>
			internal void ConfigureSubMenuItem6(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jK(), ca);
				Owner.MenuSubItemSlot47(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.@or(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.alM(), null, null, null);
				Owner.SetSubMenuItemSlot42(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Sub item with Text set before the style, using text key PZ().
			/// </summary>
			internal void ConfigureSubMenuItem7(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jh(), ca);
				Owner.MenuSubItemSlot48(ca);
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<global::System.String>(BindingNames.ResourceKeys.PZ(), null, null, null);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.@or(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				Owner.SetSubMenuItemSlot43(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Sub item with no Text, only the name, the style and the two Owner calls.
			/// </summary>
			internal void ConfigureSubMenuItem8(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jd(), ca);
				Owner.MenuSubItemSlot49(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.@or(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				Owner.SetSubMenuItemSlot44(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Configures the MenuBarItem: it is not registered under a name, Owner is called once,
			/// and only the os() style is applied before completion.
			/// </summary>
			internal void ConfigureMenuBarItem(global::Windows.UI.Xaml.Controls.MenuBarItem ca)
			{
				// os() is a separate style key from the oR(), oS() and @or() keys used for the
				// flyout items.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.os(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				Owner.SetMenuBarItemSlot45(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Sixth Image binding, using BindingHandler26 and ProvideSourceBinding6.
			/// </summary>
			internal void BindImageSource6(global::Windows.UI.Xaml.Controls.Image ca)
			{
				// BindingHandler26 is filled on the first call and reused afterwards.
				ca.SetBinding(Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding {Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, BindingHandler26 ?? (BindingHandler26 = ProvideSourceBinding6)));
				Owner.SetImageSlot46(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Provider for the sixth image, paired with the ResolveResource14 resolver.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideSourceBinding6(global::Windows.UI.Xaml.Data.Binding ca)
			{
				// ResourceFunc26 caches the ResolveResource14 delegate statically.
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc26 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc26 = global::Pages.BindingPage.CachedBindings.Instance.ResolveResource14));
			}
			/// <summary>
			/// Configures the Button: name, Owner, command, style, weight, tooltip, a second Owner
			/// call, then completion.
			/// </summary>
			internal void ConfigureButton(global::Windows.UI.Xaml.Controls.Button ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.jk(), ca);
				Owner.ButtonSlot50(ca);
				// The command is applied before the style, both as non-theme resources in the
				// shared parse context.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty, BindingNames.ResourceKeys.iv(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oQ(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
// Sets the attached Weight on the button to 1.
global::App.Flyouts.AttachedProperties.SetWeight(ca, 1d);
// A new ToolTip is created with IsParsing set to true and passed to ConfigureToolTip together with
// a content delegate. That delegate is cached in ResourceSourceInstance01 from
// ApplyToolTipContent1 on first use, and the returned tooltip is attached to the button.
Windows.UI.Xaml.Controls.ToolTipService.SetToolTip(ca, global::Hashing.ControlActionExtensions.ConfigureToolTip(new Windows.UI.Xaml.Controls.ToolTip{IsParsing=true}, global::Pages.BindingPage.CachedBindings.ResourceSourceInstance01 ?? (global::Pages.BindingPage.CachedBindings.ResourceSourceInstance01 = global::Pages.BindingPage.CachedBindings.Instance.ApplyToolTipContent1)));
				// Owner receives the button only after command, style, weight and tooltip are all
				// in place.
				Owner.SetButtonSlot47(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Seventh Image binding, using BindingHandler27 and ProvideSourceBinding7.
			/// </summary>
			internal void BindImageSource7(global::Windows.UI.Xaml.Controls.Image ca)
			{
				// The handler is cached in BindingHandler27 after the first call.
				ca.SetBinding(Windows.UI.Xaml.Controls.Image.SourceProperty, global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(new global::Windows.UI.Xaml.Data.Binding {Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay}, BindingHandler27 ?? (BindingHandler27 = ProvideSourceBinding7)));
				Owner.SetImageSlot48(ca);
				ca.CreationComplete();
			}
			/// <summary>
			/// Provider for the seventh image, paired with the ResolveResource15 resolver.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideSourceBinding7(global::Windows.UI.Xaml.Data.Binding ca)
			{
				// ResourceFunc27 holds the ResolveResource15 delegate so that it is built only
				// once.
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc27 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc27 = global::Pages.BindingPage.CachedBindings.Instance.ResolveResource15));
			}
		}
	}
}

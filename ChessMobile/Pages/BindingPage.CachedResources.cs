/*
 * Supplies the per-element setup callbacks for a page whose elements are built with Uno Platform
 * helpers, split between two nested helpers. CachedBindings holds stateless callbacks of three
 * kinds. Resolvers take an object, return null unless it is a BindingPage, and otherwise return a
 * value from that page. Hooks call CreationComplete on a finished element, some after setting
 * text, tooltip content, a dock side or a weight from keys in BindingNames.ResourceKeys. Android
 * view factories build native views. BindingInitializers keeps per-page state (the Owner page, its
 * NameScope and lazily filled binding delegates) and uses it to register menu items, apply styles,
 * text and commands, and wire OneWay image bindings whose x:Bind providers are cached as static
 * delegates on CachedBindings, calling CreationComplete after every other step.
 */
namespace Pages
{
	internal sealed partial class BindingPage : Windows.UI.Xaml.Controls.Page
	{
		private sealed partial class CachedBindings
		{
			/// <summary>
			/// All resolvers share this shape. The as-cast yields null both for a null argument and
			/// for any object that is not a BindingPage, and then null is returned without touching
			/// the page. Otherwise the page is called with one key from BindingNames.ResourceKeys.
			/// For example, passing a TextBlock returns null, while passing the page returns
			/// whatever cb.A gives for aLN.
			/// </summary>
			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource1(object ca)
			{
				BindingPage cb;
				// The assignment inside the test does the cast and the null check in one step; cb
				// is read only after the check has passed, so the page method is never called on
				// null.
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				// The key is fetched through the aLN accessor on every call rather than stored, so
				// each call sees whatever that accessor returns at that moment.
				return cb.A(BindingNames.ResourceKeys.aLN());
			}

			/// <summary>
			/// Unlike the key-based resolvers, this one takes no key and returns the page's
			/// ToggleMenuItemSlot14 result directly, behind the same null-on-mismatch guard.
			/// </summary>
			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource2(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.ToggleMenuItemSlot14();
			}

			/// <summary>
			/// aLN and aLn differ only in letter case. C# treats them as separate members, so
			/// changing the key used by ResolveResource1 does not affect this resolver, and the
			/// reverse holds too.
			/// </summary>
			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource3(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLn());
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource4(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLO());
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource5(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLo());
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource6(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLP());
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource7(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLp());
			}

			/// <summary>
			/// Sets no property on the separator. Its only effect is the CreationComplete call,
			/// which marks the element as finished.
			/// </summary>
			internal void CompleteMenuFlyoutSeparator(global::Windows.UI.Xaml.Controls.MenuFlyoutSeparator ca)
			{
				ca.CreationComplete();
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource8(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLQ());
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource9(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLq());
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource10(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLR());
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource11(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLr());
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource12(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLS());
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource13(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLs());
			}

			/// <summary>
			/// The MenuBar is completed here with nothing assigned. Its items are set up separately
			/// by the BindingInitializers methods.
			/// </summary>
			internal void CompleteMenuBar(global::Windows.UI.Xaml.Controls.MenuBar ca)
			{
				ca.CreationComplete();
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource14(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLL());
			}

			/// <summary>
			/// The content comes from RetrieveCustomResource&lt;object&gt; with key aLT and three
			/// null arguments. It is assigned before CreationComplete, so the tooltip already has
			/// its content when it is marked complete. The same key aLT also supplies the menu item
			/// text in InitializeCommandMenuItem.
			/// </summary>
			internal void ApplyToolTipContent1(global::Windows.UI.Xaml.Controls.ToolTip ca)
			{
				ca.Content = global::Uno.UI.ResourceResolver.RetrieveCustomResource<object>(
					BindingNames.ResourceKeys.aLT(),
					null,
					null,
					null
				);
				// Must stay after the Content assignment. Moving it up would mark the tooltip
				// complete while it still has no content.
				ca.CreationComplete();
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource15(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLe());
			}

			/// <summary>
			/// Returns the page's ToggleButtonSlot51 result instead of a keyed value.
			/// ResolveResource18 and ResolveResource27 follow the same pattern with slots 52 and
			/// 60.
			/// </summary>
			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource16(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.ToggleButtonSlot51();
			}

			/// <summary>
			/// Same steps as ApplyToolTipContent1 with key aLF. ResolveResource17 next to it uses
			/// aLf, which differs only in case.
			/// </summary>
			internal void ApplyToolTipContent2(global::Windows.UI.Xaml.Controls.ToolTip ca)
			{
				ca.Content = global::Uno.UI.ResourceResolver.RetrieveCustomResource<object>(
					BindingNames.ResourceKeys.aLF(),
					null,
					null,
					null
				);
				ca.CreationComplete();
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource17(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLf());
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource18(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.ToggleButtonSlot52();
			}

			internal void ApplyToolTipContent3(global::Windows.UI.Xaml.Controls.ToolTip ca)
			{
				ca.Content = global::Uno.UI.ResourceResolver.RetrieveCustomResource<object>(
					BindingNames.ResourceKeys.aLG(),
					null,
					null,
					null
				);
				ca.CreationComplete();
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource19(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLg());
			}

			internal void ApplyToolTipContent4(global::Windows.UI.Xaml.Controls.ToolTip ca)
			{
				ca.Content = global::Uno.UI.ResourceResolver.RetrieveCustomResource<object>(
					BindingNames.ResourceKeys.aLH(),
					null,
					null,
					null
				);
				ca.CreationComplete();
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource20(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLl());
			}

			internal void ApplyToolTipContent5(global::Windows.UI.Xaml.Controls.ToolTip ca)
			{
				ca.Content = global::Uno.UI.ResourceResolver.RetrieveCustomResource<object>(
					BindingNames.ResourceKeys.aLt(),
					null,
					null,
					null
				);
				ca.CreationComplete();
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource21(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLM());
			}

			/// <summary>
			/// Unlike the ApplyToolTipContent methods, this hook assigns no content and only
			/// completes the tooltip.
			/// </summary>
			internal void CompleteToolTip1(global::Windows.UI.Xaml.Controls.ToolTip ca)
			{
				ca.CreationComplete();
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource22(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLm());
			}

			internal void CompleteToolTip2(global::Windows.UI.Xaml.Controls.ToolTip ca)
			{
				ca.CreationComplete();
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource23(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLh());
			}

			internal void ApplyToolTipContent6(global::Windows.UI.Xaml.Controls.ToolTip ca)
			{
				ca.Content = global::Uno.UI.ResourceResolver.RetrieveCustomResource<object>(
					BindingNames.ResourceKeys.aLI(),
					null,
					null,
					null
				);
				ca.CreationComplete();
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource24(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLi());
			}

			internal void ApplyToolTipContent7(global::Windows.UI.Xaml.Controls.ToolTip ca)
			{
				ca.Content = global::Uno.UI.ResourceResolver.RetrieveCustomResource<object>(
					BindingNames.ResourceKeys.aLJ(),
					null,
					null,
					null
				);
				ca.CreationComplete();
			}

			/// <summary>
			/// Uses aLS, the same key as ResolveResource12, so both resolvers pass cb.A the same
			/// argument and must be changed together if that key changes.
			/// </summary>
			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource25(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLS());
			}

			/// <summary>
			/// Takes its content from key ajz, the only tooltip key outside the aL run. The
			/// ordering is the same as in the other tooltip hooks.
			/// </summary>
			internal void ApplyToolTipContent8(global::Windows.UI.Xaml.Controls.ToolTip ca)
			{
				ca.Content = global::Uno.UI.ResourceResolver.RetrieveCustomResource<object>(
					BindingNames.ResourceKeys.ajz(),
					null,
					null,
					null
				);
				ca.CreationComplete();
			}

			/// <summary>
			/// Uses aLN, the same key as ResolveResource1, so for the same page both resolvers make
			/// the same cb.A call.
			/// </summary>
			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource26(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.A(BindingNames.ResourceKeys.aLN());
			}

			[global::App.Security.ResourceMember((byte)1)]
			internal object ResolveResource27(object ca)
			{
				BindingPage cb;
				if ((cb = ca as BindingPage) == null)
				{
					return null;
				}
				return cb.ToggleButtonSlot60();
			}

			internal void ApplyToolTipContent9(global::Windows.UI.Xaml.Controls.ToolTip ca)
			{
				ca.Content = global::Uno.UI.ResourceResolver.RetrieveCustomResource<object>(
					BindingNames.ResourceKeys.aLU(),
					null,
					null,
					null
				);
				ca.CreationComplete();
			}

			/// <summary>
			/// Here AttachedProperties is completed as an element instance. Other hooks use the
			/// same type only through its static SetWeight call.
			/// </summary>
			internal void CompleteAttachedHost1(global::App.Flyouts.AttachedProperties ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteUserControl1(global::Windows.UI.Xaml.Controls.UserControl ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteUserControl2(global::Windows.UI.Xaml.Controls.UserControl ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteUserControl3(global::Windows.UI.Xaml.Controls.UserControl ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteUserControl4(global::Windows.UI.Xaml.Controls.UserControl ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteTextBlock1(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteStackPanel1(global::Windows.UI.Xaml.Controls.StackPanel ca)
			{
				ca.CreationComplete();
			}

			/// <summary>
			/// Native view hooks carry ResourceMember with 2, while the resolvers carry 1. Each one
			/// builds a new factory on every call and returns the Android View that CreateView
			/// makes from ca, which is passed straight through. No factory or view is cached
			/// between calls.
			/// </summary>
			[global::App.Security.ResourceMember((byte)2)]
			internal global::Android.Views.View CreateNativeView1(object ca)
			{
				return new StartPanelViewFactory().CreateView(ca);
			}

			internal void CompleteScrollViewer1(global::Windows.UI.Xaml.Controls.ScrollViewer ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteTabViewItem1(global::Microsoft.UI.Xaml.Controls.TabViewItem ca)
			{
				ca.CreationComplete();
			}

			/// <summary>
			/// Text uses the string-typed RetrieveCustomResource&lt;string&gt; with key aLu, where
			/// the tooltip hooks use the object-typed form. The text is set before
			/// CreationComplete, and SetTextBlockText2 repeats this with aLV.
			/// </summary>
			internal void SetTextBlockText1(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(
					BindingNames.ResourceKeys.aLu(),
					null,
					null,
					null
				);
				ca.CreationComplete();
			}

			internal void SetTextBlockText2(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(
					BindingNames.ResourceKeys.aLV(),
					null,
					null,
					null
				);
				ca.CreationComplete();
			}

			internal void CompleteStackPanel2(global::Windows.UI.Xaml.Controls.StackPanel ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteTextBlock2(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteTextBlock3(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteTextBlock4(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				ca.CreationComplete();
			}

			/// <summary>
			/// Passes 1.0 to AttachedProperties.SetWeight before completion. The same call and value recur
			/// for other TextBlocks, a StackPanel and an AttachedProperties host below, so keep
			/// them in step when changing it.
			/// </summary>
			internal void SetTextBlockScale1(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				global::App.Flyouts.AttachedProperties.SetWeight(ca, 1.000000);
				ca.CreationComplete();
			}

			internal void CompleteAttachedHost2(global::App.Flyouts.AttachedProperties ca)
			{
				ca.CreationComplete();
			}

			/// <summary>
			/// Same pattern as CreateNativeView1. A fresh NativeViewFactory2 is made per call, so
			/// any state inside the factory lasts for one view only.
			/// </summary>
			[global::App.Security.ResourceMember((byte)2)]
			internal global::Android.Views.View CreateNativeView2(object ca)
			{
				return new NativeViewFactory2().CreateView(ca);
			}

			internal void CompleteTextBlock5(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteTextBlock6(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteTextBlock7(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				ca.CreationComplete();
			}

			internal void SetTextBlockScale2(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				global::App.Flyouts.AttachedProperties.SetWeight(ca, 1.000000);
				ca.CreationComplete();
			}

			internal void CompleteAttachedHost3(global::App.Flyouts.AttachedProperties ca)
			{
				ca.CreationComplete();
			}

			[global::App.Security.ResourceMember((byte)2)]
			internal global::Android.Views.View CreateNativeView3(object ca)
			{
				return new NativeViewFactory3().CreateView(ca);
			}

			internal void CompleteStackPanel3(global::Windows.UI.Xaml.Controls.StackPanel ca)
			{
				ca.CreationComplete();
			}

			/// <summary>
			/// The weight is set through the static SetWeight on an AttachedProperties instance
			/// itself, with the same value of 1.0 as the TextBlock and StackPanel variants.
			/// </summary>
			internal void SetAttachedHostScale1(global::App.Flyouts.AttachedProperties ca)
			{
				global::App.Flyouts.AttachedProperties.SetWeight(ca, 1.000000);
				ca.CreationComplete();
			}

			internal void CompleteScrollViewer2(global::Windows.UI.Xaml.Controls.ScrollViewer ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteTabViewItem2(global::Microsoft.UI.Xaml.Controls.TabViewItem ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteStackPanel4(global::Windows.UI.Xaml.Controls.StackPanel ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteStackPanel5(global::Windows.UI.Xaml.Controls.StackPanel ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteAttachedHost4(global::App.Flyouts.AttachedProperties ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteAttachedHost5(global::App.Flyouts.AttachedProperties ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteAttachedHost6(global::App.Flyouts.AttachedProperties ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteStackPanel6(global::Windows.UI.Xaml.Controls.StackPanel ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteAttachedHost7(global::App.Flyouts.AttachedProperties ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteAttachedHost8(global::App.Flyouts.AttachedProperties ca)
			{
				ca.CreationComplete();
			}

			internal void CompleteAttachedHost9(global::App.Flyouts.AttachedProperties ca)
			{
				ca.CreationComplete();
			}

			/// <summary>
			/// The StackPanel variant of the shared weight call; the step comes before
			/// CreationComplete as in the other variants.
			/// </summary>
			internal void SetStackPanelScale1(global::Windows.UI.Xaml.Controls.StackPanel ca)
			{
				global::App.Flyouts.AttachedProperties.SetWeight(ca, 1.000000);
				ca.CreationComplete();
			}

			internal void CompleteTabViewItem3(global::Microsoft.UI.Xaml.Controls.TabViewItem ca)
			{
				ca.CreationComplete();
			}

			[global::App.Security.ResourceMember((byte)2)]
			internal global::Android.Views.View CreateNativeView4(object ca)
			{
				return new NativeViewFactory4().CreateView(ca);
			}

			/// <summary>
			/// SetDock is an attached value that an enclosing toolkit DockPanel reads when it
			/// arranges its children. Bottom pins this text to the lower edge, and its Text comes
			/// from key aLv before completion.
			/// </summary>
			internal void SetTextBlockDock1(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel.SetDock(ca, global::Microsoft.Toolkit.Uwp.UI.Controls.Dock.Bottom);
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(
					BindingNames.ResourceKeys.aLv(),
					null,
					null,
					null
				);
				ca.CreationComplete();
			}

			/// <summary>
			/// Same steps as SetTextBlockDock1, but docked Top with text from key aLW. Changing the
			/// two Dock values changes where the two texts sit within their DockPanel.
			/// </summary>
			internal void SetTextBlockDock2(global::Windows.UI.Xaml.Controls.TextBlock ca)
			{
				global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel.SetDock(ca, global::Microsoft.Toolkit.Uwp.UI.Controls.Dock.Top);
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(
					BindingNames.ResourceKeys.aLW(),
					null,
					null,
					null
				);
				ca.CreationComplete();
			}

			internal void CompleteDockPanel1(global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel ca)
			{
				ca.CreationComplete();
			}

			/// <summary>
			/// The DockPanel itself is docked Right. The value only has an effect when its parent
			/// arranges children by Dock, such as another DockPanel.
			/// </summary>
			internal void SetDockPanelDock1(global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel ca)
			{
				global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel.SetDock(ca, global::Microsoft.Toolkit.Uwp.UI.Controls.Dock.Right);
				ca.CreationComplete();
			}

			internal void CompleteDockPanel2(global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel ca)
			{
				ca.CreationComplete();
			}

			/// <summary>
			/// Only sets Name from key aLw. Unlike the element hooks above, it makes no
			/// CreationComplete call.
			/// </summary>
			internal void SetPageName1(BindingPage ca)
			{
				ca.Name = BindingNames.ResourceKeys.aLw();
			}
		}

		private sealed partial class BindingInitializers
		{
			/// <summary>
			/// Owner and Names are dereferenced without checks in every initializer below, so both
			/// must be assigned before any of them runs. A null value throws NullReferenceException
			/// at first use.
			/// </summary>
			public BindingPage Owner;
			/// <summary>
			/// The scope where the menu items are registered under their keys, so that name lookups
			/// in this scope can find them later.
			/// </summary>
			public global::Windows.UI.Xaml.NameScope Names;
			/// <summary>
			/// The three image handlers start null. Each is filled on first use by its matching
			/// BindImageSource method and reused by later calls on the same BindingInitializers
			/// instance, so each instance stores at most one delegate per field.
			/// </summary>
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler ImageSourceHandler1;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler ImageSourceHandler2;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler ImageSourceHandler3;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler4;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler5;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler6;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler7;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler8;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler9;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler10;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler11;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler12;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler13;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler14;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler15;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler16;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler17;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler18;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler19;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler20;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler21;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler22;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler23;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler24;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler25;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler26;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler27;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler28;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler29;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler30;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler31;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler32;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler33;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler34;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler35;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler36;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler37;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler38;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler BindingHandler39;

			/// <summary>
			/// Binds Image.Source OneWay with a Binding that sets no path. BindingApply receives
			/// that Binding together with ProvideBinding as its handler. Only after the binding is
			/// set is the image passed to Owner.SetLogo and completed.
			/// </summary>
			internal void BindImageSource(global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding(
				 global::Windows.UI.Xaml.Controls.Image.SourceProperty,
				 global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(
					new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay },
					ImageSourceHandler1 ?? (ImageSourceHandler1 = ProvideBinding)));
				// Runs after SetBinding, so by the time SetLogo receives the image, its Source
				// binding is already in place.
				Owner.SetLogo(ca);
				ca.CreationComplete();
			}

			/// <summary>
			/// ResourceFunc01 is static and therefore shared by all BindingInitializers instances.
			/// The first call stores Instance.ResolveOwnerCommand01 in it, and every later call,
			/// for any page, reuses that delegate. Owner is passed as the source argument and null
			/// as the last argument, and the binding SetBindingXBindProvider returns is the one
			/// handed back.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBinding(global::Windows.UI.Xaml.Data.Binding ca)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc01 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc01 = global::Pages.BindingPage.CachedBindings.Instance.ResolveOwnerCommand01), null);
			}

			/// <summary>
			/// The order is to register in Names under Jg, pass the item to
			/// Owner.MenuSubItemSlot01, apply style or, set Text from aLZ, pass it to
			/// Owner.SetFileMenu, then complete. The name is therefore in the scope before either
			/// owner callback sees the item.
			/// </summary>
			internal void InitializeSubMenu(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.Jg(), ca);
				Owner.MenuSubItemSlot01(ca);
				// The style is applied through ResourceResolverSingleton with the parse context
				// from GlobalStaticResources, not as a theme resource and without hot reload.
				// Sub-items use key or, while plain menu items use oR.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.or(), isThemeResourceExtension: false, isHotReloadSupported: false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(
					BindingNames.ResourceKeys.aLZ(),
					null,
					null,
					null
				);
				Owner.SetFileMenu(ca);
				ca.CreationComplete();
			}

			/// <summary>
			/// Same sequence as InitializeSubMenu with name key JI, style oR, text aLz and
			/// Owner.SetOpenMenuItem. JI and Ji, like aLZ and aLz, differ only in case and are
			/// distinct keys.
			/// </summary>
			internal void InitializeMenuItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.JI(), ca);
				Owner.MenuItemSlot02(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(
					BindingNames.ResourceKeys.aLz(),
					null,
					null,
					null
				);
				Owner.SetOpenMenuItem(ca);
				ca.CreationComplete();
			}

			/// <summary>
			/// Same sequence with name key Ji, text alA and Owner.SetSaveMenuItem. It shares style
			/// oR with the other menu items.
			/// </summary>
			internal void InitializeMenuItemAlt(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.Ji(), ca);
				Owner.MenuItemSlot03(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(
					BindingNames.ResourceKeys.alA(),
					null,
					null,
					null
				);
				Owner.SetSaveMenuItem(ca);
				ca.CreationComplete();
			}

			/// <summary>
			/// Same sequence with name key JJ, text ala and Owner.SetCloseMenuItem, ending with
			/// CreationComplete.
			/// </summary>
			internal void InitializeMenuItemB(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.JJ(), ca);
				Owner.MenuItemSlot04(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(
					BindingNames.ResourceKeys.ala(),
					null,
					null,
					null
				);
				Owner.SetCloseMenuItem(ca);
				ca.CreationComplete();
			}

			/// <summary>
			/// Unlike the other menu initializers, this one registers no name and calls no owner
			/// slot method, and it sets Text from alB before applying style or. It ends with
			/// Owner.SetEditMenu and then CreationComplete.
			/// </summary>
			internal void InitializeSubMenuAlt(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem ca)
			{
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(
					BindingNames.ResourceKeys.alB(),
					null,
					null,
					null
				);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.or(), isThemeResourceExtension: false, isHotReloadSupported: false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				Owner.SetEditMenu(ca);
				ca.CreationComplete();
			}

			/// <summary>
			/// Same steps as BindImageSource, but uses ImageSourceHandler2 and ProvideBindingAlt
			/// and ends with Owner.SetCopyIcon, so each image keeps its own cached handler.
			/// </summary>
			internal void BindImageSourceAlt(global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding(
				 global::Windows.UI.Xaml.Controls.Image.SourceProperty,
				 global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(
					new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay },
					ImageSourceHandler2 ?? (ImageSourceHandler2 = ProvideBindingAlt)));
				Owner.SetCopyIcon(ca);
				ca.CreationComplete();
			}

			/// <summary>
			/// Caches Instance.ResolveOwnerCommand02 in the static ResourceFunc02 on first use,
			/// following the same sharing rule across pages as ProvideBinding.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingAlt(global::Windows.UI.Xaml.Data.Binding ca)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc02 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc02 = global::Pages.BindingPage.CachedBindings.Instance.ResolveOwnerCommand02), null);
			}

			/// <summary>
			/// Adds a Command step to the usual menu sequence. After style oR and text aLT,
			/// CommandProperty is set from resource key iv through ApplyResource.
			/// Owner.SetUndoMenuItem therefore receives an item that already has its command.
			/// </summary>
			internal void InitializeCommandMenuItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem ca)
			{
				Names.RegisterName(BindingNames.ResourceKeys.Jj(), ca);
				Owner.MenuItemSlot05(ca);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.oR(), isThemeResourceExtension: false, isHotReloadSupported: false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(
					BindingNames.ResourceKeys.aLT(),
					null,
					null,
					null
				);
				// The Command is applied with the same resolver, parse context and flags as the
				// style, but targets MenuFlyoutItem.CommandProperty instead of the style property.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.Controls.MenuFlyoutItem.CommandProperty, BindingNames.ResourceKeys.iv(), isThemeResourceExtension: false, isHotReloadSupported: false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
				Owner.SetUndoMenuItem(ca);
				ca.CreationComplete();
			}

			/// <summary>
			/// Same steps as BindImageSource with ImageSourceHandler3 and ProvideBindingB, ending
			/// with Owner.SetPasteIcon before completion.
			/// </summary>
			internal void BindImageSourceB(global::Windows.UI.Xaml.Controls.Image ca)
			{
				ca.SetBinding(
				 global::Windows.UI.Xaml.Controls.Image.SourceProperty,
				 global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(
					new global::Windows.UI.Xaml.Data.Binding { Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay },
					ImageSourceHandler3 ?? (ImageSourceHandler3 = ProvideBindingB)));
				Owner.SetPasteIcon(ca);
				ca.CreationComplete();
			}

			/// <summary>
			/// Uses the static ResourceFunc03, filled from Instance.ResolveOwnerCommand03 on the
			/// first call and shared by all later calls on any page.
			/// </summary>
			internal global::Windows.UI.Xaml.Data.Binding ProvideBindingB(global::Windows.UI.Xaml.Data.Binding ca)
			{
				return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(ca, Owner, global::Pages.BindingPage.CachedBindings.ResourceFunc03 ?? (global::Pages.BindingPage.CachedBindings.ResourceFunc03 = global::Pages.BindingPage.CachedBindings.Instance.ResolveOwnerCommand03), null);
			}
		}
	}
}

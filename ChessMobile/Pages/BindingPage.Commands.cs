/*
 * Supports resource-bound UI on the page and builds its labeled commands. BindingUpdater.Reset
 * collects a fixed set of the page's elements through their getters and asks Uno's BindingHelper
 * to re-evaluate each one's resource bindings. CachedBindings is a stateless singleton whose
 * static fields hold delegates that are created on first use and reused afterwards. Each
 * CreateLabelCommand method makes a new XamlUICommand and hands it to ConfigureXamlUICommand
 * together with a cached delegate to the matching ApplyCommandText method, which fills the
 * command's Label and Description from one resource key. The ResolveOwnerCommand methods map an
 * owner object to a page value and yield null when the owner is not a BindingPage.
 */
using System;
using Uno.UI;

namespace Pages
{
	internal sealed partial class BindingPage : global::Windows.UI.Xaml.Controls.Page
	{
		private partial class BindingUpdater : global::Pages.BindingPage.IBindingUpdater
		{
			/// <summary>
			/// Re-evaluates resource bindings for the page's elements in array order, so an element
			/// listed earlier is updated before one listed later. It needs a page from GetPage and
			/// changes nothing in CachedBindings.
			/// </summary>
			void global::Pages.BindingPage.IBindingUpdater.Reset()
			{
				// The page is fetched on every call, so each Reset works against the elements the
				// page exposes at that moment rather than a list captured earlier.
				var instance = this.GetPage();
				// The array is rebuilt on each Reset from the page's getters. To include a new
				// element in the resource refresh, add its getter call here; an element left out
				// keeps its old resource values after a Reset.
				var elements = new global::Windows.UI.Xaml.DependencyObject[]
				{
					instance.GetLogo(), instance.GetFileMenu(), instance.GetOpenMenuItem(), instance.GetSaveMenuItem(), instance.GetCloseMenuItem(), instance.GetEditMenu(), instance.GetCopyIcon(), instance.GetUndoMenuItem(), instance.GetPasteIcon(), instance.GetWrapToggle(),
					instance.GetCutIcon(), instance.GetLineNumberToggle(), instance.GetSaveIcon(), instance.GetThemeToggle(), instance.GetOpenIcon(), instance.GetStatusToggle(), instance.GetPrintIcon(), instance.GetPrintMenuItem(), instance.GetExportIcon(), instance.GetExportMenuItem(),
					instance.GetShareIcon(), instance.GetShareMenuItem(), instance.GetHelpIcon(), instance.GetHelpMenuItem(), instance.GetAboutIcon(), instance.GetAutoSaveToggle(), instance.GetViewMenu(), instance.GetSettingsIcon(), instance.GetExitMenuItem(), instance.GetExitIcon(),
					instance.GetMenuItemSlot02(), instance.GetImageSlot03(), instance.GetMenuItemSlot04(), instance.GetImageSlot05(), instance.GetMenuItemSlot06(), instance.GetImageSlot07(), instance.GetMenuItemSlot08(), instance.GetImageSlot09(), instance.GetMenuItemSlot10(), instance.GetImageSlot11(),
					instance.GetMenuItemSlot12(), instance.GetImageSlot13(), instance.GetMenuItemSlot14(), instance.GetImageSlot15(), instance.GetMenuItemSlot16(), instance.GetImageSlot17(), instance.GetToggleMenuItemSlot18(), instance.GetImageSlot19(), instance.GetMenuItemSlot20(), instance.GetMenuItemSlot21(),
					instance.GetMenuItemSlot22(), instance.GetMenuItemSlot23(), instance.GetMenuItemSlot24(), instance.GetMenuItemSlot25(), instance.GetMenuItemSlot26(), instance.GetSubMenuItemSlot27(), instance.GetMenuItemSlot28(), instance.GetMenuItemSlot29(), instance.GetMenuItemSlot30(), instance.GetMenuItemSlot31(),
					instance.GetSubMenuItemSlot32(), instance.GetMenuItemSlot33(), instance.GetMenuItemSlot34(), instance.GetMenuItemSlot35(), instance.GetSubMenuItemSlot36(), instance.GetSubMenuItemSlot37(), instance.GetToggleMenuItemSlot38(), instance.GetToggleMenuItemSlot39(), instance.GetToggleMenuItemSlot40(), instance.GetSubMenuItemSlot41(),
					instance.GetSubMenuItemSlot42(), instance.GetSubMenuItemSlot43(), instance.GetSubMenuItemSlot44(), instance.GetMenuBarItemSlot45(), instance.GetImageSlot46(), instance.GetButtonSlot47(), instance.GetImageSlot48(), instance.GetToggleButtonSlot49(), instance.GetImageSlot50(), instance.GetToggleButtonSlot51(),
					instance.GetImageSlot52(), instance.GetToggleButtonSlot53(), instance.GetImageSlot54(), instance.GetToggleButtonSlot55(), instance.GetImageSlot56(), instance.GetButtonSlot57(), instance.GetImageSlot58(), instance.GetButtonSlot59(), instance.GetImageSlot60(), instance.GetButtonSlot61(),
					instance.GetImageSlot62(), instance.GetButtonSlot63(), instance.GetImageSlot64(), instance.GetToggleButtonSlot65(), instance.GetImageSlot66(), instance.GetToggleButtonSlot67(), instance.GetButtonSlot68(), instance.GetButtonSlot69(), instance.GetButtonSlot70(), instance.GetButtonSlot71(),
					instance.GetButtonSlot72(), instance.GetButtonSlot73(), instance.GetButtonSlot74(), instance.GetButtonSlot75(), instance.GetButtonSlot76(), instance.GetButtonSlot77()
				};
				// Each element is handled on its own, and nothing is collected or returned, so
				// Reset's only effect is through UpdateResourceBindings.
				foreach (var element in elements)
				{
					// Uno's helper re-reads the resource-backed values bound on this element, for
					// example after a theme or resource dictionary change.
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(element);
				}
			}
			/// <summary>
			/// Does no work, so calling Refresh leaves all bindings as they are; only Reset
			/// re-evaluates resource bindings.
			/// </summary>
			void global::Pages.BindingPage.IBindingUpdater.Refresh()
			{
			}
		}
		[global::System.Serializable]
		private sealed partial class CachedBindings
		{
			/// <summary>
			/// Cache for the delegate that CreateLabelCommand01 passes to ConfigureXamlUICommand.
			/// It stays null until that method first runs and is then reused for every later
			/// command of this kind.
			/// </summary>
			public static global::Hashing.ControlActionExtensions.XamlUICommandAction CommandHandler01;
			public static global::Uno.UI.Xaml.WeakResourceInitializer.ResourceInitializerWithOwner CommandInitializer01;
			/// <summary>
			/// Same lazy cache pattern as CommandHandler01, filled by CreateLabelCommand02; each
			/// numbered handler pairs with the CreateLabelCommand and ApplyCommandText methods of
			/// the same number.
			/// </summary>
			public static global::Hashing.ControlActionExtensions.XamlUICommandAction CommandHandler02;
			public static global::Uno.UI.Xaml.WeakResourceInitializer.ResourceInitializerWithOwner CommandInitializer02;
			public static global::Hashing.ControlActionExtensions.XamlUICommandAction CommandHandler03;
			public static global::Uno.UI.Xaml.WeakResourceInitializer.ResourceInitializerWithOwner CommandInitializer03;
			public static global::Hashing.ControlActionExtensions.XamlUICommandAction CommandHandler04;
			public static global::Uno.UI.Xaml.WeakResourceInitializer.ResourceInitializerWithOwner CommandInitializer04;
			public static global::Hashing.ControlActionExtensions.XamlUICommandAction CommandHandler05;
			public static global::Uno.UI.Xaml.WeakResourceInitializer.ResourceInitializerWithOwner CommandInitializer05;
			public static global::Hashing.ControlActionExtensions.XamlUICommandAction CommandHandler06;
			public static global::Uno.UI.Xaml.WeakResourceInitializer.ResourceInitializerWithOwner CommandInitializer06;
			public static global::Hashing.ControlActionExtensions.XamlUICommandAction CommandHandler07;
			public static global::Uno.UI.Xaml.WeakResourceInitializer.ResourceInitializerWithOwner CommandInitializer07;
			public static global::Hashing.ControlActionExtensions.XamlUICommandAction CommandHandler08;
			public static global::Uno.UI.Xaml.WeakResourceInitializer.ResourceInitializerWithOwner CommandInitializer08;
			public static global::Hashing.ControlActionExtensions.XamlUICommandAction CommandHandler09;
			public static global::Uno.UI.Xaml.WeakResourceInitializer.ResourceInitializerWithOwner CommandInitializer09;
			/// <summary>
			/// Static and therefore shared by every page instance in the process, like all the
			/// cache fields in this class.
			/// </summary>
			public static Func<object, object> ResourceFunc01;
			public static Func<object, object> ResourceFunc02;
			public static Func<object, object> ResourceFunc03;
			public static Func<object, object> ResourceFunc04;
			public static Func<object, object> ResourceFunc05;
			public static Func<object, object> ResourceFunc06;
			public static Func<object, object> ResourceFunc07;
			public static Func<object, object> ResourceFunc08;
			public static Func<object, object> ResourceFunc09;
			public static Func<object, object> ResourceFunc10;
			public static Func<object, object> ResourceFunc11;
			public static Func<object, object> ResourceFunc12;
			public static Func<object, object> ResourceFunc13;
			public static Func<object, object> ResourceFunc14;
			public static Func<object, object> ResourceFunc15;
			public static Func<object, object> ResourceFunc16;
			public static Func<object, object> ResourceFunc17;
			public static Func<object, object> ResourceFunc18;
			public static Func<object, object> ResourceFunc19;
			/// <summary>
			/// Static like the fields around it, so any value stored here is shared across every
			/// BindingPage rather than held per page.
			/// </summary>
			public static global::Hashing.ControlActionExtensions.MenuFlyoutSeparatorAction ResourceCollectionInstance;
			public static Func<object, object> ResourceFunc20;
			public static Func<object, object> ResourceFunc21;
			public static Func<object, object> ResourceFunc22;
			public static Func<object, object> ResourceFunc23;
			public static Func<object, object> ResourceFunc24;
			public static Func<object, object> ResourceFunc25;
			public static global::Hashing.ControlActionExtensions.MenuBarAction ResourceSetInstance;
			public static Func<object, object> ResourceFunc26;
			public static global::Hashing.ControlActionExtensions.ToolTipAction ResourceSourceInstance01;
			public static Func<object, object> ResourceFunc27;
			public static Func<object, object> ResourceFunc28;
			public static global::Hashing.ControlActionExtensions.ToolTipAction ResourceSourceInstance02;
			public static Func<object, object> ResourceFunc29;
			public static Func<object, object> ResourceFunc30;
			public static global::Hashing.ControlActionExtensions.ToolTipAction ResourceSourceInstance03;
			public static Func<object, object> ResourceFunc31;
			public static global::Hashing.ControlActionExtensions.ToolTipAction ResourceSourceInstance04;
			public static Func<object, object> ResourceFunc32;
			public static global::Hashing.ControlActionExtensions.ToolTipAction ResourceSourceInstance05;
			public static Func<object, object> ResourceFunc33;
			public static global::Hashing.ControlActionExtensions.ToolTipAction ResourceSourceInstance06;
			public static Func<object, object> ResourceFunc34;
			public static global::Hashing.ControlActionExtensions.ToolTipAction ResourceSourceInstance07;
			public static Func<object, object> ResourceFunc35;
			public static global::Hashing.ControlActionExtensions.ToolTipAction ResourceSourceInstance08;
			public static Func<object, object> ResourceFunc36;
			public static global::Hashing.ControlActionExtensions.ToolTipAction ResourceSourceInstance09;
			public static Func<object, object> ResourceFunc37;
			public static global::Hashing.ControlActionExtensions.ToolTipAction ResourceSourceInstance10;
			public static Func<object, object> ResourceFunc38;
			public static Func<object, object> ResourceFunc39;
			public static global::Hashing.ControlActionExtensions.ToolTipAction ResourceSourceInstance11;
			public static global::Hashing.ControlActionExtensions.ElementHostAction ResourceTemplateInstance01;
			public static global::Hashing.ControlActionExtensions.UserControlAction ResourceProviderInstance01;
			public static global::Hashing.ControlActionExtensions.UserControlAction ResourceProviderInstance02;
			public static global::Hashing.ControlActionExtensions.UserControlAction ResourceProviderInstance03;
			public static global::Hashing.ControlActionExtensions.UserControlAction ResourceProviderInstance04;
			public static global::Hashing.ControlActionExtensions.TextBlockAction ResourceCollectionInstance01;
			public static global::Hashing.ControlActionExtensions.StackPanelAction ResourceBinderInstance01;
			/// <summary>
			/// A template builder held in a static field lives for the whole process once it is
			/// assigned.
			/// </summary>
			public static global::Windows.UI.Xaml.FrameworkTemplateBuilder TemplateBuilderInstance01;
			public static global::Hashing.ControlActionExtensions.ScrollViewerAction ResourceConverterInstance01;
			public static global::Hashing.ControlActionExtensions.TabViewItemAction ResourceStyleInstance01;
			public static global::Hashing.ControlActionExtensions.TextBlockAction ResourceCollectionInstance02;
			public static global::Hashing.ControlActionExtensions.TextBlockAction ResourceCollectionInstance03;
			public static global::Hashing.ControlActionExtensions.StackPanelAction ResourceBinderInstance02;
			public static global::Hashing.ControlActionExtensions.TextBlockAction ResourceCollectionInstance04;
			public static global::Hashing.ControlActionExtensions.TextBlockAction ResourceCollectionInstance05;
			public static global::Hashing.ControlActionExtensions.TextBlockAction ResourceCollectionInstance06;
			public static global::Hashing.ControlActionExtensions.TextBlockAction ResourceCollectionInstance07;
			public static global::Hashing.ControlActionExtensions.ElementHostAction ResourceTemplateInstance02;
			public static global::Windows.UI.Xaml.FrameworkTemplateBuilder TemplateBuilderInstance02;
			public static global::Hashing.ControlActionExtensions.TextBlockAction ResourceCollectionInstance08;
			public static global::Hashing.ControlActionExtensions.TextBlockAction ResourceCollectionInstance09;
			public static global::Hashing.ControlActionExtensions.TextBlockAction ResourceCollectionInstance10;
			public static global::Hashing.ControlActionExtensions.TextBlockAction ResourceCollectionInstance11;
			public static global::Hashing.ControlActionExtensions.ElementHostAction ResourceTemplateInstance03;
			public static global::Windows.UI.Xaml.FrameworkTemplateBuilder TemplateBuilderInstance03;
			public static global::Hashing.ControlActionExtensions.StackPanelAction ResourceBinderInstance03;
			public static global::Hashing.ControlActionExtensions.ElementHostAction ResourceTemplateInstance04;
			public static global::Hashing.ControlActionExtensions.ScrollViewerAction ResourceConverterInstance02;
			public static global::Hashing.ControlActionExtensions.TabViewItemAction ResourceStyleInstance02;
			public static global::Hashing.ControlActionExtensions.StackPanelAction ResourceBinderInstance04;
			public static global::Hashing.ControlActionExtensions.StackPanelAction ResourceBinderInstance05;
			public static global::Hashing.ControlActionExtensions.ElementHostAction ResourceTemplateInstance05;
			public static global::Hashing.ControlActionExtensions.ElementHostAction ResourceTemplateInstance06;
			public static global::Hashing.ControlActionExtensions.ElementHostAction ResourceTemplateInstance07;
			public static global::Hashing.ControlActionExtensions.StackPanelAction ResourceBinderInstance06;
			public static global::Hashing.ControlActionExtensions.ElementHostAction ResourceTemplateInstance08;
			public static global::Hashing.ControlActionExtensions.ElementHostAction ResourceTemplateInstance09;
			public static global::Hashing.ControlActionExtensions.ElementHostAction ResourceTemplateInstance10;
			public static global::Hashing.ControlActionExtensions.StackPanelAction ResourceBinderInstance07;
			public static global::Hashing.ControlActionExtensions.TabViewItemAction ResourceStyleInstance03;
			public static global::Windows.UI.Xaml.FrameworkTemplateBuilder TemplateBuilderInstance04;
			public static global::Hashing.ControlActionExtensions.TextBlockAction ResourceProviderInstance05;
			public static global::Hashing.ControlActionExtensions.TextBlockAction ResourceProviderInstance06;
			public static global::Hashing.ControlActionExtensions.DockPanelAction ResourceHolderInstance01;
			public static global::Hashing.ControlActionExtensions.DockPanelAction ResourceHolderInstance02;
			public static global::Hashing.ControlActionExtensions.DockPanelAction ResourceHolderInstance03;
			/// <summary>
			/// A single action over a BindingPage, stored statically and shared like the other
			/// cached delegates.
			/// </summary>
			public static Action<global::Pages.BindingPage> ResourcePageAction;
			/// <summary>
			/// The single instance is created when the type is initialized. Every cached delegate
			/// in this file targets this instance, not whichever object calls the Create method.
			/// </summary>
			public static readonly global::Pages.BindingPage.CachedBindings Instance = new global::Pages.BindingPage.CachedBindings();

			/// <summary>
			/// Does nothing because the class holds no instance state; the fields it declares are
			/// all static. The Serializable attribute therefore covers no data, since static fields
			/// are not part of an object's serialized state.
			/// </summary>
			public CachedBindings()
			{
			}

			/// <summary>
			/// Returns a new XamlUICommand on every call, while the configuring delegate is shared.
			/// Example: the first call finds CommandHandler01 null, builds the delegate over
			/// Instance.ApplyCommandText01 and stores it; the second call finds it set and reuses
			/// it, yet still returns a fresh command object.
			/// </summary>
			internal object CreateLabelCommand01(object resourceOwner)
			{
				// The null-coalescing assignment both fills the cache and yields the delegate in
				// one expression. The result of ConfigureXamlUICommand is returned as a plain
				// object to the caller.
				return global::Hashing.ControlActionExtensions.ConfigureXamlUICommand(new global::Windows.UI.Xaml.Input.XamlUICommand(), CommandHandler01 ?? (CommandHandler01 = new global::Hashing.ControlActionExtensions.XamlUICommandAction(Instance.ApplyCommandText01)));
			}

			/// <summary>
			/// Sets both visible texts of the command from the same resource key, so Label and
			/// Description always carry the same string.
			/// </summary>
			internal void ApplyCommandText01(global::Windows.UI.Xaml.Input.XamlUICommand command)
			{
				// The key comes from a generated accessor and the three trailing nulls are passed
				// unchanged. The lookup runs again for Description on the next line rather than
				// reusing this result.
				command.Label = ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.aLX(), null, null, null);
				command.Description = ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.aLX(), null, null, null);
			}

			/// <summary>
			/// Same flow as CreateLabelCommand01, but it caches into CommandHandler02 and
			/// configures through ApplyCommandText02.
			/// </summary>
			internal object CreateLabelCommand02(object resourceOwner)
			{
				return global::Hashing.ControlActionExtensions.ConfigureXamlUICommand(new global::Windows.UI.Xaml.Input.XamlUICommand(), CommandHandler02 ?? (CommandHandler02 = new global::Hashing.ControlActionExtensions.XamlUICommandAction(Instance.ApplyCommandText02)));
			}

			/// <summary>
			/// Label and Description both come from the aLT key, so the two texts stay identical.
			/// </summary>
			internal void ApplyCommandText02(global::Windows.UI.Xaml.Input.XamlUICommand command)
			{
				command.Label = ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.aLT(), null, null, null);
				command.Description = ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.aLT(), null, null, null);
			}

			/// <summary>
			/// Builds a new command each time and reuses CommandHandler03 once it is set.
			/// </summary>
			internal object CreateLabelCommand03(object resourceOwner)
			{
				return global::Hashing.ControlActionExtensions.ConfigureXamlUICommand(new global::Windows.UI.Xaml.Input.XamlUICommand(), CommandHandler03 ?? (CommandHandler03 = new global::Hashing.ControlActionExtensions.XamlUICommandAction(Instance.ApplyCommandText03)));
			}

			/// <summary>
			/// Label and Description share the aLI key.
			/// </summary>
			internal void ApplyCommandText03(global::Windows.UI.Xaml.Input.XamlUICommand command)
			{
				command.Label = ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.aLI(), null, null, null);
				command.Description = ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.aLI(), null, null, null);
			}

			/// <summary>
			/// Pairs with CommandHandler04 and ApplyCommandText04 in the same lazy pattern.
			/// </summary>
			internal object CreateLabelCommand04(object resourceOwner)
			{
				return global::Hashing.ControlActionExtensions.ConfigureXamlUICommand(new global::Windows.UI.Xaml.Input.XamlUICommand(), CommandHandler04 ?? (CommandHandler04 = new global::Hashing.ControlActionExtensions.XamlUICommandAction(Instance.ApplyCommandText04)));
			}

			/// <summary>
			/// Both command texts read the aLF key.
			/// </summary>
			internal void ApplyCommandText04(global::Windows.UI.Xaml.Input.XamlUICommand command)
			{
				command.Label = ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.aLF(), null, null, null);
				command.Description = ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.aLF(), null, null, null);
			}

			/// <summary>
			/// Fills CommandHandler05 on its first call and reuses it after that.
			/// </summary>
			internal object CreateLabelCommand05(object resourceOwner)
			{
				return global::Hashing.ControlActionExtensions.ConfigureXamlUICommand(new global::Windows.UI.Xaml.Input.XamlUICommand(), CommandHandler05 ?? (CommandHandler05 = new global::Hashing.ControlActionExtensions.XamlUICommandAction(Instance.ApplyCommandText05)));
			}

			/// <summary>
			/// Both command texts read the aLG key.
			/// </summary>
			internal void ApplyCommandText05(global::Windows.UI.Xaml.Input.XamlUICommand command)
			{
				command.Label = ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.aLG(), null, null, null);
				command.Description = ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.aLG(), null, null, null);
			}

			/// <summary>
			/// Caches into CommandHandler06. A different delegate cannot be supplied later, because
			/// the field is only assigned while it is null.
			/// </summary>
			internal object CreateLabelCommand06(object resourceOwner)
			{
				return global::Hashing.ControlActionExtensions.ConfigureXamlUICommand(new global::Windows.UI.Xaml.Input.XamlUICommand(), CommandHandler06 ?? (CommandHandler06 = new global::Hashing.ControlActionExtensions.XamlUICommandAction(Instance.ApplyCommandText06)));
			}

			/// <summary>
			/// Both texts use aLx, a key distinct from aLX in ApplyCommandText01 because C# names
			/// are case-sensitive.
			/// </summary>
			internal void ApplyCommandText06(global::Windows.UI.Xaml.Input.XamlUICommand command)
			{
				command.Label = ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.aLx(), null, null, null);
				command.Description = ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.aLx(), null, null, null);
			}

			/// <summary>
			/// Follows the same create-and-configure sequence with CommandHandler07.
			/// </summary>
			internal object CreateLabelCommand07(object resourceOwner)
			{
				return global::Hashing.ControlActionExtensions.ConfigureXamlUICommand(new global::Windows.UI.Xaml.Input.XamlUICommand(), CommandHandler07 ?? (CommandHandler07 = new global::Hashing.ControlActionExtensions.XamlUICommandAction(Instance.ApplyCommandText07)));
			}

			/// <summary>
			/// Label and Description share the aLY key.
			/// </summary>
			internal void ApplyCommandText07(global::Windows.UI.Xaml.Input.XamlUICommand command)
			{
				command.Label = ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.aLY(), null, null, null);
				command.Description = ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.aLY(), null, null, null);
			}

			/// <summary>
			/// Caches into CommandHandler08.
			/// </summary>
			internal object CreateLabelCommand08(object resourceOwner)
			{
				return global::Hashing.ControlActionExtensions.ConfigureXamlUICommand(new global::Windows.UI.Xaml.Input.XamlUICommand(), CommandHandler08 ?? (CommandHandler08 = new global::Hashing.ControlActionExtensions.XamlUICommandAction(Instance.ApplyCommandText08)));
			}

			/// <summary>
			/// Both texts read the aLU key.
			/// </summary>
			internal void ApplyCommandText08(global::Windows.UI.Xaml.Input.XamlUICommand command)
			{
				command.Label = ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.aLU(), null, null, null);
				command.Description = ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.aLU(), null, null, null);
			}

			/// <summary>
			/// This is the last of the label-command builders and uses CommandHandler09.
			/// </summary>
			internal object CreateLabelCommand09(object resourceOwner)
			{
				return global::Hashing.ControlActionExtensions.ConfigureXamlUICommand(new global::Windows.UI.Xaml.Input.XamlUICommand(), CommandHandler09 ?? (CommandHandler09 = new global::Hashing.ControlActionExtensions.XamlUICommandAction(Instance.ApplyCommandText09)));
			}

			/// <summary>
			/// Both texts read the aLJ key.
			/// </summary>
			internal void ApplyCommandText09(global::Windows.UI.Xaml.Input.XamlUICommand command)
			{
				command.Label = ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.aLJ(), null, null, null);
				command.Description = ResourceResolver.RetrieveCustomResource<string>(global::BindingNames.ResourceKeys.aLJ(), null, null, null);
			}

			/// <summary>
			/// Maps an owner to a value from the page. Example: a BindingPage owner yields page.A
			/// with key aLK; a null owner or any other type yields null without throwing.
			/// </summary>
			internal object ResolveOwnerCommand01(object owner)
			{
				// The `as` cast returns null instead of throwing when owner is null or of another
				// type, and the following check turns that case into a null result.
				var page = owner as global::Pages.BindingPage;
				if (page == null)
				{
					return null;
				}
				// The page's A method is called with the resource key, and its result is returned
				// unchanged as an object.
				return page.A(global::BindingNames.ResourceKeys.aLK());
			}

			/// <summary>
			/// Same guard as ResolveOwnerCommand01, but it passes key aLL.
			/// </summary>
			internal object ResolveOwnerCommand02(object owner)
			{
				var page = owner as global::Pages.BindingPage;
				if (page == null)
				{
					return null;
				}
				return page.A(global::BindingNames.ResourceKeys.aLL());
			}

			/// <summary>
			/// Same guard and lookup, with key aLe.
			/// </summary>
			internal object ResolveOwnerCommand03(object owner)
			{
				var page = owner as global::Pages.BindingPage;
				if (page == null)
				{
					return null;
				}
				return page.A(global::BindingNames.ResourceKeys.aLe());
			}

			/// <summary>
			/// Unlike the key-based resolvers, this one returns the page's ToggleMenuItemSlot06
			/// result directly after the type check.
			/// </summary>
			internal object ResolveOwnerCommand04(object owner)
			{
				var page = owner as global::Pages.BindingPage;
				if (page == null)
				{
					return null;
				}
				// No resource key is involved here, so the value depends only on what the page's
				// slot method returns.
				return page.ToggleMenuItemSlot06();
			}

			/// <summary>
			/// Key-based again, using aLf after the same null-on-mismatch guard.
			/// </summary>
			internal object ResolveOwnerCommand05(object owner)
			{
				var page = owner as global::Pages.BindingPage;
				if (page == null)
				{
					return null;
				}
				return page.A(global::BindingNames.ResourceKeys.aLf());
			}

			/// <summary>
			/// Like ResolveOwnerCommand04, this returns a page slot value, here
			/// ToggleMenuItemSlot07, instead of a keyed lookup.
			/// </summary>
			internal object ResolveOwnerCommand06(object owner)
			{
				var page = owner as global::Pages.BindingPage;
				if (page == null)
				{
					return null;
				}
				return page.ToggleMenuItemSlot07();
			}

			/// <summary>
			/// Uses key aLg and returns null for any owner that is not a BindingPage.
			/// </summary>
			internal object ResolveOwnerCommand07(object owner)
			{
				var page = owner as global::Pages.BindingPage;
				if (page == null)
				{
					return null;
				}
				return page.A(global::BindingNames.ResourceKeys.aLg());
			}

			/// <summary>
			/// Uses key aLl, which differs from aLL in ResolveOwnerCommand02 by letter case.
			/// </summary>
			internal object ResolveOwnerCommand08(object owner)
			{
				var page = owner as global::Pages.BindingPage;
				if (page == null)
				{
					return null;
				}
				return page.A(global::BindingNames.ResourceKeys.aLl());
			}

			/// <summary>
			/// Uses key aLM after the same type guard.
			/// </summary>
			internal object ResolveOwnerCommand09(object owner)
			{
				var page = owner as global::Pages.BindingPage;
				if (page == null)
				{
					return null;
				}
				return page.A(global::BindingNames.ResourceKeys.aLM());
			}

			/// <summary>
			/// Uses key aLm, which differs from aLM in ResolveOwnerCommand09 by letter case.
			/// </summary>
			internal object ResolveOwnerCommand10(object owner)
			{
				var page = owner as global::Pages.BindingPage;
				if (page == null)
				{
					return null;
				}
				return page.A(global::BindingNames.ResourceKeys.aLm());
			}

			/// <summary>
			/// Uses key aLh and returns null for a mismatched owner.
			/// </summary>
			internal object ResolveOwnerCommand11(object owner)
			{
				var page = owner as global::Pages.BindingPage;
				if (page == null)
				{
					return null;
				}
				return page.A(global::BindingNames.ResourceKeys.aLh());
			}

			/// <summary>
			/// Last resolver, using key aLi after the same type guard.
			/// </summary>
			internal object ResolveOwnerCommand12(object owner)
			{
				var page = owner as global::Pages.BindingPage;
				if (page == null)
				{
					return null;
				}
				// Returns whatever A yields for key aLi; a null from A passes through to the
				// caller just like the null from the failed cast.
				return page.A(global::BindingNames.ResourceKeys.aLi());
			}
		}
	}
}

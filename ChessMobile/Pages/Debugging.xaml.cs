/*
 * Creates and wires the views of a page on Android. A nested binder takes each control and
 * registers it by name. It then passes the control to its parent, attaches bindings or a style,
 * and marks it complete. Small factories build template views: CreateView builds a row or stack of
 * bound text blocks, then AttachTemplateScope gives the root its own name scope and a reference to
 * the factory. A separate updater keeps the page and re-applies compiled bindings to a fixed list
 * of its elements. Every element built here is created with IsParsing set and is finished with
 * CreationComplete only after its properties and bindings are in place.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 169 // field is never used
#pragma warning disable 162
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Interop;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Uno.Extensions;
using Windows.UI;
using Windows.UI.Text;
using Uno.UI.Xaml;
using Uno.UI.Xaml.Core;
using Uno.UI.DataBinding;
using Uno.UI;
using Uno.Disposables;
using Uno.Extensions;

#pragma warning disable 105 // duplicate using directives

namespace Pages
{
	internal sealed partial class BindingPage : global::Windows.UI.Xaml.Controls.Page
	{
		private partial class StartPanelViewFactory
		{
            private sealed partial class ControlBinder
            {
                /// <summary>
                /// Registers the check box under its resource name so later lookups in NameScope
                /// can find it, then gives it to Parent before binding. IsChecked is bound one way,
                /// so toggling the box does not write back to the source. CreationComplete comes
                /// last so the control is finished only after its binding exists.
                /// </summary>
                internal void BindCheckBox(global::Windows.UI.Xaml.Controls.CheckBox checkBox)
                {
                    NameScope.RegisterName(global::BindingNames.ResourceKeys.CheckBoxName(), checkBox);
                    Parent.SetCheckBox(checkBox);
                    checkBox.SetBinding(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, new global::Windows.UI.Xaml.Data.Binding { Path = global::BindingNames.ResourceKeys.CheckedPath(), Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay });
                    checkBox.CreationComplete();
                }
                /// <summary>
                /// Same order as BindCheckBox. Here the source value drives SelectedValue one way,
                /// and a user selection does not update the source.
                /// </summary>
                internal void BindComboBoxSelection(global::Windows.UI.Xaml.Controls.ComboBox comboBox)
                {
                    NameScope.RegisterName(global::BindingNames.ResourceKeys.SelectionComboBoxName(), comboBox);
                    Parent.SetSelectionComboBox(comboBox);
                    comboBox.SetBinding(global::Windows.UI.Xaml.Controls.Primitives.Selector.SelectedValueProperty, new global::Windows.UI.Xaml.Data.Binding { Path = global::BindingNames.ResourceKeys.SelectedValuePath(), Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay });
                    comboBox.CreationComplete();
                }
                /// <summary>
                /// Binds ComboBox.Text one way to its own path and stores the box through
                /// SetTextComboBox. BindComboBoxTextSecondary does the same with a separate name
                /// and path, so the two boxes never share a registration.
                /// </summary>
                internal void BindComboBoxText(global::Windows.UI.Xaml.Controls.ComboBox comboBox)
                {
                    NameScope.RegisterName(global::BindingNames.ResourceKeys.TextComboBoxName(), comboBox);
                    Parent.SetTextComboBox(comboBox);
                    comboBox.SetBinding(global::Windows.UI.Xaml.Controls.ComboBox.TextProperty, new global::Windows.UI.Xaml.Data.Binding { Path = global::BindingNames.ResourceKeys.ComboBoxTextPath(), Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay });
                    comboBox.CreationComplete();
                }
                internal void BindComboBoxTextSecondary(global::Windows.UI.Xaml.Controls.ComboBox comboBox)
                {
                    NameScope.RegisterName(global::BindingNames.ResourceKeys.SecondaryComboBoxName(), comboBox);
                    Parent.SetSecondaryTextComboBox(comboBox);
                    comboBox.SetBinding(global::Windows.UI.Xaml.Controls.ComboBox.TextProperty, new global::Windows.UI.Xaml.Data.Binding { Path = global::BindingNames.ResourceKeys.SecondaryComboBoxTextPath(), Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay });
                    comboBox.CreationComplete();
                }
                /// <summary>
                /// PrepareButton runs before the style is resolved and SetButton runs after it, so
                /// Parent first sees the button unstyled and then receives it styled. The style is
                /// looked up by resource key in the global static resource parse context instead of
                /// being bound.
                /// </summary>
                internal void BindButton(global::Windows.UI.Xaml.Controls.Button button)
                {
                    NameScope.RegisterName(global::BindingNames.ResourceKeys.ButtonName(), button);
                    Parent.PrepareButton(button);
                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(button, global::Windows.UI.Xaml.Controls.Button.StyleProperty, global::BindingNames.ResourceKeys.ButtonStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                    Parent.SetButton(button);
                    button.CreationComplete();
                }
                internal void BindStackPanel(global::Windows.UI.Xaml.Controls.StackPanel stackPanel)
                {
                    // Only registers and stores the panel, with no bindings or values set.
                    NameScope.RegisterName(global::BindingNames.ResourceKeys.StackPanelName(), stackPanel);
                    Parent.SetStackPanel(stackPanel);
                    stackPanel.CreationComplete();
                }
                /// <summary>
                /// Weight 1 is given through the attached-properties type. Vertical scrolling is
                /// turned off and horizontal scrolling is left to appear only when needed, so the
                /// list's content is meant to scroll sideways only.
                /// </summary>
                internal void BindListBox(global::Windows.UI.Xaml.Controls.ListBox listBox)
                {
                    NameScope.RegisterName(global::BindingNames.ResourceKeys.ListBoxName(), listBox);
                    Parent.SetListBox(listBox);
                    global::App.Flyouts.AttachedProperties.SetWeight(listBox, 1d);
                    listBox.SetValue(global::Windows.UI.Xaml.Controls.ScrollViewer.VerticalScrollBarVisibilityProperty, global::Windows.UI.Xaml.Controls.ScrollBarVisibility.Disabled);
                    listBox.SetValue(global::Windows.UI.Xaml.Controls.ScrollViewer.HorizontalScrollBarVisibilityProperty, global::Windows.UI.Xaml.Controls.ScrollBarVisibility.Auto);
                    listBox.CreationComplete();
                }
                /// <summary>
                /// Both bindings leave Mode unset, so they use the Binding default of one way.
                /// ItemsSource and Height follow the data context but never push values back.
                /// </summary>
                internal void BindPanel(global::App.Flyouts.AttachedProperties panel)
                {
                    NameScope.RegisterName(global::BindingNames.ResourceKeys.PanelName(), panel);
                    Parent.SetPanel(panel);
                    panel.SetBinding(global::App.Flyouts.AttachedProperties.ItemsSourceProperty, new global::Windows.UI.Xaml.Data.Binding { Path = global::BindingNames.ResourceKeys.ItemsSourcePath() });
                    panel.SetBinding(global::Windows.UI.Xaml.FrameworkElement.HeightProperty, new global::Windows.UI.Xaml.Data.Binding { Path = global::BindingNames.ResourceKeys.HeightPath() });
                    panel.CreationComplete();
                }
                /// <summary>
                /// The element and state arguments are ignored; resource bindings are refreshed on
                /// whatever Parent.GetOwner returns. The cast throws InvalidCastException if that
                /// owner is not a DependencyObject.
                /// </summary>
                internal void RefreshResourceBindings(global::Windows.UI.Xaml.FrameworkElement element, object state)
                {
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings((global::Windows.UI.Xaml.DependencyObject)Parent.GetOwner());
                }
            }
        }
		/// <summary>
		/// Builds one four-column row per call. Passing the factory itself as owner means the
		/// created view carries a reference to this factory.
		/// </summary>
		private class NativeViewFactory2
		{
			public global::Android.Views.View CreateView(object state)
			{
				return CreateColumnsRow(this);
			}
        }
		/// <summary>
		/// Produces the same row as NativeViewFactory2 through the shared CreateColumnsRow.
		/// </summary>
		private class NativeViewFactory3
		{
			public global::Android.Views.View CreateView(object state)
			{
				return CreateColumnsRow(this);
			}
        }
		/// <summary>
		/// Builds a vertical stack holding a single text block whose Text and Foreground both
		/// follow the data context.
		/// </summary>
		private class NativeViewFactory4
		{
			public global::Android.Views.View CreateView(object state)
			{
				var panel = new global::Windows.UI.Xaml.Controls.StackPanel { IsParsing = true };
				// The text block is bound and completed inside the configure callback, before it
				// is added to the panel, so the panel only ever holds a finished child.
				panel.Children.Add(global::Hashing.ControlActionExtensions.ConfigureTextBlock(new global::Windows.UI.Xaml.Controls.TextBlock { IsParsing = true }, text =>
				{
					text.SetBinding(global::Windows.UI.Xaml.Controls.TextBlock.TextProperty, new global::Windows.UI.Xaml.Data.Binding { Path = global::BindingNames.ResourceKeys.MessageTextPath() });
					text.SetBinding(global::Windows.UI.Xaml.Controls.TextBlock.ForegroundProperty, new global::Windows.UI.Xaml.Data.Binding { Path = global::BindingNames.ResourceKeys.MessageForegroundPath() });
					text.CreationComplete();
				}));
				// The panel is completed after its child, so the inner element finishes before the
				// outer one.
				global::Android.Views.View view = global::Hashing.ControlActionExtensions.ConfigureStackPanel(panel, root => root.CreationComplete());
				return AttachTemplateScope(view, this);
			}
        }

		/// <summary>
		/// Lays out four text blocks side by side. The first three have a fixed Width of 80, so
		/// together they take 240 units, and the fourth gets weight 1 instead of a width.
		/// </summary>
		private static global::Android.Views.View CreateColumnsRow(object owner)
		{
			var row = new global::App.Flyouts.AttachedProperties { IsParsing = true };
			// Orientation must be set before the children are added, so the row lays them out
			// horizontally.
			row.SetOrientation(global::Windows.UI.Xaml.Controls.Orientation.Horizontal);
			row.Children.Add(CreateColumnText(global::BindingNames.ResourceKeys.FirstColumnPath()));
			row.Children.Add(CreateColumnText(global::BindingNames.ResourceKeys.SecondColumnPath()));
			row.Children.Add(CreateColumnText(global::BindingNames.ResourceKeys.ThirdColumnPath()));
			row.Children.Add(global::Hashing.ControlActionExtensions.ConfigureTextBlock(new global::Windows.UI.Xaml.Controls.TextBlock { IsParsing = true }, text =>
			{
				// The fourth column gets a weight in place of the fixed width that
				// CreateColumnText gives the others; it still binds through BindColumnText like
				// them.
				global::App.Flyouts.AttachedProperties.SetWeight(text, 1d);
				BindColumnText(text, global::BindingNames.ResourceKeys.FourthColumnPath());
			}));
			// The row is completed only after all four children were configured and added.
			global::Android.Views.View view = global::Hashing.ControlActionExtensions.ConfigureElementHost(row, root => root.CreationComplete());
			return AttachTemplateScope(view, owner);
		}

		/// <summary>
		/// Every fixed column shares the width of 80; changing it here changes all three of the
		/// first columns at once.
		/// </summary>
		private static global::Windows.UI.Xaml.Controls.TextBlock CreateColumnText(string path)
		{
			return global::Hashing.ControlActionExtensions.ConfigureTextBlock(new global::Windows.UI.Xaml.Controls.TextBlock { IsParsing = true, Width = 80d }, text => BindColumnText(text, path));
		}

		/// <summary>
		/// Shared by all four columns. The binding is one way, and the block is completed right
		/// after binding, so callers must set any other property before calling this.
		/// </summary>
		private static void BindColumnText(global::Windows.UI.Xaml.Controls.TextBlock text, string path)
		{
			text.SetBinding(global::Windows.UI.Xaml.Controls.TextBlock.TextProperty, new global::Windows.UI.Xaml.Data.Binding { Path = path, Mode = global::Windows.UI.Xaml.Data.BindingMode.OneWay });
			text.CreationComplete();
		}

		/// <summary>
		/// A new NameScope is allocated on every call but attached only when the view has none yet.
		/// A view that already owns a scope keeps it, and the new one is dropped. A view that is
		/// not a DependencyObject is returned untouched, without a scope or owner reference.
		/// </summary>
		private static global::Android.Views.View AttachTemplateScope(global::Android.Views.View view, object owner)
		{
			var nameScope = new global::Windows.UI.Xaml.NameScope();
			if (view is global::Windows.UI.Xaml.DependencyObject target)
			{
				if (global::Windows.UI.Xaml.NameScope.GetNameScope(target) == null)
				{
					global::Windows.UI.Xaml.NameScope.SetNameScope(target, nameScope);
					// Setting Owner ties the fresh scope back to the view it was attached to, so
					// both sides point at each other.
					nameScope.Owner = target;
				}
				// Runs whether or not a new scope was attached, so the owner reference is added to
				// every DependencyObject view passed in.
				global::Uno.UI.FrameworkElementHelper.AddObjectReference(target, owner);
			}
			return view;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		private partial class BindingUpdater : global::Pages.BindingPage.IBindingUpdater
        {
            /// <summary>
            /// Holds the page whose elements Detach works on. It is set by the constructor or by
            /// SetPage, and GetPage returns it unchanged.
            /// </summary>
            global::Pages.BindingPage page;
            private global::Pages.BindingPage GetPage()
            {
                return page;
            }
            private void SetPage(global::Pages.BindingPage value)
            {
                page = value;
            }
            /// <summary>
            /// Has an empty body, so calling it through IBindingUpdater has no effect.
            /// </summary>
            void global::Pages.BindingPage.IBindingUpdater.Attach()
            {
            }
            /// <summary>
            /// Re-applies x:Bind on each listed page element in a fixed order, reading every
            /// element through its page getter. It dereferences page without a check, so it throws
            /// NullReferenceException if the updater was built with or later given a null page. An
            /// element that is added to the page is covered here only once its getter is added to
            /// this list.
            /// </summary>
            void global::Pages.BindingPage.IBindingUpdater.Detach()
            {
                var owner = page;
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetLogo());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetCopyIcon());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetPasteIcon());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetWrapToggle());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetCutIcon());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetLineNumberToggle());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetSaveIcon());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetOpenIcon());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetPrintIcon());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetExportIcon());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetShareIcon());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetHelpIcon());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetAboutIcon());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetAutoSaveToggle());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetSettingsIcon());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetExitIcon());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot03());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot05());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot07());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot09());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot11());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot13());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot15());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot17());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot19());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot46());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot48());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetToggleButtonSlot49());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot50());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetToggleButtonSlot51());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot52());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot54());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot56());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot58());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot60());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot62());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot64());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetImageSlot66());
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(owner.GetToggleButtonSlot67());
            }
            /// <summary>
            /// Stores the page passed in. Nothing is bound here; the updater only keeps the
            /// reference that Detach uses later.
            /// </summary>
            public BindingUpdater(global::Pages.BindingPage owner)
            {
                this.page = owner;
            }
        }
	}
}

/*
 * Describes toolbar buttons, separators, symbols and automation peers to the Uno data-binding
 * layer by filling Uno.UI.DataBinding.BindableType objects with activators and property accessors.
 * Each binding class has a Create() that starts a new description and a Create(baseType) that
 * appends members to a description passed in by a derived type's binding class. A derived class
 * first hands its description down its base chain, so inherited members are added before its own.
 * An activator is added only by the class that created the description, and only if it has one.
 * Accessor delegates live in nested static cache classes so repeated calls reuse the same
 * instances.
 */
namespace ControlBindings2
{
	/// <summary>
	/// Registers three ToolbarButton properties with explicit delegates and four through their
	/// DependencyProperty fields, after passing the same description to p.A.
	/// </summary>
	internal static class ToolbarButtonBindings
	{
		/// <summary>
		/// Describes ToolbarButton itself: passing null makes the other overload create the
		/// description and register the ToolbarButton activator.
		/// </summary>
		internal static Uno.UI.DataBinding.IBindableType Create()
		{
			return Create(null);
		}
		
		/// <summary>
		/// A non-null baseType comes from the binding class of a type derived from ToolbarButton.
		/// Members are appended to that object, and no ToolbarButton activator is added, so the
		/// caller decides which type gets created.
		/// </summary>
		internal static Uno.UI.DataBinding.IBindableType Create(Uno.UI.DataBinding.BindableType baseType)
		{
			Uno.UI.DataBinding.BindableType
			bindableType = baseType ?? new Uno.UI.DataBinding.BindableType(
				396,
				typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarButton)
			);
			
			// Runs before this class adds its own members, so base-chain entries come first. The
			// same object is passed on, so everything accumulates in one BindableType.
			p.A(bindableType);
			
			// The cast to object forces a reference comparison with null. Skipping this branch for
			// derived types keeps a plain ToolbarButton activator out of their descriptions.
			if((object)baseType == null)
			{
				// The delegate is built on the first call and stored in the cache; later calls
				// reuse that instance.
				bindableType
					.AddActivator(ToolbarButtonCache.ActivatorDelegate ?? (ToolbarButtonCache.ActivatorDelegate = new Uno.UI.DataBinding.ActivatorDelegate(CreateInstance)));
			}
			
			// Activation is registered with its Action<ToolbarButton> type and explicit getter and
			// setter delegates, unlike the four members further down that are added through their
			// DependencyProperty fields.
			bindableType
				.AddProperty(
					global::BindingNames.ResourceKeys.rN(),
						typeof(global::System.Action<global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarButton>),
						ToolbarButtonCache.ActivationGetter ?? (ToolbarButtonCache.ActivationGetter = new Uno.UI.DataBinding.PropertyGetterHandler(GetActivation)),
						ToolbarButtonCache.ActivationSetter ?? (ToolbarButtonCache.ActivationSetter = new Uno.UI.DataBinding.PropertySetterHandler(SetActivation))
				);
			
			// ShiftActivation follows the same pattern with its own cached pair, because each
			// getter and setter reads or writes only one property.
			bindableType
				.AddProperty(
					global::BindingNames.ResourceKeys.rn(),
						typeof(global::System.Action<global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarButton>),
						ToolbarButtonCache.ShiftActivationGetter ?? (ToolbarButtonCache.ShiftActivationGetter = new Uno.UI.DataBinding.PropertyGetterHandler(GetShiftActivation)),
						ToolbarButtonCache.ShiftActivationSetter ?? (ToolbarButtonCache.ShiftActivationSetter = new Uno.UI.DataBinding.PropertySetterHandler(SetShiftActivation))
				);
			
			// Position is declared as int, which is why its setter has to guard against null.
			bindableType
				.AddProperty(
					global::BindingNames.ResourceKeys.rO(),
						typeof(int),
						ToolbarButtonCache.PositionGetter ?? (ToolbarButtonCache.PositionGetter = new Uno.UI.DataBinding.PropertyGetterHandler(GetPosition)),
						ToolbarButtonCache.PositionSetter ?? (ToolbarButtonCache.PositionSetter = new Uno.UI.DataBinding.PropertySetterHandler(SetPosition))
				);
			
			// ToolTip, ShortcutKey, IsToggled and ShortcutFancyName are passed as
			// DependencyProperty objects. These carry their own name and type, so they need no
			// delegates and no cache fields.
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarButton.ToolTipProperty);
			
			bindableType
				.AddProperty(
					global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarButton.ShortcutKeyProperty
				);
			
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarButton.IsToggledProperty);
			
			bindableType
				.AddProperty(
					global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarButton.ShortcutFancyNameProperty
				);
			
			return bindableType;
		}
		
		/// <summary>
		/// Used as the activator only when ToolbarButton is described directly. It relies on
		/// ToolbarButton's parameterless constructor.
		/// </summary>
		private static object CreateInstance()
		{
			return new global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarButton();
		}
		
		/// <summary>
		/// The precedence argument is ignored, and the value is read straight from the property. An
		/// instance that is not a ToolbarButton throws InvalidCastException, and a null instance
		/// throws NullReferenceException.
		/// </summary>
		private static object GetActivation(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			return ((global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarButton)instance).Activation;
		}
		
		/// <summary>
		/// Casting a null value to the Action type succeeds, so null clears Activation. A value of
		/// any other type throws InvalidCastException.
		/// </summary>
		private static void SetActivation(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			((global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarButton)instance).Activation = (global::System.Action<global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarButton>)value;
		}
		
		/// <summary>
		/// Like GetActivation, this ignores precedence and returns the delegate as stored, which
		/// may be null.
		/// </summary>
		private static object GetShiftActivation(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			return ((global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarButton)instance).ShiftActivation;
		}
		
		private static void SetShiftActivation(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			((global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarButton)instance).ShiftActivation = (global::System.Action<global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarButton>)value;
		}
		
		/// <summary>
		/// The int is boxed on return; for example, Position 2 comes back as a boxed 2.
		/// </summary>
		private static object GetPosition(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			return ((global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarButton)instance).Position;
		}
		
		/// <summary>
		/// A null value leaves Position unchanged, because unboxing null into int would throw. A
		/// boxed 3 sets Position to 3. A boxed long or double fails the int unbox cast with
		/// InvalidCastException.
		/// </summary>
		private static void SetPosition(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			if(value != null)
			{
				((global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarButton)instance).Position = (int)value;
			}
		}
		
		/// <summary>
		/// Fields start null and are filled lazily by the ?? assignments in Create. After that,
		/// each description built in the process shares the same delegate objects.
		/// </summary>
		private static class ToolbarButtonCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate ActivatorDelegate;
			public static Uno.UI.DataBinding.PropertyGetterHandler ActivationGetter;
			public static Uno.UI.DataBinding.PropertySetterHandler ActivationSetter;
			public static Uno.UI.DataBinding.PropertyGetterHandler ShiftActivationGetter;
			public static Uno.UI.DataBinding.PropertySetterHandler ShiftActivationSetter;
			public static Uno.UI.DataBinding.PropertyGetterHandler PositionGetter;
			public static Uno.UI.DataBinding.PropertySetterHandler PositionSetter;
		}
	}
}

namespace ControlBindings2
{
	/// <summary>
	/// Describes AppBarSeparator as the ControlBinding members plus three dependency properties.
	/// ToolbarSeparatorBindings uses it as its base step.
	/// </summary>
	internal static class AppBarSeparatorBindings
	{
		internal static Uno.UI.DataBinding.IBindableType Create()
		{
			return Create(null);
		}
		
		internal static Uno.UI.DataBinding.IBindableType Create(Uno.UI.DataBinding.BindableType baseType)
		{
			Uno.UI.DataBinding.BindableType
			bindableType = baseType ?? new Uno.UI.DataBinding.BindableType(
				373,
				typeof(global::Windows.UI.Xaml.Controls.AppBarSeparator)
			);
			
			// Adds the inherited members to this same description before AppBarSeparator's own
			// members.
			ControlBinding.BuildBindableType(bindableType);
			
			// When ToolbarSeparatorBindings passes its description here, this branch is skipped,
			// so no AppBarSeparator activator ends up in a ToolbarSeparator description.
			if((object)baseType == null)
			{
				bindableType
					.AddActivator(AppBarSeparatorCache.ActivatorDelegate ?? (AppBarSeparatorCache.ActivatorDelegate = new Uno.UI.DataBinding.ActivatorDelegate(CreateInstance)));
			}
			
			// IsCompact, DynamicOverflowOrder and IsInOverflow are dependency properties, added
			// without delegates.
			bindableType
				.AddProperty(
					global::Windows.UI.Xaml.Controls.AppBarSeparator.IsCompactProperty
				);
			
			bindableType
				.AddProperty(
					global::Windows.UI.Xaml.Controls.AppBarSeparator.DynamicOverflowOrderProperty
				);
			
			bindableType
				.AddProperty(
					global::Windows.UI.Xaml.Controls.AppBarSeparator.IsInOverflowProperty
				);
			
			return bindableType;
		}
		
		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.AppBarSeparator();
		}
		
		/// <summary>
		/// Only the activator is cached, since the dependency properties need no accessor
		/// delegates.
		/// </summary>
		private static class AppBarSeparatorCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate ActivatorDelegate;
		}
	}
}

namespace ControlBindings2
{
	/// <summary>
	/// Describes ToolbarSeparator as everything AppBarSeparator and ControlBinding contribute, plus
	/// an int Position with its own accessors.
	/// </summary>
	internal static class ToolbarSeparatorBindings
	{
		internal static Uno.UI.DataBinding.IBindableType Create()
		{
			return Create(null);
		}
		
		internal static Uno.UI.DataBinding.IBindableType Create(Uno.UI.DataBinding.BindableType baseType)
		{
			Uno.UI.DataBinding.BindableType
			bindableType = baseType ?? new Uno.UI.DataBinding.BindableType(
				374,
				typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarSeparator)
			);
			
			// Builds the whole AppBarSeparator and ControlBinding chain into this description
			// first. AppBarSeparator's activator is skipped because bindableType is non-null here.
			AppBarSeparatorBindings.Create(bindableType);
			
			if((object)baseType == null)
			{
				bindableType
					.AddActivator(ToolbarSeparatorCache.ActivatorDelegate ?? (ToolbarSeparatorCache.ActivatorDelegate = new Uno.UI.DataBinding.ActivatorDelegate(CreateInstance)));
			}
			
			// Uses the same key member as ToolbarButton's Position but separate delegates, because
			// these getters and setters cast the instance to ToolbarSeparator.
			bindableType
				.AddProperty(
					global::BindingNames.ResourceKeys.rO(),
						typeof(int),
						ToolbarSeparatorCache.PositionGetter ?? (ToolbarSeparatorCache.PositionGetter = new Uno.UI.DataBinding.PropertyGetterHandler(GetPosition)),
						ToolbarSeparatorCache.PositionSetter ?? (ToolbarSeparatorCache.PositionSetter = new Uno.UI.DataBinding.PropertySetterHandler(SetPosition))
				);
			
			return bindableType;
		}
		
		private static object CreateInstance()
		{
			return new global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarSeparator();
		}
		
		/// <summary>
		/// A ToolbarButton instance is not accepted here; the cast requires a ToolbarSeparator.
		/// </summary>
		private static object GetPosition(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			return ((global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarSeparator)instance).Position;
		}
		
		/// <summary>
		/// Same rule as the ToolbarButton setter: null leaves Position as it is, and a boxed int
		/// such as 5 sets it to 5.
		/// </summary>
		private static void SetPosition(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			if(value != null)
			{
				((global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ToolbarSeparator)instance).Position = (int)value;
			}
		}
		
		/// <summary>
		/// Lazily filled by Create and then shared by every later ToolbarSeparator description.
		/// </summary>
		private static class ToolbarSeparatorCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate ActivatorDelegate;
			public static Uno.UI.DataBinding.PropertyGetterHandler PositionGetter;
			public static Uno.UI.DataBinding.PropertySetterHandler PositionSetter;
		}
	}
}

namespace ControlBindings2
{
	/// <summary>
	/// Symbol gets only the members ControlBinding.BuildBindableType adds. This class registers no
	/// activator and no properties of its own.
	/// </summary>
	internal static class SymbolBindings
	{
		internal static Uno.UI.DataBinding.IBindableType Create()
		{
			return Create(null);
		}
		
		internal static Uno.UI.DataBinding.IBindableType Create(Uno.UI.DataBinding.BindableType baseType)
		{
			Uno.UI.DataBinding.BindableType
			bindableType = baseType ?? new Uno.UI.DataBinding.BindableType(
				370,
				typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarSymbols.Symbol)
			);
			
			// Even when baseType is null, no activator follows, so a description made by Create()
			// has no Symbol activator.
			ControlBinding.BuildBindableType(bindableType);
			return bindableType;
		}
	}
}

namespace ControlBindings2
{
	/// <summary>
	/// Reuses Symbol's member list and adds only an activator. It passes the same first constructor
	/// argument, 370, as SymbolBindings.
	/// </summary>
	internal static class NumberedListBindings
	{
		internal static Uno.UI.DataBinding.IBindableType Create()
		{
			return Create(null);
		}
		
		internal static Uno.UI.DataBinding.IBindableType Create(Uno.UI.DataBinding.BindableType baseType)
		{
			Uno.UI.DataBinding.BindableType
			bindableType = baseType ?? new Uno.UI.DataBinding.BindableType(
				370,
				typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarSymbols.NumberedList)
			);
			
			// Passing the non-null description makes SymbolBindings append to it instead of
			// creating a second BindableType.
			SymbolBindings.Create(bindableType);
			
			// NumberedList is the only class in this Symbol chain that registers an activator.
			if((object)baseType == null)
			{
				bindableType
					.AddActivator(NumberedListCache.ActivatorDelegate ?? (NumberedListCache.ActivatorDelegate = new Uno.UI.DataBinding.ActivatorDelegate(CreateInstance)));
			}
			
			return bindableType;
		}
		
		private static object CreateInstance()
		{
			return new global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarSymbols.NumberedList();
		}
		
		private static class NumberedListCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate ActivatorDelegate;
		}
	}
}

namespace ControlBindings2
{
	/// <summary>
	/// Describes FrameworkElementAutomationPeer as the entries added by T.A plus a read-only Owner.
	/// Each DataGrid automation peer binding below uses it as its base step.
	/// </summary>
	internal static class FrameworkElementAutomationPeerBindings
	{
		internal static Uno.UI.DataBinding.IBindableType Create()
		{
			return Create(null);
		}
		
		internal static Uno.UI.DataBinding.IBindableType Create(Uno.UI.DataBinding.BindableType baseType)
		{
			Uno.UI.DataBinding.BindableType
			bindableType = baseType ?? new Uno.UI.DataBinding.BindableType(
				6,
				typeof(global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer)
			);
			
			// Called first so T.A's entries precede Owner in the same description.
			T.A(bindableType);
			
			// Skipped when a DataGrid peer binding passes its description in. Those classes add no
			// activator of their own, so their descriptions have none.
			if((object)baseType == null)
			{
				bindableType
					.AddActivator(FrameworkElementAutomationPeerCache.ActivatorDelegate ?? (FrameworkElementAutomationPeerCache.ActivatorDelegate = new Uno.UI.DataBinding.ActivatorDelegate(CreateInstance)));
			}
			
			// The null setter makes Owner readable only; this description offers no way to write
			// it.
			bindableType
				.AddProperty(
					global::BindingNames.ResourceKeys.rP(),
						typeof(global::Windows.UI.Xaml.UIElement),
						FrameworkElementAutomationPeerCache.OwnerGetter ?? (FrameworkElementAutomationPeerCache.OwnerGetter = new Uno.UI.DataBinding.PropertyGetterHandler(GetOwner)),
						(Uno.UI.DataBinding.PropertySetterHandler)null
				);
			
			return bindableType;
		}
		
		/// <summary>
		/// Reached only when FrameworkElementAutomationPeer is described directly; it uses the
		/// parameterless constructor.
		/// </summary>
		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer();
		}
		
		/// <summary>
		/// Ignores precedence and returns the Owner element, typed to bindings as UIElement.
		/// </summary>
		private static object GetOwner(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			return ((global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer)instance).Owner;
		}
		
		/// <summary>
		/// Only two delegates are cached, because Owner has no setter.
		/// </summary>
		private static class FrameworkElementAutomationPeerCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate ActivatorDelegate;
			public static Uno.UI.DataBinding.PropertyGetterHandler OwnerGetter;
		}
	}
}

namespace ControlBindings2
{
	/// <summary>
	/// Adds nothing beyond the inherited FrameworkElementAutomationPeer members, so the result has
	/// Owner and T.A's entries but no activator.
	/// </summary>
	internal static class DataGridAutomationPeerBindings
	{
		internal static Uno.UI.DataBinding.IBindableType Create()
		{
			return Create(null);
		}
		
		internal static Uno.UI.DataBinding.IBindableType Create(Uno.UI.DataBinding.BindableType baseType)
		{
			// Each DataGrid peer description passes 6, the same first argument as
			// FrameworkElementAutomationPeer, with its own Type.
			Uno.UI.DataBinding.BindableType
			bindableType = baseType ?? new Uno.UI.DataBinding.BindableType(
				6,
				typeof(global::Microsoft.Toolkit.Uwp.UI.Automation.Peers.DataGridAutomationPeer)
			);
			
			// Appends the base members to this description; the base activator is skipped because
			// the argument is non-null.
			FrameworkElementAutomationPeerBindings.Create(bindableType);
			return bindableType;
		}
	}
}

namespace ControlBindings2
{
	/// <summary>
	/// DataGridCellAutomationPeer uses the same shape: inherited members only, with no activator.
	/// </summary>
	internal static class DataGridCellAutomationPeerBindings
	{
		internal static Uno.UI.DataBinding.IBindableType Create()
		{
			return Create(null);
		}
		
		internal static Uno.UI.DataBinding.IBindableType Create(Uno.UI.DataBinding.BindableType baseType)
		{
			Uno.UI.DataBinding.BindableType
			bindableType = baseType ?? new Uno.UI.DataBinding.BindableType(
				6,
				typeof(global::Microsoft.Toolkit.Uwp.UI.Automation.Peers.DataGridCellAutomationPeer)
			);
			
			FrameworkElementAutomationPeerBindings.Create(bindableType);
			return bindableType;
		}
	}
}

namespace ControlBindings2
{
	/// <summary>
	/// DataGridColumnHeaderAutomationPeer gets only the inherited members.
	/// </summary>
	internal static class DataGridColumnHeaderAutomationPeerBindings
	{
		internal static Uno.UI.DataBinding.IBindableType Create()
		{
			return Create(null);
		}
		
		internal static Uno.UI.DataBinding.IBindableType Create(Uno.UI.DataBinding.BindableType baseType)
		{
			Uno.UI.DataBinding.BindableType
			bindableType = baseType ?? new Uno.UI.DataBinding.BindableType(
				6,
				typeof(global::Microsoft.Toolkit.Uwp.UI.Automation.Peers.DataGridColumnHeaderAutomationPeer)
			);
			
			FrameworkElementAutomationPeerBindings.Create(bindableType);
			return bindableType;
		}
	}
}

namespace ControlBindings2
{
	/// <summary>
	/// DataGridColumnHeadersPresenterAutomationPeer gets only the inherited members.
	/// </summary>
	internal static class DataGridColumnHeadersPresenterAutomationPeerBindings
	{
		internal static Uno.UI.DataBinding.IBindableType Create()
		{
			return Create(null);
		}
		
		internal static Uno.UI.DataBinding.IBindableType Create(Uno.UI.DataBinding.BindableType baseType)
		{
			Uno.UI.DataBinding.BindableType
			bindableType = baseType ?? new Uno.UI.DataBinding.BindableType(
				6,
				typeof(global::Microsoft.Toolkit.Uwp.UI.Automation.Peers.DataGridColumnHeadersPresenterAutomationPeer)
			);
			
			FrameworkElementAutomationPeerBindings.Create(bindableType);
			return bindableType;
		}
	}
}

namespace ControlBindings2
{
	/// <summary>
	/// DataGridDetailsPresenterAutomationPeer gets only the inherited members.
	/// </summary>
	internal static class DataGridDetailsPresenterAutomationPeerBindings
	{
		internal static Uno.UI.DataBinding.IBindableType Create()
		{
			return Create(null);
		}
		
		internal static Uno.UI.DataBinding.IBindableType Create(Uno.UI.DataBinding.BindableType baseType)
		{
			Uno.UI.DataBinding.BindableType
			bindableType = baseType ?? new Uno.UI.DataBinding.BindableType(
				6,
				typeof(global::Microsoft.Toolkit.Uwp.UI.Automation.Peers.DataGridDetailsPresenterAutomationPeer)
			);
			
			FrameworkElementAutomationPeerBindings.Create(bindableType);
			return bindableType;
		}
	}
}

namespace ControlBindings2
{
	/// <summary>
	/// DataGridGroupItemAutomationPeer gets only the inherited members.
	/// </summary>
	internal static class DataGridGroupItemAutomationPeerBindings
	{
		internal static Uno.UI.DataBinding.IBindableType Create()
		{
			return Create(null);
		}
		
		internal static Uno.UI.DataBinding.IBindableType Create(Uno.UI.DataBinding.BindableType baseType)
		{
			Uno.UI.DataBinding.BindableType
			bindableType = baseType ?? new Uno.UI.DataBinding.BindableType(
				6,
				typeof(global::Microsoft.Toolkit.Uwp.UI.Automation.Peers.DataGridGroupItemAutomationPeer)
			);
			
			FrameworkElementAutomationPeerBindings.Create(bindableType);
			return bindableType;
		}
	}
}

namespace ControlBindings2
{
	/// <summary>
	/// DataGridItemAutomationPeer gets only the inherited members.
	/// </summary>
	internal static class DataGridItemAutomationPeerBindings
	{
		internal static Uno.UI.DataBinding.IBindableType Create()
		{
			return Create(null);
		}
		
		internal static Uno.UI.DataBinding.IBindableType Create(Uno.UI.DataBinding.BindableType baseType)
		{
			Uno.UI.DataBinding.BindableType
			bindableType = baseType ?? new Uno.UI.DataBinding.BindableType(
				6,
				typeof(global::Microsoft.Toolkit.Uwp.UI.Automation.Peers.DataGridItemAutomationPeer)
			);
			
			FrameworkElementAutomationPeerBindings.Create(bindableType);
			return bindableType;
		}
	}
}

namespace ControlBindings2
{
	/// <summary>
	/// DataGridRowAutomationPeer gets only the inherited members.
	/// </summary>
	internal static class DataGridRowAutomationPeerBindings
	{
		internal static Uno.UI.DataBinding.IBindableType Create()
		{
			return Create(null);
		}
		
		internal static Uno.UI.DataBinding.IBindableType Create(Uno.UI.DataBinding.BindableType baseType)
		{
			Uno.UI.DataBinding.BindableType
			bindableType = baseType ?? new Uno.UI.DataBinding.BindableType(
				6,
				typeof(global::Microsoft.Toolkit.Uwp.UI.Automation.Peers.DataGridRowAutomationPeer)
			);
			
			FrameworkElementAutomationPeerBindings.Create(bindableType);
			return bindableType;
		}
	}
}

namespace ControlBindings2
{
	/// <summary>
	/// DataGridRowGroupHeaderAutomationPeer gets only the inherited members.
	/// </summary>
	internal static class DataGridRowGroupHeaderAutomationPeerBindings
	{
		internal static Uno.UI.DataBinding.IBindableType Create()
		{
			return Create(null);
		}
		
		internal static Uno.UI.DataBinding.IBindableType Create(Uno.UI.DataBinding.BindableType baseType)
		{
			Uno.UI.DataBinding.BindableType
			bindableType = baseType ?? new Uno.UI.DataBinding.BindableType(
				6,
				typeof(global::Microsoft.Toolkit.Uwp.UI.Automation.Peers.DataGridRowGroupHeaderAutomationPeer)
			);
			
			FrameworkElementAutomationPeerBindings.Create(bindableType);
			return bindableType;
		}
	}
}

namespace ControlBindings2
{
	/// <summary>
	/// DataGridRowHeaderAutomationPeer gets only the inherited members.
	/// </summary>
	internal static class DataGridRowHeaderAutomationPeerBindings
	{
		internal static Uno.UI.DataBinding.IBindableType Create()
		{
			return Create(null);
		}
		
		internal static Uno.UI.DataBinding.IBindableType Create(Uno.UI.DataBinding.BindableType baseType)
		{
			Uno.UI.DataBinding.BindableType
			bindableType = baseType ?? new Uno.UI.DataBinding.BindableType(
				6,
				typeof(global::Microsoft.Toolkit.Uwp.UI.Automation.Peers.DataGridRowHeaderAutomationPeer)
			);
			
			FrameworkElementAutomationPeerBindings.Create(bindableType);
			return bindableType;
		}
	}
}

namespace ControlBindings2
{
	/// <summary>
	/// DataGridRowsPresenterAutomationPeer gets only the inherited members, the same as the other
	/// DataGrid peers above.
	/// </summary>
	internal static class DataGridRowsPresenterAutomationPeerBindings
	{
		internal static Uno.UI.DataBinding.IBindableType Create()
		{
			return Create(null);
		}
		
		internal static Uno.UI.DataBinding.IBindableType Create(Uno.UI.DataBinding.BindableType baseType)
		{
			Uno.UI.DataBinding.BindableType
			bindableType = baseType ?? new Uno.UI.DataBinding.BindableType(
				6,
				typeof(global::Microsoft.Toolkit.Uwp.UI.Automation.Peers.DataGridRowsPresenterAutomationPeer)
			);
			
			// A new description made by Create() still gets Owner from here, but no activator is
			// added.
			FrameworkElementAutomationPeerBindings.Create(bindableType);
			return bindableType;
		}
	}
}

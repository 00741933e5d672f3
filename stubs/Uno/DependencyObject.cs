// Stand-in for Uno's Windows.UI.Xaml property system: DependencyObject, DependencyProperty,
// PropertyMetadata and change callbacks, ResourceDictionary (with Uno's WeakResourceInitializer
// entries), Style/Setter and NameScope, plus Uno.UI.DataBinding's weak-reference provider.
// Values are kept per object in a dictionary; a local value wins over a style setter, which wins
// over an inherited value (DataContext) and the registered default.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Uno.UI.DataBinding;
using Windows.UI.Core;
using Windows.UI.Xaml.Data;

namespace Windows.UI.Xaml
{
    public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);

    public sealed class DependencyPropertyChangedEventArgs : EventArgs
    {
        internal DependencyPropertyChangedEventArgs(DependencyProperty property, object oldValue, object newValue)
        {
            Property = property;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public DependencyProperty Property { get; }
        public object OldValue { get; }
        public object NewValue { get; }
    }

    public class PropertyMetadata
    {
        public PropertyMetadata(object defaultValue) { DefaultValue = defaultValue; }

        public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
        {
            DefaultValue = defaultValue;
            PropertyChangedCallback = propertyChangedCallback;
        }

        public object DefaultValue { get; }
        public PropertyChangedCallback PropertyChangedCallback { get; }
    }

    public sealed class DependencyProperty
    {
        /// <summary>Returned by ReadLocalValue when there is no local value; SetValue with it clears.</summary>
        public static readonly object UnsetValue = new object();

        private readonly PropertyMetadata _metadata;

        private DependencyProperty(string name, Type propertyType, Type ownerType, PropertyMetadata metadata, bool attached)
        {
            Name = name;
            PropertyType = propertyType ?? typeof(object);
            OwnerType = ownerType;
            IsAttached = attached;
            var defaultValue = metadata?.DefaultValue;
            if (defaultValue == null && PropertyType.IsValueType && Nullable.GetUnderlyingType(PropertyType) == null)
            {
                defaultValue = Activator.CreateInstance(PropertyType);
            }
            _metadata = new PropertyMetadata(defaultValue, metadata?.PropertyChangedCallback);
        }

        public string Name { get; }
        public Type PropertyType { get; }
        public Type OwnerType { get; }
        public bool IsAttached { get; }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
            => new DependencyProperty(name, propertyType, ownerType, typeMetadata, false);

        public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata)
            => new DependencyProperty(name, propertyType, ownerType, defaultMetadata, true);

        internal object DefaultValue => _metadata.DefaultValue;

        internal PropertyChangedCallback Callback => _metadata.PropertyChangedCallback;

        /// <summary>Brings a value to the property's type where a plain conversion exists (int to double, name to enum).</summary>
        internal object Coerce(object value)
        {
            if (value == null || value == UnsetValue || PropertyType.IsInstanceOfType(value)) return value;
            var target = Nullable.GetUnderlyingType(PropertyType) ?? PropertyType;
            try
            {
                if (target.IsEnum)
                {
                    return value is string s ? Enum.Parse(target, s, true) : Enum.ToObject(target, value);
                }
                if (target == typeof(string)) return value.ToString();
                if ((target.IsPrimitive || target == typeof(decimal)) && value is IConvertible)
                {
                    return Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            catch (Exception)
            {
            }
            return value;
        }

        /// <summary>True when the value can be stored: an instance of the type, or null for a
        /// reference or nullable type.</summary>
        internal bool Accepts(object value)
            => value == null ? !PropertyType.IsValueType || Nullable.GetUnderlyingType(PropertyType) != null : PropertyType.IsInstanceOfType(value);

        public override string ToString() => OwnerType?.Name + "." + Name;
    }

    /// <summary>
    /// Base of everything with dependency properties. Also carries the stand-in's logical tree link
    /// (the parent set by panels, content and item collections), used by resource lookup, name
    /// lookup, DataContext inheritance and Loaded.
    /// </summary>
    public class DependencyObject : IWeakReferenceProvider
    {
        private Dictionary<DependencyProperty, object> _local;
        private ManagedWeakReference _weakReference;
        internal Dictionary<DependencyProperty, BindingExpression> _bindings;
        internal List<Uno.UI.ResourceBinding> _resourceBindings;
        internal DependencyObject _parent;

        public CoreDispatcher Dispatcher => CoreDispatcher.Main;

        public ManagedWeakReference WeakReference => _weakReference ?? (_weakReference = new ManagedWeakReference(this));

        public object GetValue(DependencyProperty dp)
        {
            if (dp == null) throw new ArgumentNullException(nameof(dp));
            if (_local != null && _local.TryGetValue(dp, out var value)) return value;
            return GetNonLocalValue(dp);
        }

        public void SetValue(DependencyProperty dp, object value)
        {
            if (dp == null) throw new ArgumentNullException(nameof(dp));
            value = dp.Coerce(value);
            if (value == DependencyProperty.UnsetValue)
            {
                ClearValue(dp);
                return;
            }
            if (!dp.Accepts(value))
            {
                throw new ArgumentException("A value of type " + (value?.GetType().FullName ?? "null") + " cannot be assigned to " + dp + " (" + dp.PropertyType.FullName + ").", nameof(value));
            }
            var old = GetValue(dp);
            (_local ?? (_local = new Dictionary<DependencyProperty, object>()))[dp] = value;
            if (!Equals(old, value)) RaisePropertyChanged(dp, old, value);
        }

        public void ClearValue(DependencyProperty dp)
        {
            if (dp == null) throw new ArgumentNullException(nameof(dp));
            if (_local == null || !_local.TryGetValue(dp, out var old)) return;
            _local.Remove(dp);
            var now = GetValue(dp);
            if (!Equals(old, now)) RaisePropertyChanged(dp, old, now);
        }

        internal bool HasLocalValue(DependencyProperty dp) => _local != null && _local.ContainsKey(dp);

        /// <summary>Value when no local value is set: style setter, inherited value, or default.</summary>
        internal virtual object GetNonLocalValue(DependencyProperty dp) => dp.DefaultValue;

        /// <summary>Raises the change notifications for a value that changed.</summary>
        internal void RaisePropertyChanged(DependencyProperty dp, object oldValue, object newValue)
        {
            var args = new DependencyPropertyChangedEventArgs(dp, oldValue, newValue);
            dp.Callback?.Invoke(this, args);
            OnPropertyChangedInternal(args);
            if (_bindings != null && _bindings.TryGetValue(dp, out var expression)) expression.OnTargetChanged(newValue);
        }

        /// <summary>Hook for the stand-in's controls (selection, text, DataContext flow).</summary>
        internal virtual void OnPropertyChangedInternal(DependencyPropertyChangedEventArgs args) { }

        // ---- logical tree ----

        internal DependencyObject LogicalParent => _parent;

        /// <summary>Children for tree walks. Deferred children (menu items, flyout and tooltip content)
        /// are part of the tree for lookups but are loaded only when shown.</summary>
        internal virtual void CollectChildren(List<DependencyObject> children, bool includeDeferred) { }

        internal List<DependencyObject> GetChildren(bool includeDeferred)
        {
            var list = new List<DependencyObject>();
            CollectChildren(list, includeDeferred);
            return list;
        }

        /// <summary>Unlinks the old child if this parent holds it, and links the new one (if any).</summary>
        internal static void ReplaceChild(DependencyObject parent, object oldChild, DependencyObject newChild)
        {
            if (oldChild is DependencyObject old && ReferenceEquals(old.LogicalParent, parent)) SetParent(old, null);
            SetParent(newChild, parent);
        }

        /// <summary>Links a child into the tree under this object (or unlinks it with null parent).</summary>
        internal static void SetParent(DependencyObject child, DependencyObject parent)
        {
            if (child == null || ReferenceEquals(child._parent, parent)) return;
            var wasLoaded = StandIn.IsInLoadedTree(child);
            child._parent = parent;
            var shouldBeLoaded = parent != null && StandIn.IsInLoadedTree(parent) && StandIn.ShouldLoadWithParent(parent, child);
            if (wasLoaded && !shouldBeLoaded) StandIn.UnloadTree(child);
            BindingExpression.OnTreeChanged(child);
            Uno.UI.ResourceResolverSingleton.ResolvePending();
            if (shouldBeLoaded && !wasLoaded) StandIn.LoadTree(child);
        }
    }

    /// <summary>Resources by key. An Uno WeakResourceInitializer stored as a value is replaced by its
    /// factory's result on first read.</summary>
    public class ResourceDictionary : DependencyObject, IDictionary<object, object>
    {
        private readonly Dictionary<object, object> _entries = new Dictionary<object, object>();

        public IList<ResourceDictionary> MergedDictionaries { get; } = new List<ResourceDictionary>();

        public object this[object key]
        {
            get => TryGetValue(key, out var value) ? value : null;
            set
            {
                _entries[key] = value;
                Uno.UI.ResourceResolverSingleton.ResolvePending();
            }
        }

        public bool TryGetValue(object key, out object value)
        {
            if (key != null && _entries.TryGetValue(key, out value))
            {
                if (value is Uno.UI.Xaml.WeakResourceInitializer initializer)
                {
                    value = initializer.Create();
                    _entries[key] = value;
                }
                return true;
            }
            if (key != null)
            {
                for (int i = MergedDictionaries.Count - 1; i >= 0; i--)
                {
                    if (MergedDictionaries[i].TryGetValue(key, out value)) return true;
                }
            }
            value = null;
            return false;
        }

        public bool ContainsKey(object key) => key != null && (_entries.ContainsKey(key) || MergedDictionaries.Any(d => d.ContainsKey(key)));

        public void Add(object key, object value) { _entries.Add(key, value); Uno.UI.ResourceResolverSingleton.ResolvePending(); }

        public bool Remove(object key) => _entries.Remove(key);

        public void Clear() => _entries.Clear();

        public int Count => _entries.Count;

        public bool IsReadOnly => false;

        public ICollection<object> Keys => _entries.Keys;

        public ICollection<object> Values => _entries.Keys.Select(k => this[k]).ToList();

        public void Add(KeyValuePair<object, object> item) => Add(item.Key, item.Value);

        public bool Contains(KeyValuePair<object, object> item) => TryGetValue(item.Key, out var v) && Equals(v, item.Value);

        public void CopyTo(KeyValuePair<object, object>[] array, int arrayIndex)
        {
            foreach (var pair in this) array[arrayIndex++] = pair;
        }

        public bool Remove(KeyValuePair<object, object> item) => Contains(item) && Remove(item.Key);

        public IEnumerator<KeyValuePair<object, object>> GetEnumerator()
            => _entries.Keys.ToList().Select(k => new KeyValuePair<object, object>(k, this[k])).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SetterBase : DependencyObject
    {
    }

    public sealed class Setter : SetterBase
    {
        public Setter() { }

        public DependencyProperty Property { get; set; }
        public object Value { get; set; }
    }

    public sealed class SetterBaseCollection : List<SetterBase>
    {
    }

    public class Style : DependencyObject
    {
        public Style() { }

        public Style(Type targetType) { TargetType = targetType; }

        public Type TargetType { get; set; }
        public Style BasedOn { get; set; }
        public SetterBaseCollection Setters { get; } = new SetterBaseCollection();

        /// <summary>The setter value for a property, this style's setters before BasedOn's.</summary>
        internal bool TryGetSetterValue(DependencyProperty dp, out object value)
        {
            for (var style = this; style != null; style = style.BasedOn)
            {
                foreach (var setter in style.Setters.OfType<Setter>())
                {
                    if (setter.Property == dp)
                    {
                        value = setter.Value;
                        return true;
                    }
                }
            }
            value = null;
            return false;
        }

        internal IEnumerable<DependencyProperty> AllProperties()
        {
            for (var style = this; style != null; style = style.BasedOn)
            {
                foreach (var setter in style.Setters.OfType<Setter>())
                {
                    if (setter.Property != null) yield return setter.Property;
                }
            }
        }
    }

    /// <summary>Element names of one XAML scope. RegisterName throws ArgumentException when the name
    /// is already taken by another object (re-registering the same object is allowed).</summary>
    public class NameScope
    {
        private static readonly ConditionalWeakTable<DependencyObject, NameScope> _scopes = new ConditionalWeakTable<DependencyObject, NameScope>();
        private static readonly ConditionalWeakTable<object, NameScope> _memberOf = new ConditionalWeakTable<object, NameScope>();
        private readonly Dictionary<string, object> _names = new Dictionary<string, object>(StringComparer.Ordinal);

        public NameScope() { }

        /// <summary>The object this scope is set on (set by SetNameScope when not given).</summary>
        public DependencyObject Owner { get; set; }

        public void RegisterName(string name, object scopedElement)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            if (scopedElement == null) throw new ArgumentNullException(nameof(scopedElement));
            if (_names.TryGetValue(name, out var existing))
            {
                if (ReferenceEquals(existing, scopedElement)) return;
                throw new ArgumentException("The name '" + name + "' is already registered in this name scope.", nameof(name));
            }
            _names[name] = scopedElement;
            _memberOf.Remove(scopedElement);
            _memberOf.Add(scopedElement, this);
        }

        public object FindName(string name) => name != null && _names.TryGetValue(name, out var element) ? element : null;

        public static void SetNameScope(DependencyObject dependencyObject, NameScope value)
        {
            _scopes.Remove(dependencyObject);
            if (value != null)
            {
                _scopes.Add(dependencyObject, value);
                if (value.Owner == null) value.Owner = dependencyObject;
            }
        }

        public static NameScope GetNameScope(DependencyObject dependencyObject)
            => dependencyObject != null && _scopes.TryGetValue(dependencyObject, out var scope) ? scope : null;

        /// <summary>The scope an object was registered in, if any.</summary>
        internal static NameScope FindScopeOfMember(object element)
            => element != null && _memberOf.TryGetValue(element, out var scope) ? scope : null;
    }
}

namespace Uno.UI.DataBinding
{
    public interface IWeakReferenceProvider
    {
        ManagedWeakReference WeakReference { get; }
    }

    /// <summary>Weak reference to an object; Target is null once it is collected.</summary>
    public class ManagedWeakReference
    {
        private readonly WeakReference _reference;

        public ManagedWeakReference(object target) { _reference = new WeakReference(target); }

        public object Target => _reference.Target;
    }
}

namespace Uno.UI.Xaml
{
    /// <summary>A resource entry made on first read by a factory called with the owner.</summary>
    public sealed class WeakResourceInitializer
    {
        public delegate object ResourceInitializerWithOwner(object owner);

        private readonly WeakReference _owner;
        private readonly ResourceInitializerWithOwner _initializer;

        public WeakResourceInitializer(object owner, ResourceInitializerWithOwner initializer)
        {
            _owner = new WeakReference(owner);
            _initializer = initializer ?? throw new ArgumentNullException(nameof(initializer));
        }

        internal object Create() => _initializer(_owner.Target);
    }
}

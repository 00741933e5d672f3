// Stand-in for Windows.UI.Xaml.Data bindings and the Uno helpers generated XAML code calls:
// Binding/BindingExpression, x:Bind (Uno.UI.Xaml.BindingHelper), ApplyExtensions,
// ResourceResolver / ResourceResolverSingleton (StaticResource lookup), CustomXamlResourceLoader,
// ElementNameSubject, ComponentHolder and FrameworkElementHelper.
// Ordinary bindings read their path by reflection from Source, ElementName or the DataContext and
// follow INotifyPropertyChanged; x:Bind bindings are evaluated by BindingHelper.ApplyXBind.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;

namespace Windows.UI.Xaml.Data
{
    public enum BindingMode { OneWay = 1, OneTime = 2, TwoWay = 3 }

    /// <summary>
    /// Only Self is defined here. UWP also has None and TemplatedParent.
    /// </summary>
    public enum RelativeSourceMode { Self = 2 }

    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, string language);
        object ConvertBack(object value, Type targetType, object parameter, string language);
    }

    public sealed class PropertyPath : DependencyObject
    {
        public PropertyPath(string path) { Path = path ?? string.Empty; }

        public string Path { get; }

        public static implicit operator PropertyPath(string path) => new PropertyPath(path);

        public override string ToString() => Path;
    }

    public class RelativeSource : DependencyObject
    {
        public RelativeSource() { }

        public RelativeSourceMode Mode { get; set; }
    }

    public class BindingBase : DependencyObject { }

    public class Binding : BindingBase
    {
        public PropertyPath Path { get; set; }
        public BindingMode Mode { get; set; } = BindingMode.OneWay;
        public object Source { get; set; }
        public string ElementName { get; set; }
        public RelativeSource RelativeSource { get; set; }
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public string ConverterLanguage { get; set; }
        public object FallbackValue { get; set; }
        public object TargetNullValue { get; set; }

        // x:Bind data recorded by Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider.
        internal object XBindSource;
        internal Func<object, object> XBindGetter;
        internal string[] XBindPropertyPaths;

        /// <summary>True when this binding came from x:Bind (it has a getter).</summary>
        public bool IsXBind => XBindGetter != null;
    }

    /// <summary>One binding applied to one property of one object.</summary>
    public sealed class BindingExpression
    {
        private static int _ordinaryCount;
        private readonly List<KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>> _subscriptions
            = new List<KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>>();
        private bool _updatingTarget;

        private BindingExpression(DependencyObject target, DependencyProperty property, Binding binding)
        {
            Target = target;
            TargetProperty = property;
            ParentBinding = binding;
        }

        public DependencyObject Target { get; }
        public DependencyProperty TargetProperty { get; }
        public Binding ParentBinding { get; }
        public object DataItem { get; private set; }

        internal static void Set(DependencyObject target, DependencyProperty property, BindingBase bindingBase)
        {
            if (target == null) throw new ArgumentNullException(nameof(target));
            if (property == null) throw new ArgumentNullException(nameof(property));
            var bindings = target._bindings ?? (target._bindings = new Dictionary<DependencyProperty, BindingExpression>());
            if (bindings.TryGetValue(property, out var old)) old.Detach();
            if (!(bindingBase is Binding binding))
            {
                bindings.Remove(property);
                return;
            }
            var expression = new BindingExpression(target, property, binding);
            bindings[property] = expression;
            if (!binding.IsXBind)
            {
                System.Threading.Interlocked.Increment(ref _ordinaryCount);
                expression.Refresh();
            }
        }

        internal void Refresh()
        {
            var binding = ParentBinding;
            Unsubscribe();
            object value;
            if (binding.IsXBind)
            {
                try
                {
                    value = binding.XBindGetter(binding.XBindSource);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("x:Bind getter for " + TargetProperty + " failed: " + ex.Message);
                    return;
                }
                if (binding.XBindPropertyPaths != null && binding.XBindSource is INotifyPropertyChanged npc)
                {
                    var names = new HashSet<string>(binding.XBindPropertyPaths.Where(p => p != null).Select(p => p.Split('.')[0]));
                    Subscribe(npc, name => string.IsNullOrEmpty(name) || names.Contains(name));
                }
            }
            else
            {
                var source = ResolveSource();
                DataItem = source;
                if (source == null && binding.Source == null)
                {
                    if (binding.FallbackValue != null) Write(binding.FallbackValue);
                    return;
                }
                if (!TryEvaluatePath(source, binding.Path?.Path, binding.Mode != BindingMode.OneTime, out value))
                {
                    if (binding.FallbackValue != null) Write(binding.FallbackValue);
                    return;
                }
            }
            if (value == null && binding.TargetNullValue != null) value = binding.TargetNullValue;
            if (binding.Converter != null)
            {
                value = binding.Converter.Convert(value, TargetProperty.PropertyType, binding.ConverterParameter, binding.ConverterLanguage);
            }
            Write(value);
        }

        private void Write(object value)
        {
            value = ConvertForTarget(value, TargetProperty);
            if (!TargetProperty.Accepts(value))
            {
                // A binding error: UWP leaves the target as it is and only traces it.
                Console.Error.WriteLine("Binding: cannot set " + TargetProperty + " to " + (value?.GetType().FullName ?? "null") + ".");
                return;
            }
            _updatingTarget = true;
            try
            {
                Target.SetValue(TargetProperty, value);
            }
            finally
            {
                _updatingTarget = false;
            }
        }

        /// <summary>The binding engine's conversions: text or Uri to an image source, Uri or brush;
        /// bool to Visibility (as x:Bind); any value to text; numbers and names to numbers and enums.</summary>
        internal static object ConvertForTarget(object value, DependencyProperty property)
        {
            var type = property.PropertyType;
            if (value == null || type.IsInstanceOfType(value)) return value;
            if (type == typeof(string)) return value.ToString();
            if (type.IsAssignableFrom(typeof(Windows.UI.Xaml.Media.Imaging.BitmapImage)) && (value is string || value is Uri))
            {
                var uri = value as Uri ?? new Uri((string)value, UriKind.RelativeOrAbsolute);
                return new Windows.UI.Xaml.Media.Imaging.BitmapImage(uri);
            }
            if (type == typeof(Uri) && value is string text) return new Uri(text, UriKind.RelativeOrAbsolute);
            // This stub also applies the conversion to ordinary bindings. UWP converts bool to
            // Visibility only for x:Bind, and a Binding there needs a converter.
            if (type == typeof(Visibility) && value is bool visible) return visible ? Visibility.Visible : Visibility.Collapsed;
            if (type.IsAssignableFrom(typeof(Windows.UI.Xaml.Media.SolidColorBrush)))
            {
                if (value is Windows.UI.Color color) return new Windows.UI.Xaml.Media.SolidColorBrush(color);
                if (value is string colorText) return new Windows.UI.Xaml.Media.SolidColorBrush(Microsoft.Toolkit.Uwp.Helpers.ColorHelper.ToColor(colorText));
            }
            return property.Coerce(value);
        }

        private object ResolveSource()
        {
            var binding = ParentBinding;
            if (binding.Source != null) return binding.Source;
            if (!string.IsNullOrEmpty(binding.ElementName))
            {
                var found = (Target as FrameworkElement)?.FindName(binding.ElementName);
                return found is ElementNameSubject subject ? subject.ElementInstance : found;
            }
            if (binding.RelativeSource?.Mode == RelativeSourceMode.Self) return Target;
            if (TargetProperty == FrameworkElement.DataContextProperty)
            {
                for (var node = Target.LogicalParent; node != null; node = node.LogicalParent)
                {
                    if (node is FrameworkElement parent) return parent.DataContext;
                }
                return null;
            }
            return (Target as FrameworkElement)?.DataContext;
        }

        private bool TryEvaluatePath(object source, string path, bool follow, out object value)
        {
            value = source;
            if (string.IsNullOrEmpty(path) || path == ".") return true;
            foreach (var segment in path.Split('.'))
            {
                if (value == null) return false;
                if (follow && value is INotifyPropertyChanged npc)
                {
                    var name = segment;
                    Subscribe(npc, changed => string.IsNullOrEmpty(changed) || changed == name);
                }
                if (!TryGetMember(value, segment, out value)) return false;
            }
            return true;
        }

        private static bool TryGetMember(object instance, string name, out object value)
        {
            value = null;
            if (instance is IDictionary dictionary && !(instance is DependencyObject))
            {
                value = dictionary.Contains(name) ? dictionary[name] : null;
                return dictionary.Contains(name);
            }
            var type = instance.GetType();
            var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (property != null && property.GetIndexParameters().Length == 0)
            {
                value = property.GetValue(instance, null);
                return true;
            }
            // Public fields are read here too, while a UWP Binding path resolves properties only.
            var field = type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
            if (field != null)
            {
                value = field.GetValue(instance);
                return true;
            }
            if (instance is DependencyObject dobj && StandIn.FindProperty(type, name) is DependencyProperty dp)
            {
                value = dobj.GetValue(dp);
                return true;
            }
            return false;
        }

        internal void OnTargetChanged(object newValue)
        {
            if (_updatingTarget) return;
            var binding = ParentBinding;
            // A one-way binding stays in place (as in Uno); the next source change overwrites the value.
            if (binding.Mode != BindingMode.TwoWay) return;
            // A TwoWay x:Bind never writes back in this stub. In UWP it updates its source.
            if (binding.IsXBind) return;
            var path = binding.Path?.Path;
            if (string.IsNullOrEmpty(path) || path == ".") return;
            var segments = path.Split('.');
            object owner = ResolveSource();
            for (int i = 0; i < segments.Length - 1 && owner != null; i++)
            {
                if (!TryGetMember(owner, segments[i], out owner)) return;
            }
            if (owner == null) return;
            var value = binding.Converter != null
                ? binding.Converter.ConvertBack(newValue, typeof(object), binding.ConverterParameter, binding.ConverterLanguage)
                : newValue;
            var last = segments[segments.Length - 1];
            var property = owner.GetType().GetProperty(last, BindingFlags.Public | BindingFlags.Instance);
            if (property != null && property.CanWrite)
            {
                property.SetValue(owner, ConvertTo(value, property.PropertyType), null);
                return;
            }
            var field = owner.GetType().GetField(last, BindingFlags.Public | BindingFlags.Instance);
            field?.SetValue(owner, ConvertTo(value, field.FieldType));
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            try
            {
                var target = Nullable.GetUnderlyingType(type) ?? type;
                return target.IsEnum ? Enum.ToObject(target, value) : System.Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return value;
            }
        }

        private void Subscribe(INotifyPropertyChanged source, Func<string, bool> matches)
        {
            PropertyChangedEventHandler handler = (s, e) =>
            {
                if (matches(e.PropertyName)) Refresh();
            };
            source.PropertyChanged += handler;
            _subscriptions.Add(new KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>(source, handler));
        }

        private void Unsubscribe()
        {
            foreach (var pair in _subscriptions) pair.Key.PropertyChanged -= pair.Value;
            _subscriptions.Clear();
        }

        internal void Detach()
        {
            Unsubscribe();
            if (!ParentBinding.IsXBind) System.Threading.Interlocked.Decrement(ref _ordinaryCount);
        }

        /// <summary>The DataContext or tree above an element changed: re-evaluate the ordinary
        /// bindings below it that read the DataContext or an element name.</summary>
        internal static void OnTreeChanged(DependencyObject root)
        {
            if (_ordinaryCount <= 0) return;
            foreach (var node in StandIn.Descendants(root))
            {
                if (node._bindings == null) continue;
                foreach (var expression in node._bindings.Values.ToList())
                {
                    var binding = expression.ParentBinding;
                    if (!binding.IsXBind && binding.Source == null) expression.Refresh();
                }
            }
        }
    }

    /// <summary>Holder Uno's generated code uses for an element referenced by ElementName.</summary>
    public class ElementNameSubject
    {
        private object _elementInstance;

        public ElementNameSubject() { }

        public object ElementInstance
        {
            get => _elementInstance;
            set
            {
                _elementInstance = value;
                ElementInstanceChanged?.Invoke(this, value);
            }
        }

        public event EventHandler<object> ElementInstanceChanged;
    }
}

namespace Windows.UI.Xaml.Markup
{
    /// <summary>Uno's holder of generated components; empty here, it keeps the namespace the app
    /// imports.</summary>
    public class ComponentHolder
    {
    }
}

namespace Windows.UI.Xaml.Resources
{
    /// <summary>Supplies CustomResource values; register one through Current.</summary>
    public class CustomXamlResourceLoader
    {
        public static CustomXamlResourceLoader Current { get; set; }

        protected virtual object GetResource(string resourceId, string objectType, string propertyName, string propertyType) => null;

        internal object GetResourceInternal(string resourceId, string objectType, string propertyName, string propertyType)
            => GetResource(resourceId, objectType, propertyName, propertyType);
    }
}

namespace Uno.UI.Helpers.Xaml
{
    using Windows.UI.Xaml.Data;

    public static class ApplyExtensions
    {
        public delegate Binding BindingApplyHandler(Binding binding);

        public static Binding BindingApply(this Binding instance, BindingApplyHandler apply) => apply(instance);

        public static T GenericApply<T>(this T instance, Action<T> apply)
        {
            apply(instance);
            return instance;
        }
    }
}

namespace Uno.UI.Xaml
{
    using Windows.UI.Xaml.Data;

    public static class BindingHelper
    {
        /// <summary>Records an x:Bind getter (and source) in the binding and returns it.</summary>
        public static Binding SetBindingXBindProvider(Binding binding, object source, Func<object, object> xBindSelector, string[] propertyPaths)
        {
            binding.XBindSource = source;
            binding.XBindGetter = xBindSelector;
            binding.XBindPropertyPaths = propertyPaths;
            return binding;
        }

        /// <summary>Evaluates every x:Bind binding of the object and writes the values.</summary>
        public static void ApplyXBind(DependencyObject instance)
        {
            if (instance?._bindings == null) return;
            foreach (var expression in instance._bindings.Values.ToList())
            {
                if (expression.ParentBinding.IsXBind) expression.Refresh();
            }
        }

        /// <summary>Looks the object's StaticResource keys up again and writes what is found.</summary>
        public static void UpdateResourceBindings(DependencyObject instance)
        {
            if (instance == null) return;
            Uno.UI.ResourceResolverSingleton.ResolvePending();
            Uno.UI.ResourceResolverSingleton.Instance.Reapply(instance);
        }
    }
}

namespace Uno.UI
{
    using Windows.UI.Xaml.Resources;

    /// <summary>A StaticResource reference recorded on an object.</summary>
    internal sealed class ResourceBinding
    {
        public DependencyProperty Property;
        public object Key;
        public object Context;
        public bool Resolved;
    }

    public static class ResourceResolver
    {
        /// <summary>A CustomResource value from the registered CustomXamlResourceLoader; without one,
        /// the id itself for string targets.</summary>
        public static T RetrieveCustomResource<T>(string resourceId, string objectType, string propertyName, string propertyType)
        {
            var loader = CustomXamlResourceLoader.Current;
            if (loader != null)
            {
                var value = loader.GetResourceInternal(resourceId, objectType, propertyName, propertyType);
                if (value is T typed) return typed;
                if (value == null) return default(T);
                if (typeof(T) == typeof(string)) return (T)(object)value.ToString();
                return (T)Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
            }
            if (typeof(T) == typeof(string)) return (T)(object)resourceId;
            return default(T);
        }
    }

    /// <summary>
    /// StaticResource lookup for generated code. A key is looked up in the element's Resources, its
    /// ancestors' (and, for a not yet attached element, those of the owner of the NameScope it is
    /// registered in), the window content's, the application's, then the parse context (a
    /// ResourceDictionary, IDictionary or Func). A key not found yet is remembered and applied as
    /// soon as the element is attached where it can be found. Unknown keys are ignored.
    /// </summary>
    public sealed class ResourceResolverSingleton
    {
        private static readonly object _gate = new object();
        private static readonly List<WeakReference> _pending = new List<WeakReference>();
        private static bool _resolving;

        public static ResourceResolverSingleton Instance { get; } = new ResourceResolverSingleton();

        private ResourceResolverSingleton() { }

        public void ApplyResource(DependencyObject owner, DependencyProperty property, object resourceKey, bool isThemeResourceExtension, bool isHotReloadSupported, object context)
        {
            // isThemeResourceExtension and isHotReloadSupported are ignored here, so a
            // ThemeResource is looked up like a StaticResource. Uno instead updates it when the
            // theme changes.
            if (owner == null || property == null || resourceKey == null) return;
            var entry = new ResourceBinding { Property = property, Key = resourceKey, Context = context };
            var list = owner._resourceBindings ?? (owner._resourceBindings = new List<ResourceBinding>());
            list.RemoveAll(b => b.Property == property);
            list.Add(entry);
            if (TryFind(owner, resourceKey, context, out var value))
            {
                entry.Resolved = true;
                Apply(owner, property, value);
            }
            else
            {
                lock (_gate) _pending.Add(new WeakReference(owner));
            }
        }

        /// <summary>Writes a found resource; one of the wrong type is reported and skipped.</summary>
        private static void Apply(DependencyObject owner, DependencyProperty property, object value)
        {
            if (!property.Accepts(property.Coerce(value)))
            {
                Console.Error.WriteLine("StaticResource: a " + (value?.GetType().FullName ?? "null") + " cannot be applied to " + property + ".");
                return;
            }
            owner.SetValue(property, value);
        }

        internal void Reapply(DependencyObject owner)
        {
            if (owner._resourceBindings == null) return;
            foreach (var entry in owner._resourceBindings.ToList())
            {
                if (TryFind(owner, entry.Key, entry.Context, out var value))
                {
                    entry.Resolved = true;
                    Apply(owner, entry.Property, value);
                }
            }
        }

        /// <summary>Retries the lookups that found nothing so far (called when the tree or a
        /// dictionary changes).</summary>
        internal static void ResolvePending()
        {
            List<DependencyObject> owners;
            lock (_gate)
            {
                if (_resolving || _pending.Count == 0) return;
                _resolving = true;
                owners = new List<DependencyObject>();
                foreach (var reference in _pending)
                {
                    if (reference.Target is DependencyObject owner && !owners.Contains(owner)) owners.Add(owner);
                }
                _pending.Clear();
            }
            Exception first = null;
            try
            {
                foreach (var owner in owners)
                {
                    var open = false;
                    foreach (var entry in owner._resourceBindings?.Where(e => !e.Resolved).ToList() ?? new List<ResourceBinding>())
                    {
                        if (TryFind(owner, entry.Key, entry.Context, out var value))
                        {
                            entry.Resolved = true;
                            try
                            {
                                Apply(owner, entry.Property, value);
                            }
                            catch (Exception ex)
                            {
                                // Raised from a change callback; the other owners are still served.
                                first = first ?? ex;
                            }
                        }
                        else
                        {
                            open = true;
                        }
                    }
                    if (open)
                    {
                        lock (_gate) _pending.Add(new WeakReference(owner));
                    }
                }
            }
            finally
            {
                lock (_gate) _resolving = false;
            }
            if (first != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(first).Throw();
        }

        internal static bool TryFind(DependencyObject owner, object key, object context, out object value)
        {
            var visited = new HashSet<DependencyObject>();
            for (var start = owner; start != null;)
            {
                DependencyObject next = null;
                for (var node = start; node != null; node = node.LogicalParent)
                {
                    if (!visited.Add(node)) break;
                    if (node is FrameworkElement fe && fe.ExistingResources != null && fe.ExistingResources.TryGetValue(key, out value)) return true;
                    if (next == null && NameScope.FindScopeOfMember(node)?.Owner is DependencyObject scopeOwner && !visited.Contains(scopeOwner))
                    {
                        next = scopeOwner;
                    }
                }
                start = next;
            }
            if (Window.Current.Content is FrameworkElement root && !visited.Contains(root))
            {
                if (root.ExistingResources != null && root.ExistingResources.TryGetValue(key, out value)) return true;
                if (root is Windows.UI.Xaml.Controls.ContentControl host && host.Content is FrameworkElement page
                    && page.ExistingResources != null && !visited.Contains(page) && page.ExistingResources.TryGetValue(key, out value))
                {
                    return true;
                }
            }
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value)) return true;
            switch (context)
            {
                case ResourceDictionary dictionary when dictionary.TryGetValue(key, out value):
                    return true;
                case IDictionary dictionary when dictionary.Contains(key):
                    value = dictionary[key];
                    return true;
                case Func<object, object> lookup:
                    value = lookup(key);
                    return value != null;
            }
            value = null;
            return false;
        }
    }

    public static class FrameworkElementHelper
    {
        private static readonly ConditionalWeakTable<object, List<object>> _references = new ConditionalWeakTable<object, List<object>>();

        /// <summary>Keeps target alive for as long as instance is.</summary>
        public static void AddObjectReference(object instance, object target)
        {
            if (instance == null) return;
            _references.GetOrCreateValue(instance).Add(target);
        }
    }
}

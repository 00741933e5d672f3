using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Keys = BindingNames.ResourceKeys;

namespace ChessMobile.Droid
{
    /// <summary>
    /// The app's shared styles, the parse context that the page's resource lookups are given.
    /// </summary>
    internal static class GlobalStaticResources
    {
        private static ResourceDictionary _resources;

        public static ResourceDictionary A() => GetParseContext();

        public static ResourceDictionary GetResourceContext() => GetParseContext();

        public static ResourceDictionary GetParseContext()
        {
            if (_resources == null)
            {
                var resources = new ResourceDictionary();
                resources[Keys.ToggleButtonStyleKey()] = new Style(typeof(ToggleButton));
                resources[Keys.ToolButtonStyleKey()] = new Style(typeof(Button));
                resources[Keys.DialogButtonStyleKey()] = new Style(typeof(Button));
                resources[Keys.ButtonStyleKey()] = new Style(typeof(Button));
                resources[Keys.MenuItemStyleKey()] = new Style(typeof(MenuFlyoutItem));
                resources[Keys.ToggleItemStyleKey()] = new Style(typeof(ToggleMenuFlyoutItem));
                resources[Keys.SubMenuItemStyleKey()] = new Style(typeof(MenuFlyoutSubItem));
                resources[Keys.os()] = new Style(typeof(MenuBarItem));
                _resources = resources;
            }
            return _resources;
        }
    }
}

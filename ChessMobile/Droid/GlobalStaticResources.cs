using System;
using IxreVik.Game.Chess;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Keys = BindingNames.ResourceKeys;

namespace ChessMobile.Droid
{
    /// <summary>
    /// The app's shared styles and commands, the parse context that the page's resource lookups are
    /// given.
    /// </summary>
    internal static class GlobalStaticResources
    {
        private static ResourceDictionary _resources;

        /// <summary>
        /// Built on the first call and cached after that. Every later call returns the same
        /// dictionary, so a change to it is seen by all callers.
        /// </summary>
        public static ResourceDictionary GetParseContext()
        {
            if (_resources == null)
            {
                var resources = new ResourceDictionary();
                // Each style sets only its target type and has no setters, so lookups by these
                // keys resolve without changing how anything looks.
                resources[Keys.ToggleButtonStyleKey()] = new Style(typeof(ToggleButton));
                resources[Keys.ToolButtonStyleKey()] = new Style(typeof(Button));
                resources[Keys.DialogButtonStyleKey()] = new Style(typeof(Button));
                resources[Keys.ButtonStyleKey()] = new Style(typeof(Button));
                resources[Keys.MenuItemStyleKey()] = new Style(typeof(MenuFlyoutItem));
                resources[Keys.ToggleItemStyleKey()] = new Style(typeof(ToggleMenuFlyoutItem));
                resources[Keys.SubMenuItemStyleKey()] = new Style(typeof(MenuFlyoutSubItem));
                resources[Keys.oP()] = new Style(typeof(ToggleButton));
                resources["BlTwoKeepedToggleButtonStyle1"] = new Style(typeof(ToggleButton));
                resources[Keys.oQ()] = new Style(typeof(Button));
                resources["ButtonStyle6"] = new Style(typeof(Button));
                resources["MenuFlyoutItemMyStyles"] = new Style(typeof(MenuFlyoutItem));
                resources["MenuFlyoutItemWithIconMyStyles"] = new Style(typeof(MenuFlyoutItem));
                resources["MenuFlyoutItemBaseStyle"] = new Style(typeof(MenuFlyoutItem));
                resources["MenuFlyoutKeepCloseToggleItemBaseStyle"] = new Style(typeof(ToggleMenuFlyoutItem));
                resources["MenuFlyoutSubItemMyStyles"] = new Style(typeof(MenuFlyoutSubItem));
                resources["MenuFlyoutSubItemBaseStyle"] = new Style(typeof(MenuFlyoutSubItem));
                resources["MenuBarItemBaseStyle"] = new Style(typeof(MenuBarItem));

                // The commands whose keys say what they do run the page's own actions.
                resources["BlUndo"] = PageCommand(page => page.UndoMove_Click(null, null));
                // This key and BlUndo both run UndoMove_Click. The handlers receive a null sender
                // and null args.
                resources[Keys.UndoCommandKey()] = PageCommand(page => page.UndoMove_Click(null, null));
                resources[Keys.RedoCommandKey()] = PageCommand(page => page.RedoGo_Click(null, null));
                resources["BlRegret"] = PageCommand(page => page.RegretGo_Click(null, null));
                resources["BlComputerGo"] = PageCommand(page => page.ComputerGo());
                // The others do no more than their element does.
                foreach (var key in new[] { "MenuFlyoutItemOriginalIsCheckedCommand", "MenuFlyoutItemOriginalForceNotifyCommand", "MenuFlyoutItemOriginalNotifyCommand", "MenuFlyoutItemOriginalShowSquareCommand", "MenuFlyoutItemOriginalRandomChangePieceCommand", Keys.MusicCommandKey(), Keys.ToggleMenuItemCommandKey(), Keys.SixthItemCommandKey(), Keys.NinthItemCommandKey() })
                {
                    resources[key] = new XamlUICommand();
                }
                _resources = resources;
            }
            return _resources;
        }

        /// <summary>
        /// FrMain.Instance is read when the command runs, not when it is built. So the dictionary
        /// can exist before the page does, and each command acts on whatever page is current at
        /// that moment.
        /// </summary>
        private static XamlUICommand PageCommand(Action<FrMain> action)
        {
            var command = new XamlUICommand();
            command.ExecuteRequested += (sender, args) => action(FrMain.Instance);
            return command;
        }
    }
}

using App.Flyouts;
using Microsoft.Toolkit.Uwp.UI.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Keys = BindingNames.ResourceKeys;
using TabView = Microsoft.UI.Xaml.Controls.TabView;

namespace IxreVik.Game.Chess
{
    partial class FrMain
    {
        private sealed partial class ChessBoardBindings
        {
            /// <summary>
            /// Label and Description are read from the same key, so both show the same text.
            /// </summary>
            internal object CreateInitialCommand(object owner)
            {
                return ApplyCommandLabel(new XamlUICommand(), Keys.aLX());
            }

            internal object CreateLeadingCommand(object owner)
            {
                return ApplyCommandLabel(new XamlUICommand(), Keys.aLT());
            }

            /// <summary>
            /// Unlike the two commands above, this one gets CanExecute and Execute handlers.
            /// AttachFirstCommandHandlers sets the label itself, so ApplyCommandLabel is not used
            /// here.
            /// </summary>
            internal object CreateSecondCommand(object owner)
            {
                var command = new XamlUICommand();
                AttachFirstCommandHandlers(command);
                return command;
            }

            /// <summary>
            /// Looks up the key twice, once per property. Returns the command it was given so
            /// callers can return the result directly.
            /// </summary>
            private static XamlUICommand ApplyCommandLabel(XamlUICommand command, string key)
            {
                command.Label = Uno.UI.ResourceResolver.RetrieveCustomResource<string>(key, null, null, null);
                command.Description = Uno.UI.ResourceResolver.RetrieveCustomResource<string>(key, null, null, null);
                return command;
            }

            /// <summary>
            /// The page is registered under its own name before CreationComplete, so the name is
            /// already in the scope when completion runs.
            /// </summary>
            internal void CompleteLayout(FrMain page)
            {
                nameScope.RegisterName(Keys.aLw(), page);
                page.CreationComplete();
            }

            /// <summary>
            /// Runs on every load. Bindings are refreshed before resource-based values.
            /// </summary>
            internal void OnPageLoading(FrameworkElement sender, object args)
            {
                OwnerPage.pageBindings.Update();
                OwnerPage.pageBindings.UpdateResources();
            }

            // The elements below are named by BuildLayout; each is registered in the page's scope
            // under that name and completed.
            private void Complete(FrameworkElement element)
            {
                // A null or empty Name skips registration only, and CreationComplete still runs.
                // Two elements with the same name would both reach RegisterName.
                if (!string.IsNullOrEmpty(element.Name))
                {
                    nameScope.RegisterName(element.Name, element);
                }
                element.CreationComplete();
            }

            internal void SetupRootView(AttachedProperties element) => Complete(element);
            internal void SetupInfoView(AttachedProperties element) => Complete(element);
            internal void SetupFooterStack(StackPanel element) => Complete(element);
            internal void SetupEditorStack(StackPanel element) => Complete(element);
            internal void SetupContentHost(ContentHost element) => Complete(element);
            internal void SetupEditorDock(DockPanel element) => Complete(element);
            internal void SetupRecordList(ListView element) => Complete(element);
            internal void SetupSecondaryTextBox(TextBox element) => Complete(element);

            /// <summary>
            /// The weight is set before Complete, so it is in place when creation finishes. The two
            /// stack panels below follow the same order.
            /// </summary>
            internal void SetupTabView(TabView element)
            {
                AttachedProperties.SetWeight(element, 1d);
                Complete(element);
            }

            internal void SetupTabContentStack(StackPanel element)
            {
                AttachedProperties.SetWeight(element, 1d);
                Complete(element);
            }

            internal void SetupDetailStack(StackPanel element)
            {
                AttachedProperties.SetWeight(element, 1d);
                Complete(element);
            }

            /// <summary>
            /// The text is read from the resource once, at setup, and is not bound.
            /// </summary>
            internal void SetupColumnValue(TextBlock element)
            {
                Grid.SetRow(element, 2);
                element.Text = Uno.UI.ResourceResolver.RetrieveCustomResource<string>(Keys.alo(), null, null, null);
                Complete(element);
            }

            internal void SetupSummaryText(TextBlock element)
            {
                Grid.SetRow(element, 2);
                Complete(element);
            }

            internal void SetupActionStack(StackPanel element) => SetupDocked(element, Dock.Top);
            internal void SetupNavigationStack(StackPanel element) => SetupDocked(element, Dock.Top);
            internal void SetupBranchList(ListView element) => SetupDocked(element, Dock.Bottom);
            internal void SetupPrimaryTextBox(TextBox element) => SetupDocked(element, Dock.Top);

            internal void SetupCommentCaption(TextBlock element)
            {
                element.Text = Uno.UI.ResourceResolver.RetrieveCustomResource<string>(Keys.alP(), null, null, null);
                SetupDocked(element, Dock.Top);
            }

            /// <summary>
            /// Shared by every docked element. Dock is set before Complete, in the same order as
            /// the weight setters above.
            /// </summary>
            private void SetupDocked(FrameworkElement element, Dock dock)
            {
                DockPanel.SetDock(element, dock);
                Complete(element);
            }

            internal void SetupBottomButton1(Button element) => SetupBottomButton(element);
            internal void SetupBottomButton2(Button element) => SetupBottomButton(element);
            internal void SetupBottomButton3(Button element) => SetupBottomButton(element);
            internal void SetupBottomButton4(Button element) => SetupBottomButton(element);
            internal void SetupBottomButton5(Button element) => SetupBottomButton(element);
            internal void SetupBottomButton6(Button element) => SetupBottomButton(element);
            internal void SetupBottomButton7(Button element) => SetupBottomButton(element);

            /// <summary>
            /// Every bottom button gets the same dialog style and is appended to bindingComponents.
            /// Setting up the same button twice would add it to that list twice.
            /// </summary>
            private void SetupBottomButton(Button element)
            {
                Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(element, FrameworkElement.StyleProperty, Keys.DialogButtonStyleKey(), isThemeResourceExtension: false, isHotReloadSupported: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                OwnerPage.bindingComponents.Add(element);
                Complete(element);
            }
        }
    }
}

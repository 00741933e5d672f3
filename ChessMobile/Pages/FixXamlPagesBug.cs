/*
 * Sets up the named controls of BindingPage as each one is created. Each BindingInitializers
 * method takes one element and registers it in Names under a key from BindingNames.ResourceKeys.
 * It then passes the element to a matching Owner setter and applies any attached layout values,
 * style or string resources. Every one of these methods except ReleaseWorkers ends with
 * CreationComplete, after all properties are set. ReleaseWorkers detaches and then resets
 * Owner.idw, and CustomResourceLoader answers custom resource lookups from markup by resource id.
 */
using global::Uno.UI;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;

namespace Pages
{
    internal sealed partial class BindingPage : Windows.UI.Xaml.Controls.Page
    {
        /// <summary>
        /// Declares the Attach, Detach, Reset and Refresh contract; ReleaseWorkers calls the Detach
        /// and Reset members of this shape on Owner.idw, in that order.
        /// </summary>
        private interface IBindingUpdater
        {
            void Attach();

            void Detach();

			void Reset();

			void Refresh();
		}
        private sealed partial class BindingInitializers
        {
            /// <summary>
            /// Registers the list and passes it to Owner before changing any property, the same
            /// order most initializers here follow.
            /// </summary>
            internal void InitializeListView(global::Windows.UI.Xaml.Controls.ListView ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.Kd(), ca);
                Owner.SetSelectionList(ca);
                // Turns off vertical scrolling for this list through the ScrollViewer attached
                // property, whereas the result list only hides its scrollbar.
                global::Windows.UI.Xaml.Controls.ScrollViewer.SetVerticalScrollMode(ca, global::Windows.UI.Xaml.Controls.ScrollMode.Disabled);
                ca.CreationComplete();
}
            internal void InitializeHeaderText(global::Windows.UI.Xaml.Controls.TextBlock ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.Hm(), ca);
                Owner.SetStatusText(ca);
                // Text comes from a string resource looked up by key when the element is
                // initialized, not from a literal value.
                ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.dS(), null, null, null);
                ca.CreationComplete();
}
            internal void InitializeSubheaderText(global::Windows.UI.Xaml.Controls.TextBlock ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.Kf(), ca);
                Owner.SetHeaderText(ca);
                // Uses the same key, alN, as InitializeSubtitleText, so both blocks show the same
                // string.
                ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.alN(), null, null, null);
                ca.CreationComplete();
}
            internal void InitializeCaptionText(global::Windows.UI.Xaml.Controls.TextBlock ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.KG(), ca);
                Owner.SetFooterText(ca);
                // Uses the same key, aln, as InitializeGridRowZeroText, so both blocks share their
                // text.
                ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.aln(), null, null, null);
                ca.CreationComplete();
}
            internal void PositionCanvasText(global::Windows.UI.Xaml.Controls.TextBlock ca)
            {
                // Places the block at 65, 77 within its parent; Canvas.Left and Canvas.Top only
                // take effect when that parent is a Canvas.
                global::Windows.UI.Xaml.Controls.Canvas.SetLeft(ca, 65d);
                global::Windows.UI.Xaml.Controls.Canvas.SetTop(ca, 77d);
                Names.RegisterName(BindingNames.ResourceKeys.Kg(), ca);
                // No Text is assigned here, unlike most of the TextBlocks in this class.
                Owner.SetCountText(ca);
                ca.CreationComplete();
}
            internal void InitializeFooterText(global::Windows.UI.Xaml.Controls.TextBlock ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.GU(), ca);
                Owner.SetDateText(ca);
                // Uses the same key, alO, as InitializeGridRowOneText.
                ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.alO(), null, null, null);
                ca.CreationComplete();
}
            internal void InitializePlainText(global::Windows.UI.Xaml.Controls.TextBlock ca)
            {
                // Registered and passed to Owner.SetTimeText with no text or layout values.
                Names.RegisterName(BindingNames.ResourceKeys.Kh(), ca);
                Owner.SetTimeText(ca);
                ca.CreationComplete();
}
            internal void InitializeHintText(global::Windows.UI.Xaml.Controls.TextBlock ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.Gn(), ca);
                Owner.SetSizeText(ca);
                // Uses the same key, alo, as InitializeGridRowTwoText.
                ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.alo(), null, null, null);
                ca.CreationComplete();
}
            internal void InitializeNoteText(global::Windows.UI.Xaml.Controls.TextBlock ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.KI(), ca);
                Owner.SetNameText(ca);
                ca.CreationComplete();
}
            internal void InitializeStackPanelWithOpacity(global::Windows.UI.Xaml.Controls.StackPanel ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.KF(), ca);
                Owner.SetToolbarPanel(ca);
                // Gives this panel a weight of 1 through App.Flyouts.AttachedProperties; the side
                // panel and the tab view get the same value.
                global::App.Flyouts.AttachedProperties.SetWeight(ca, 1d);
                ca.CreationComplete();
}
            internal void InitializeSideText(global::Windows.UI.Xaml.Controls.TextBlock ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.HC(), ca);
                Owner.SetLabelText(ca);
                // Key dr is used only by this block.
                ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.dr(), null, null, null);
                ca.CreationComplete();
}
            internal void InitializeSubtitleText(global::Windows.UI.Xaml.Controls.TextBlock ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.KJ(), ca);
                Owner.SetValueText(ca);
                ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.alN(), null, null, null);
                ca.CreationComplete();
}
            internal void InitializeGridRowZeroText(global::Windows.UI.Xaml.Controls.TextBlock ca)
            {
                // Rows 0, 1 and 2 each receive two TextBlocks, one with resource text and one
                // without, set up here and in the next five methods.
                global::Windows.UI.Xaml.Controls.Grid.SetRow(ca, 0);
                Names.RegisterName(BindingNames.ResourceKeys.GT(), ca);
                Owner.SetDetailText(ca);
                ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.aln(), null, null, null);
                ca.CreationComplete();
}
            /// <summary>
            /// The row 0 partner of the previous block, with no Text assigned.
            /// </summary>
            internal void InitializeGridRowZeroLabel(global::Windows.UI.Xaml.Controls.TextBlock ca)
            {
                global::Windows.UI.Xaml.Controls.Grid.SetRow(ca, 0);
                Names.RegisterName(BindingNames.ResourceKeys.Kj(), ca);
                Owner.SetNoteText(ca);
                ca.CreationComplete();
}
            internal void InitializeGridRowOneText(global::Windows.UI.Xaml.Controls.TextBlock ca)
            {
                global::Windows.UI.Xaml.Controls.Grid.SetRow(ca, 1);
                Names.RegisterName(BindingNames.ResourceKeys.GV(), ca);
                Owner.SetHintText(ca);
                ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.alO(), null, null, null);
                ca.CreationComplete();
}
            /// <summary>
            /// Places a TextBlock with no text in row 1 and passes it to Owner.SetErrorText.
            /// </summary>
            internal void GeometryHelper(global::Windows.UI.Xaml.Controls.TextBlock ca)
            {
                global::Windows.UI.Xaml.Controls.Grid.SetRow(ca, 1);
                Names.RegisterName(BindingNames.ResourceKeys.KK(), ca);
                Owner.SetErrorText(ca);
                ca.CreationComplete();
}
            internal void InitializeGridRowTwoText(global::Windows.UI.Xaml.Controls.TextBlock ca)
            {
                // Row 2 block whose text comes from key alo.
                global::Windows.UI.Xaml.Controls.Grid.SetRow(ca, 2);
                Names.RegisterName(BindingNames.ResourceKeys.He(), ca);
                Owner.SetWarningText(ca);
                ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.alo(), null, null, null);
                ca.CreationComplete();
}
            internal void InitializeGridRowTwoLabel(global::Windows.UI.Xaml.Controls.TextBlock ca)
            {
                global::Windows.UI.Xaml.Controls.Grid.SetRow(ca, 2);
                Names.RegisterName(BindingNames.ResourceKeys.Kk(), ca);
                Owner.SetInfoText(ca);
                ca.CreationComplete();
}
            internal void InitializeStackPanel(global::Windows.UI.Xaml.Controls.StackPanel ca)
            {
                // Side panel with weight 1, matching the toolbar panel above.
                Names.RegisterName(BindingNames.ResourceKeys.Ki(), ca);
                Owner.SetSidePanel(ca);
                global::App.Flyouts.AttachedProperties.SetWeight(ca, 1d);
                ca.CreationComplete();
}
            /// <summary>
            /// The element registered here is itself an AttachedProperties instance, the same type
            /// whose SetWeight is applied to the panels.
            /// </summary>
            internal void InitializeOverlay(global::App.Flyouts.AttachedProperties ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.Ke(), ca);
                Owner.SetRecordSource(ca);
                ca.CreationComplete();
}
            /// <summary>
            /// The TabView gets weight 1 through the same attached property as the two weighted
            /// stack panels.
            /// </summary>
            internal void InitializeTabView(global::Microsoft.UI.Xaml.Controls.TabView ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.jX(), ca);
                Owner.SetMainTabs(ca);
                global::App.Flyouts.AttachedProperties.SetWeight(ca, 1d);
                ca.CreationComplete();
}
            /// <summary>
            /// Registers a ContentHost from App.Flyouts and passes it to Owner.SetStore, with no
            /// other settings.
            /// </summary>
            internal void InitializeCustomElement(global::App.Flyouts.ContentHost ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.Kl(), ca);
                Owner.SetStore(ca);
                ca.CreationComplete();
}
            /// <summary>
            /// All seven buttons follow one pattern: register, pass to Owner, apply the style keyed
            /// op, optionally set Content, pass to a numbered slot setter, and then call
            /// CreationComplete.
            /// </summary>
            internal void InitializeStyledButtonContent(global::Windows.UI.Xaml.Controls.Button ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.Km(), ca);
                Owner.SetSaveButton(ca);
                // With isDeferred false, the style is applied at once, using the parse context
                // from GlobalStaticResources.
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.op(), isThemeResourceExtension: false, isDeferred: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                // Content is resolved as object rather than string, so the resource can be any
                // content value.
                ca.Content = global::Uno.UI.ResourceResolver.RetrieveCustomResource<object>(BindingNames.ResourceKeys.ale(), null, null, null);
                // The same button reaches Owner twice, through SetSaveButton and then through
                // SetButtonSlot71, once its style and content are in place.
                Owner.SetButtonSlot71(ca);
                ca.CreationComplete();
}
            internal void InitializeStyledButtonAlt(global::Windows.UI.Xaml.Controls.Button ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.KN(), ca);
                Owner.SetResetButton(ca);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.op(), isThemeResourceExtension: false, isDeferred: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                // Content key IV; only this button and the save button are given Content here.
                ca.Content = global::Uno.UI.ResourceResolver.RetrieveCustomResource<object>(BindingNames.ResourceKeys.IV(), null, null, null);
                Owner.SetButtonSlot72(ca);
                ca.CreationComplete();
}
            internal void InitializeDockedStackPanel(global::Windows.UI.Xaml.Controls.StackPanel ca)
            {
                // Docks the form panel at the top of its parent DockPanel.
                global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel.SetDock(ca, global::Microsoft.Toolkit.Uwp.UI.Controls.Dock.Top);
                Names.RegisterName(BindingNames.ResourceKeys.KM(), ca);
                Owner.SetFormPanel(ca);
                ca.CreationComplete();
}
            /// <summary>
            /// This button and the next four get no Content; their slot setters run from 73 to 77.
            /// </summary>
            internal void InitializeStyledButtonMinor(global::Windows.UI.Xaml.Controls.Button ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.KO(), ca);
                Owner.SetRefreshButton(ca);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.op(), isThemeResourceExtension: false, isDeferred: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                Owner.SetButtonSlot73(ca);
                ca.CreationComplete();
}
            internal void InitializeSecondaryButton(global::Windows.UI.Xaml.Controls.Button ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.fU(), ca);
                Owner.SetDeleteButton(ca);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.op(), isThemeResourceExtension: false, isDeferred: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                Owner.SetButtonSlot74(ca);
                ca.CreationComplete();
}
            internal void InitializeTertiaryButton(global::Windows.UI.Xaml.Controls.Button ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.fV(), ca);
                Owner.SetEditButton(ca);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.op(), isThemeResourceExtension: false, isDeferred: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                Owner.SetButtonSlot75(ca);
                ca.CreationComplete();
}
            internal void InitializeQuaternaryButton(global::Windows.UI.Xaml.Controls.Button ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.fv(), ca);
                Owner.SetCopyButton(ca);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.op(), isThemeResourceExtension: false, isDeferred: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                Owner.SetButtonSlot76(ca);
                ca.CreationComplete();
}
            internal void InitializeQuinaryButton(global::Windows.UI.Xaml.Controls.Button ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.fW(), ca);
                Owner.SetExportButton(ca);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(ca, global::Windows.UI.Xaml.FrameworkElement.StyleProperty, BindingNames.ResourceKeys.op(), isThemeResourceExtension: false, isDeferred: false, context: global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                Owner.SetButtonSlot77(ca);
                ca.CreationComplete();
}
            internal void InitializeDockedStackPanelAlt(global::Windows.UI.Xaml.Controls.StackPanel ca)
            {
                // The footer panel is also docked at the top, like the form panel.
                global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel.SetDock(ca, global::Microsoft.Toolkit.Uwp.UI.Controls.Dock.Top);
                Names.RegisterName(BindingNames.ResourceKeys.Kn(), ca);
                Owner.SetFooterPanel(ca);
                ca.CreationComplete();
}
            /// <summary>
            /// The result list is docked at the bottom, while the form panel, footer panel, search
            /// box and search hint are all docked at the top.
            /// </summary>
            internal void InitializeScrollingListView(global::Windows.UI.Xaml.Controls.ListView ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.fQ(), ca);
                Owner.SetResultList(ca);
                global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel.SetDock(ca, global::Microsoft.Toolkit.Uwp.UI.Controls.Dock.Bottom);
                // Only hides the vertical scrollbar and leaves the scroll mode unchanged.
                global::Windows.UI.Xaml.Controls.ScrollViewer.SetVerticalScrollBarVisibility(ca, global::Windows.UI.Xaml.Controls.ScrollBarVisibility.Disabled);
                ca.CreationComplete();
}
            internal void InitializeDockedTextBox(global::Windows.UI.Xaml.Controls.TextBox ca)
            {
                global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel.SetDock(ca, global::Microsoft.Toolkit.Uwp.UI.Controls.Dock.Top);
                Names.RegisterName(BindingNames.ResourceKeys.fS(), ca);
                Owner.SetSearchBox(ca);
                ca.CreationComplete();
}
            internal void InitializeDockedTextBlock(global::Windows.UI.Xaml.Controls.TextBlock ca)
            {
                // Here registration comes before docking; the order of the middle steps varies
                // from method to method, but CreationComplete always stays last.
                Names.RegisterName(BindingNames.ResourceKeys.fs(), ca);
                Owner.SetSearchHint(ca);
                global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel.SetDock(ca, global::Microsoft.Toolkit.Uwp.UI.Controls.Dock.Top);
                // Key alP is used only for this hint text.
                ca.Text = global::Uno.UI.ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.alP(), null, null, null);
                ca.CreationComplete();
}
            /// <summary>
            /// A plain TextBox with no attached values or resources.
            /// </summary>
            internal void InitializeTextBox(global::Windows.UI.Xaml.Controls.TextBox ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.fT(), ca);
                Owner.SetFilterBox(ca);
                ca.CreationComplete();
}
            /// <summary>
            /// Dock values set on the children above only take effect when their parent is a
            /// DockPanel such as this one.
            /// </summary>
            internal void InitializeDockPanel(global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.fR(), ca);
                Owner.SetLayoutPanel(ca);
                ca.CreationComplete();
}
            /// <summary>
            /// This and the next two stack panels are only registered and passed to Owner, with no
            /// layout values.
            /// </summary>
            internal void InitializeStackPanelD(global::Windows.UI.Xaml.Controls.StackPanel ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.KL(), ca);
                Owner.SetSplitPanel(ca);
                ca.CreationComplete();
}
            internal void InitializeStackPanelLower(global::Windows.UI.Xaml.Controls.StackPanel ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.KP(), ca);
                Owner.SetRootPanel(ca);
                ca.CreationComplete();
}
            internal void InitializeStackPanelE(global::Windows.UI.Xaml.Controls.StackPanel ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.iZ(), ca);
                Owner.SetBodyPanel(ca);
                ca.CreationComplete();
}
            /// <summary>
            /// The page itself is registered in Names like its children and passed to
            /// Owner.SetHostPage.
            /// </summary>
            internal void InitializePage(global::Pages.BindingPage ca)
            {
                Names.RegisterName(BindingNames.ResourceKeys.aLw(), ca);
                Owner.SetHostPage(ca);
                ca.CreationComplete();
}
            /// <summary>
            /// Tears down rather than builds, so it calls no CreationComplete; Detach runs before
            /// Reset.
            /// </summary>
            internal void ReleaseWorkers(global::Windows.UI.Xaml.FrameworkElement ca, object cb)
            {
                Owner.idw.Detach();
                Owner.idw.Reset();
            }
        }
    }

    /// <summary>
    /// Answers custom resource requests from markup by returning a value for each resource id.
    /// </summary>
    internal class CustomResourceLoader : Windows.UI.Xaml.Resources.CustomXamlResourceLoader
    {
        protected override object GetResource(string resourceId, string objectType, string propertyName, string propertyType)
        {
            // The value returned depends only on resourceId, which is passed to y.a.
            return y.a(resourceId);
        }
    }
}

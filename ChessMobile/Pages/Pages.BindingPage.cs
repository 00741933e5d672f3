/*
 * Gives the page typed access to its named elements: each getter reads an object from a backing
 * field and casts it to one concrete control type, and the matching setter writes a value of that
 * type to the same field. The elements up to HostPage go through an ElementInstance member on
 * fields ending in Subject. The menu entries, toggles and icons go through an Instance member on
 * fields ending in Holder, and the exit icon goes through ImageSlot01. Pairs share no state with
 * one another, so no call order is needed between them.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace Pages
{
    internal sealed partial class BindingPage : global::Windows.UI.Xaml.Controls.Page
    {
        /// <summary>
        /// Uses a direct cast, so an ElementInstance holding anything that is neither a TextBlock
        /// nor derived from one throws InvalidCastException here rather than yielding null; a null
        /// ElementInstance passes through the cast and comes back as null, so callers must check
        /// the result before reading or setting Text on it.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.TextBlock GetTitleBlock()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBlock)TitleBlockSubject.ElementInstance;
        }

        /// <summary>
        /// Does no validation of its own: the TextBlock parameter type is the only constraint,
        /// checked at compile time, and null is accepted and forwarded to ElementInstance
        /// unchanged.
        /// </summary>
        private void SetTitleBlock(global::Windows.UI.Xaml.Controls.TextBlock value)
        {
        	TitleBlockSubject.ElementInstance = value;
        }

        /// <summary>
        /// The cast target is StackPanel itself, so a Grid or any other Panel type fails it even
        /// though it shares the Panel base; only StackPanel or a class deriving from it comes back
        /// typed.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.StackPanel GetContentPanel()
        {
        	return (global::Windows.UI.Xaml.Controls.StackPanel)ContentPanelSubject.ElementInstance;
        }

        /// <summary>
        /// Because the parameter is StackPanel, a subclass instance can be stored here, and if
        /// ElementInstance hands the same object back, GetContentPanel returns it typed only as
        /// StackPanel, hiding the subclass members until the caller casts again.
        /// </summary>
        private void SetContentPanel(global::Windows.UI.Xaml.Controls.StackPanel value)
        {
        	ContentPanelSubject.ElementInstance = value;
        }

        /// <summary>
        /// PrimaryButton, CancelButton and the other Button pairs each read their own Subject
        /// field, so one Button object stored behind two fields is returned by both getters without
        /// either noticing the overlap.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.Button GetPrimaryButton()
        {
        	return (global::Windows.UI.Xaml.Controls.Button)PrimaryButtonSubject.ElementInstance;
        }

        private void SetPrimaryButton(global::Windows.UI.Xaml.Controls.Button value)
        {
        	PrimaryButtonSubject.ElementInstance = value;
        }

        /// <summary>
        /// Unlike its neighbours, this pair is public, so code outside the page can read or replace
        /// the secondary button; a reference obtained earlier from this getter keeps pointing at
        /// the old Button after a replacement rather than following the field.
        /// </summary>
        public global::Windows.UI.Xaml.Controls.Button GetSecondaryButton()
        {
        	return (global::Windows.UI.Xaml.Controls.Button)SecondaryButtonSubject.ElementInstance;
        }

        public void SetSecondaryButton(global::Windows.UI.Xaml.Controls.Button value)
        {
        	SecondaryButtonSubject.ElementInstance = value;
        }

        /// <summary>
        /// AppBarButton derives from Button and passes this cast, while HyperlinkButton derives
        /// only from ButtonBase and throws, so not every clickable control can sit behind
        /// CancelButtonSubject.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.Button GetCancelButton()
        {
        	return (global::Windows.UI.Xaml.Controls.Button)CancelButtonSubject.ElementInstance;
        }

        private void SetCancelButton(global::Windows.UI.Xaml.Controls.Button value)
        {
        	CancelButtonSubject.ElementInstance = value;
        }

        /// <summary>
        /// Public like the secondary-button pair; the cast targets TemplatedItemsPanel from
        /// App.Controls, so only that type or one derived from it survives the getter, and outside
        /// callers get the same null and cast rules as the page itself.
        /// </summary>
        public global::App.Controls.TemplatedItemsPanel GetItemView()
        {
        	return (global::App.Controls.TemplatedItemsPanel)ItemViewSubject.ElementInstance;
        }

        public void SetItemView(global::App.Controls.TemplatedItemsPanel value)
        {
        	ItemViewSubject.ElementInstance = value;
        }

        /// <summary>
        /// ItemSource here and RecordSource further down both cast to AttachedProperties from
        /// App.Flyouts, so the type system cannot tell them apart; an object meant for one and
        /// stored behind the other comes back from its getter without any error.
        /// </summary>
        private global::App.Flyouts.AttachedProperties GetItemSource()
        {
        	return (global::App.Flyouts.AttachedProperties)ItemSourceSubject.ElementInstance;
        }

        private void SetItemSource(global::App.Flyouts.AttachedProperties value)
        {
        	ItemSourceSubject.ElementInstance = value;
        }

        /// <summary>
        /// Casts to ComboBox, whereas FilterBox below casts to TextBox under a similar name; a
        /// TextBox stored behind FilterComboBoxSubject makes this getter throw
        /// InvalidCastException.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.ComboBox GetFilterComboBox()
        {
        	return (global::Windows.UI.Xaml.Controls.ComboBox)FilterComboBoxSubject.ElementInstance;
        }

        private void SetFilterComboBox(global::Windows.UI.Xaml.Controls.ComboBox value)
        {
        	FilterComboBoxSubject.ElementInstance = value;
        }

        /// <summary>
        /// Shares the ComboBox type with the filter pair but has its own Subject field, so the sort
        /// and filter combo boxes are read and replaced independently.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.ComboBox GetSortComboBox()
        {
        	return (global::Windows.UI.Xaml.Controls.ComboBox)SortComboBoxSubject.ElementInstance;
        }

        private void SetSortComboBox(global::Windows.UI.Xaml.Controls.ComboBox value)
        {
        	SortComboBoxSubject.ElementInstance = value;
        }

        /// <summary>
        /// ItemList, SelectionList and ResultList all cast to ListView; a GridView fails each of
        /// them because GridView and ListView are sibling classes under ListViewBase, not one
        /// derived from the other.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.ListView GetItemList()
        {
        	return (global::Windows.UI.Xaml.Controls.ListView)ItemListSubject.ElementInstance;
        }

        private void SetItemList(global::Windows.UI.Xaml.Controls.ListView value)
        {
        	ItemListSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.ListView GetSelectionList()
        {
        	return (global::Windows.UI.Xaml.Controls.ListView)SelectionListSubject.ElementInstance;
        }

        private void SetSelectionList(global::Windows.UI.Xaml.Controls.ListView value)
        {
        	SelectionListSubject.ElementInstance = value;
        }

        /// <summary>
        /// StatusText through NameText form a run of TextBlock pairs that follow the cast rule of
        /// GetTitleBlock; a RichTextBlock stored behind any of their fields throws, since
        /// RichTextBlock does not derive from TextBlock.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.TextBlock GetStatusText()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBlock)StatusTextSubject.ElementInstance;
        }

        private void SetStatusText(global::Windows.UI.Xaml.Controls.TextBlock value)
        {
        	StatusTextSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.TextBlock GetHeaderText()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBlock)HeaderTextSubject.ElementInstance;
        }

        private void SetHeaderText(global::Windows.UI.Xaml.Controls.TextBlock value)
        {
        	HeaderTextSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.TextBlock GetFooterText()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBlock)FooterTextSubject.ElementInstance;
        }

        private void SetFooterText(global::Windows.UI.Xaml.Controls.TextBlock value)
        {
        	FooterTextSubject.ElementInstance = value;
        }

        /// <summary>
        /// Returns the element rather than its text, so showing a count such as 12 means setting
        /// Text on the result; storing a fresh TextBlock through SetCountText does not carry the
        /// previous element's Text across, since the two are separate objects.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.TextBlock GetCountText()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBlock)CountTextSubject.ElementInstance;
        }

        private void SetCountText(global::Windows.UI.Xaml.Controls.TextBlock value)
        {
        	CountTextSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.TextBlock GetDateText()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBlock)DateTextSubject.ElementInstance;
        }

        private void SetDateText(global::Windows.UI.Xaml.Controls.TextBlock value)
        {
        	DateTextSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.TextBlock GetTimeText()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBlock)TimeTextSubject.ElementInstance;
        }

        private void SetTimeText(global::Windows.UI.Xaml.Controls.TextBlock value)
        {
        	TimeTextSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.TextBlock GetSizeText()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBlock)SizeTextSubject.ElementInstance;
        }

        private void SetSizeText(global::Windows.UI.Xaml.Controls.TextBlock value)
        {
        	SizeTextSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.TextBlock GetNameText()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBlock)NameTextSubject.ElementInstance;
        }

        private void SetNameText(global::Windows.UI.Xaml.Controls.TextBlock value)
        {
        	NameTextSubject.ElementInstance = value;
        }

        /// <summary>
        /// Sits between two runs of TextBlock pairs yet casts to StackPanel; when copying a
        /// neighbouring pair to add an element, the cast and the setter's parameter type have to
        /// name the same type, or the getter can throw for a value the setter accepted.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.StackPanel GetToolbarPanel()
        {
        	return (global::Windows.UI.Xaml.Controls.StackPanel)ToolbarPanelSubject.ElementInstance;
        }

        private void SetToolbarPanel(global::Windows.UI.Xaml.Controls.StackPanel value)
        {
        	ToolbarPanelSubject.ElementInstance = value;
        }

        /// <summary>
        /// LabelText through InfoText are the second run of TextBlock pairs, each with its own
        /// Subject field and the same null pass-through and InvalidCastException behaviour as the
        /// first.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.TextBlock GetLabelText()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBlock)LabelTextSubject.ElementInstance;
        }

        private void SetLabelText(global::Windows.UI.Xaml.Controls.TextBlock value)
        {
        	LabelTextSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.TextBlock GetValueText()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBlock)ValueTextSubject.ElementInstance;
        }

        private void SetValueText(global::Windows.UI.Xaml.Controls.TextBlock value)
        {
        	ValueTextSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.TextBlock GetDetailText()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBlock)DetailTextSubject.ElementInstance;
        }

        private void SetDetailText(global::Windows.UI.Xaml.Controls.TextBlock value)
        {
        	DetailTextSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.TextBlock GetNoteText()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBlock)NoteTextSubject.ElementInstance;
        }

        private void SetNoteText(global::Windows.UI.Xaml.Controls.TextBlock value)
        {
        	NoteTextSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.TextBlock GetHintText()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBlock)HintTextSubject.ElementInstance;
        }

        private void SetHintText(global::Windows.UI.Xaml.Controls.TextBlock value)
        {
        	HintTextSubject.ElementInstance = value;
        }

        /// <summary>
        /// ErrorText, WarningText and InfoText are distinct fields, and nothing in these accessors
        /// links them, so clearing or replacing one leaves the others as they were.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.TextBlock GetErrorText()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBlock)ErrorTextSubject.ElementInstance;
        }

        private void SetErrorText(global::Windows.UI.Xaml.Controls.TextBlock value)
        {
        	ErrorTextSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.TextBlock GetWarningText()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBlock)WarningTextSubject.ElementInstance;
        }

        private void SetWarningText(global::Windows.UI.Xaml.Controls.TextBlock value)
        {
        	WarningTextSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.TextBlock GetInfoText()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBlock)InfoTextSubject.ElementInstance;
        }

        private void SetInfoText(global::Windows.UI.Xaml.Controls.TextBlock value)
        {
        	InfoTextSubject.ElementInstance = value;
        }

        /// <summary>
        /// Children added to the returned StackPanel belong to that object, so if a different panel
        /// is later stored through SetSidePanel, those children stay on the old panel while the
        /// getter returns the new, separate one.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.StackPanel GetSidePanel()
        {
        	return (global::Windows.UI.Xaml.Controls.StackPanel)SidePanelSubject.ElementInstance;
        }

        private void SetSidePanel(global::Windows.UI.Xaml.Controls.StackPanel value)
        {
        	SidePanelSubject.ElementInstance = value;
        }

        /// <summary>
        /// Pairs with ItemSource on type: both return AttachedProperties, so only the field name
        /// decides which one a caller gets.
        /// </summary>
        private global::App.Flyouts.AttachedProperties GetRecordSource()
        {
        	return (global::App.Flyouts.AttachedProperties)RecordSourceSubject.ElementInstance;
        }

        private void SetRecordSource(global::App.Flyouts.AttachedProperties value)
        {
        	RecordSourceSubject.ElementInstance = value;
        }

        /// <summary>
        /// Casts to the TabView in Microsoft.UI.Xaml.Controls; the namespace, not the simple name,
        /// decides the type, so a Pivot or a TabView class from another namespace stored here
        /// throws InvalidCastException.
        /// </summary>
        private global::Microsoft.UI.Xaml.Controls.TabView GetMainTabs()
        {
        	return (global::Microsoft.UI.Xaml.Controls.TabView)MainTabsSubject.ElementInstance;
        }

        private void SetMainTabs(global::Microsoft.UI.Xaml.Controls.TabView value)
        {
        	MainTabsSubject.ElementInstance = value;
        }

        /// <summary>
        /// Public, so outside callers can swap the ContentHost held by StoreSubject; the getter
        /// only guarantees the result is a ContentHost or null, not which instance it is.
        /// </summary>
        public global::App.Flyouts.ContentHost GetStore()
        {
        	return (global::App.Flyouts.ContentHost)StoreSubject.ElementInstance;
        }

        public void SetStore(global::App.Flyouts.ContentHost value)
        {
        	StoreSubject.ElementInstance = value;
        }

        /// <summary>
        /// SaveButton, SaveMenuItem and SaveIcon are three separate elements behind three separate
        /// fields; nothing in these accessors ties them, so changing the button's state through the
        /// returned object leaves the menu item and icon untouched.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.Button GetSaveButton()
        {
        	return (global::Windows.UI.Xaml.Controls.Button)SaveButtonSubject.ElementInstance;
        }

        private void SetSaveButton(global::Windows.UI.Xaml.Controls.Button value)
        {
        	SaveButtonSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.Button GetResetButton()
        {
        	return (global::Windows.UI.Xaml.Controls.Button)ResetButtonSubject.ElementInstance;
        }

        private void SetResetButton(global::Windows.UI.Xaml.Controls.Button value)
        {
        	ResetButtonSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.StackPanel GetFormPanel()
        {
        	return (global::Windows.UI.Xaml.Controls.StackPanel)FormPanelSubject.ElementInstance;
        }

        private void SetFormPanel(global::Windows.UI.Xaml.Controls.StackPanel value)
        {
        	FormPanelSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.Button GetRefreshButton()
        {
        	return (global::Windows.UI.Xaml.Controls.Button)RefreshButtonSubject.ElementInstance;
        }

        private void SetRefreshButton(global::Windows.UI.Xaml.Controls.Button value)
        {
        	RefreshButtonSubject.ElementInstance = value;
        }

        /// <summary>
        /// Delete, Edit, Copy and Export buttons use the same Button cast; each setter's Button
        /// parameter rejects a MenuFlyoutItem such as the export menu item at compile time, since
        /// MenuFlyoutItem does not derive from Button.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.Button GetDeleteButton()
        {
        	return (global::Windows.UI.Xaml.Controls.Button)DeleteButtonSubject.ElementInstance;
        }

        private void SetDeleteButton(global::Windows.UI.Xaml.Controls.Button value)
        {
        	DeleteButtonSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.Button GetEditButton()
        {
        	return (global::Windows.UI.Xaml.Controls.Button)EditButtonSubject.ElementInstance;
        }

        private void SetEditButton(global::Windows.UI.Xaml.Controls.Button value)
        {
        	EditButtonSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.Button GetCopyButton()
        {
        	return (global::Windows.UI.Xaml.Controls.Button)CopyButtonSubject.ElementInstance;
        }

        private void SetCopyButton(global::Windows.UI.Xaml.Controls.Button value)
        {
        	CopyButtonSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.Button GetExportButton()
        {
        	return (global::Windows.UI.Xaml.Controls.Button)ExportButtonSubject.ElementInstance;
        }

        private void SetExportButton(global::Windows.UI.Xaml.Controls.Button value)
        {
        	ExportButtonSubject.ElementInstance = value;
        }

        /// <summary>
        /// FooterPanel is a StackPanel while FooterText above is a TextBlock; passing the text
        /// element to SetFooterPanel does not compile.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.StackPanel GetFooterPanel()
        {
        	return (global::Windows.UI.Xaml.Controls.StackPanel)FooterPanelSubject.ElementInstance;
        }

        private void SetFooterPanel(global::Windows.UI.Xaml.Controls.StackPanel value)
        {
        	FooterPanelSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.ListView GetResultList()
        {
        	return (global::Windows.UI.Xaml.Controls.ListView)ResultListSubject.ElementInstance;
        }

        private void SetResultList(global::Windows.UI.Xaml.Controls.ListView value)
        {
        	ResultListSubject.ElementInstance = value;
        }

        /// <summary>
        /// Returns an editable TextBox, while SearchHint below returns a display-only TextBlock;
        /// the two types are unrelated, so neither element passes the other's cast.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.TextBox GetSearchBox()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBox)SearchBoxSubject.ElementInstance;
        }

        private void SetSearchBox(global::Windows.UI.Xaml.Controls.TextBox value)
        {
        	SearchBoxSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.TextBlock GetSearchHint()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBlock)SearchHintSubject.ElementInstance;
        }

        private void SetSearchHint(global::Windows.UI.Xaml.Controls.TextBlock value)
        {
        	SearchHintSubject.ElementInstance = value;
        }

        /// <summary>
        /// FilterBox is a TextBox and FilterComboBox above is a ComboBox; code reading the filter
        /// must pick the accessor whose type matches the control it expects, because each cast
        /// rejects the other.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.TextBox GetFilterBox()
        {
        	return (global::Windows.UI.Xaml.Controls.TextBox)FilterBoxSubject.ElementInstance;
        }

        private void SetFilterBox(global::Windows.UI.Xaml.Controls.TextBox value)
        {
        	FilterBoxSubject.ElementInstance = value;
        }

        /// <summary>
        /// The only cast in this file to a Windows Community Toolkit type; every other accessor
        /// whose name ends in Panel uses StackPanel, and a StackPanel stored here fails because it
        /// is not a DockPanel.
        /// </summary>
        private global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel GetLayoutPanel()
        {
        	return (global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel)LayoutPanelSubject.ElementInstance;
        }

        private void SetLayoutPanel(global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel value)
        {
        	LayoutPanelSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.StackPanel GetSplitPanel()
        {
        	return (global::Windows.UI.Xaml.Controls.StackPanel)SplitPanelSubject.ElementInstance;
        }

        private void SetSplitPanel(global::Windows.UI.Xaml.Controls.StackPanel value)
        {
        	SplitPanelSubject.ElementInstance = value;
        }

        /// <summary>
        /// Internal rather than private or public, so other types in the same assembly can read or
        /// replace the root panel while code in other assemblies cannot reach this pair.
        /// </summary>
        internal global::Windows.UI.Xaml.Controls.StackPanel GetRootPanel()
        {
        	return (global::Windows.UI.Xaml.Controls.StackPanel)RootPanelSubject.ElementInstance;
        }

        internal void SetRootPanel(global::Windows.UI.Xaml.Controls.StackPanel value)
        {
        	RootPanelSubject.ElementInstance = value;
        }

        private global::Windows.UI.Xaml.Controls.StackPanel GetBodyPanel()
        {
        	return (global::Windows.UI.Xaml.Controls.StackPanel)BodyPanelSubject.ElementInstance;
        }

        private void SetBodyPanel(global::Windows.UI.Xaml.Controls.StackPanel value)
        {
        	BodyPanelSubject.ElementInstance = value;
        }

        /// <summary>
        /// Casts only to the base Page type, so any page, including a BindingPage since it derives
        /// from Page, satisfies the cast; callers needing members of a specific page must cast the
        /// result again and handle that cast failing.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.Page GetHostPage()
        {
        	return (global::Windows.UI.Xaml.Controls.Page)HostPageSubject.ElementInstance;
        }

        private void SetHostPage(global::Windows.UI.Xaml.Controls.Page value)
        {
        	HostPageSubject.ElementInstance = value;
        }

        /// <summary>
        /// First pair backed by a Holder field, read and written through its Instance member
        /// instead of ElementInstance; the cast rules stay the same, so null passes through and a
        /// non-Image object throws.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.Image GetLogo()
        {
        	return (global::Windows.UI.Xaml.Controls.Image)LogoHolder.Instance;
        }

        private void SetLogo(global::Windows.UI.Xaml.Controls.Image value)
        {
        	LogoHolder.Instance = value;
        }

        /// <summary>
        /// MenuFlyoutSubItem and MenuFlyoutItem both derive from MenuFlyoutItemBase but not from
        /// each other, so a plain MenuFlyoutItem behind FileMenuHolder makes this getter throw, and
        /// a sub-item behind an item holder does the same in reverse.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem GetFileMenu()
        {
        	return (global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem)FileMenuHolder.Instance;
        }

        private void SetFileMenu(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem value)
        {
        	FileMenuHolder.Instance = value;
        }

        /// <summary>
        /// ToggleMenuFlyoutItem derives from MenuFlyoutItem, so a toggle stored behind
        /// OpenMenuItemHolder passes this cast and comes back typed as a plain menu item.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.MenuFlyoutItem GetOpenMenuItem()
        {
        	return (global::Windows.UI.Xaml.Controls.MenuFlyoutItem)OpenMenuItemHolder.Instance;
        }

        private void SetOpenMenuItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem value)
        {
        	OpenMenuItemHolder.Instance = value;
        }

        private global::Windows.UI.Xaml.Controls.MenuFlyoutItem GetSaveMenuItem()
        {
        	return (global::Windows.UI.Xaml.Controls.MenuFlyoutItem)SaveMenuItemHolder.Instance;
        }

        private void SetSaveMenuItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem value)
        {
        	SaveMenuItemHolder.Instance = value;
        }

        private global::Windows.UI.Xaml.Controls.MenuFlyoutItem GetCloseMenuItem()
        {
        	return (global::Windows.UI.Xaml.Controls.MenuFlyoutItem)CloseMenuItemHolder.Instance;
        }

        private void SetCloseMenuItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem value)
        {
        	CloseMenuItemHolder.Instance = value;
        }

        private global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem GetEditMenu()
        {
        	return (global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem)EditMenuHolder.Instance;
        }

        private void SetEditMenu(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem value)
        {
        	EditMenuHolder.Instance = value;
        }

        /// <summary>
        /// From here on, image pairs mostly alternate with menu pairs; every getter with Icon in
        /// its name returns Image, so handing an icon to a menu item setter is a compile error
        /// rather than a run-time cast failure.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.Image GetCopyIcon()
        {
        	return (global::Windows.UI.Xaml.Controls.Image)CopyIconHolder.Instance;
        }

        private void SetCopyIcon(global::Windows.UI.Xaml.Controls.Image value)
        {
        	CopyIconHolder.Instance = value;
        }

        private global::Windows.UI.Xaml.Controls.MenuFlyoutItem GetUndoMenuItem()
        {
        	return (global::Windows.UI.Xaml.Controls.MenuFlyoutItem)UndoMenuItemHolder.Instance;
        }

        private void SetUndoMenuItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem value)
        {
        	UndoMenuItemHolder.Instance = value;
        }

        private global::Windows.UI.Xaml.Controls.Image GetPasteIcon()
        {
        	return (global::Windows.UI.Xaml.Controls.Image)PasteIconHolder.Instance;
        }

        private void SetPasteIcon(global::Windows.UI.Xaml.Controls.Image value)
        {
        	PasteIconHolder.Instance = value;
        }

        /// <summary>
        /// Casts to the custom MyToggleMenuFlyoutItem type rather than the platform
        /// ToggleMenuFlyoutItem, so a standard ToggleMenuFlyoutItem behind WrapToggleHolder throws
        /// here; only that custom type or a subclass of it passes.
        /// </summary>
        private global::IxreVik.WpfControls.MyToggleMenuFlyoutItem GetWrapToggle()
        {
        	return (global::IxreVik.WpfControls.MyToggleMenuFlyoutItem)WrapToggleHolder.Instance;
        }

        private void SetWrapToggle(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem value)
        {
        	WrapToggleHolder.Instance = value;
        }

        private global::Windows.UI.Xaml.Controls.Image GetCutIcon()
        {
        	return (global::Windows.UI.Xaml.Controls.Image)CutIconHolder.Instance;
        }

        private void SetCutIcon(global::Windows.UI.Xaml.Controls.Image value)
        {
        	CutIconHolder.Instance = value;
        }

        private global::IxreVik.WpfControls.MyToggleMenuFlyoutItem GetLineNumberToggle()
        {
        	return (global::IxreVik.WpfControls.MyToggleMenuFlyoutItem)LineNumberToggleHolder.Instance;
        }

        private void SetLineNumberToggle(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem value)
        {
        	LineNumberToggleHolder.Instance = value;
        }

        private global::Windows.UI.Xaml.Controls.Image GetSaveIcon()
        {
        	return (global::Windows.UI.Xaml.Controls.Image)SaveIconHolder.Instance;
        }

        private void SetSaveIcon(global::Windows.UI.Xaml.Controls.Image value)
        {
        	SaveIconHolder.Instance = value;
        }

        /// <summary>
        /// The LineNumber, Theme, Status and AutoSave toggles share WrapToggle's custom type, but
        /// each reads its own Holder, so a value stored in one holder is not returned by the other
        /// toggles' getters.
        /// </summary>
        private global::IxreVik.WpfControls.MyToggleMenuFlyoutItem GetThemeToggle()
        {
        	return (global::IxreVik.WpfControls.MyToggleMenuFlyoutItem)ThemeToggleHolder.Instance;
        }

        private void SetThemeToggle(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem value)
        {
        	ThemeToggleHolder.Instance = value;
        }

        private global::Windows.UI.Xaml.Controls.Image GetOpenIcon()
        {
        	return (global::Windows.UI.Xaml.Controls.Image)OpenIconHolder.Instance;
        }

        private void SetOpenIcon(global::Windows.UI.Xaml.Controls.Image value)
        {
        	OpenIconHolder.Instance = value;
        }

        private global::IxreVik.WpfControls.MyToggleMenuFlyoutItem GetStatusToggle()
        {
        	return (global::IxreVik.WpfControls.MyToggleMenuFlyoutItem)StatusToggleHolder.Instance;
        }

        private void SetStatusToggle(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem value)
        {
        	StatusToggleHolder.Instance = value;
        }

        private global::Windows.UI.Xaml.Controls.Image GetPrintIcon()
        {
        	return (global::Windows.UI.Xaml.Controls.Image)PrintIconHolder.Instance;
        }

        private void SetPrintIcon(global::Windows.UI.Xaml.Controls.Image value)
        {
        	PrintIconHolder.Instance = value;
        }

        /// <summary>
        /// The Print, Export, Share and Help menu items each sit right after their icon pair but
        /// are stored separately; setting an icon through SetPrintIcon does not attach it to the
        /// menu item, as these accessors only write the holder.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.MenuFlyoutItem GetPrintMenuItem()
        {
        	return (global::Windows.UI.Xaml.Controls.MenuFlyoutItem)PrintMenuItemHolder.Instance;
        }

        private void SetPrintMenuItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem value)
        {
        	PrintMenuItemHolder.Instance = value;
        }

        private global::Windows.UI.Xaml.Controls.Image GetExportIcon()
        {
        	return (global::Windows.UI.Xaml.Controls.Image)ExportIconHolder.Instance;
        }

        private void SetExportIcon(global::Windows.UI.Xaml.Controls.Image value)
        {
        	ExportIconHolder.Instance = value;
        }

        private global::Windows.UI.Xaml.Controls.MenuFlyoutItem GetExportMenuItem()
        {
        	return (global::Windows.UI.Xaml.Controls.MenuFlyoutItem)ExportMenuItemHolder.Instance;
        }

        private void SetExportMenuItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem value)
        {
        	ExportMenuItemHolder.Instance = value;
        }

        private global::Windows.UI.Xaml.Controls.Image GetShareIcon()
        {
        	return (global::Windows.UI.Xaml.Controls.Image)ShareIconHolder.Instance;
        }

        private void SetShareIcon(global::Windows.UI.Xaml.Controls.Image value)
        {
        	ShareIconHolder.Instance = value;
        }

        private global::Windows.UI.Xaml.Controls.MenuFlyoutItem GetShareMenuItem()
        {
        	return (global::Windows.UI.Xaml.Controls.MenuFlyoutItem)ShareMenuItemHolder.Instance;
        }

        private void SetShareMenuItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem value)
        {
        	ShareMenuItemHolder.Instance = value;
        }

        private global::Windows.UI.Xaml.Controls.Image GetHelpIcon()
        {
        	return (global::Windows.UI.Xaml.Controls.Image)HelpIconHolder.Instance;
        }

        private void SetHelpIcon(global::Windows.UI.Xaml.Controls.Image value)
        {
        	HelpIconHolder.Instance = value;
        }

        private global::Windows.UI.Xaml.Controls.MenuFlyoutItem GetHelpMenuItem()
        {
        	return (global::Windows.UI.Xaml.Controls.MenuFlyoutItem)HelpMenuItemHolder.Instance;
        }

        private void SetHelpMenuItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem value)
        {
        	HelpMenuItemHolder.Instance = value;
        }

        private global::Windows.UI.Xaml.Controls.Image GetAboutIcon()
        {
        	return (global::Windows.UI.Xaml.Controls.Image)AboutIconHolder.Instance;
        }

        private void SetAboutIcon(global::Windows.UI.Xaml.Controls.Image value)
        {
        	AboutIconHolder.Instance = value;
        }

        private global::IxreVik.WpfControls.MyToggleMenuFlyoutItem GetAutoSaveToggle()
        {
        	return (global::IxreVik.WpfControls.MyToggleMenuFlyoutItem)AutoSaveToggleHolder.Instance;
        }

        private void SetAutoSaveToggle(global::IxreVik.WpfControls.MyToggleMenuFlyoutItem value)
        {
        	AutoSaveToggleHolder.Instance = value;
        }

        /// <summary>
        /// Like FileMenu and EditMenu, only MenuFlyoutSubItem or a subclass passes this cast, so a
        /// plain menu item behind ViewMenuHolder throws.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem GetViewMenu()
        {
        	return (global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem)ViewMenuHolder.Instance;
        }

        private void SetViewMenu(global::Windows.UI.Xaml.Controls.MenuFlyoutSubItem value)
        {
        	ViewMenuHolder.Instance = value;
        }

        private global::Windows.UI.Xaml.Controls.Image GetSettingsIcon()
        {
        	return (global::Windows.UI.Xaml.Controls.Image)SettingsIconHolder.Instance;
        }

        private void SetSettingsIcon(global::Windows.UI.Xaml.Controls.Image value)
        {
        	SettingsIconHolder.Instance = value;
        }

        /// <summary>
        /// Returns the exit menu item as a plain MenuFlyoutItem; a toggle stored in
        /// ExitMenuItemHolder would also pass, since ToggleMenuFlyoutItem derives from
        /// MenuFlyoutItem, and it comes back without its toggle members visible.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.MenuFlyoutItem GetExitMenuItem()
        {
        	return (global::Windows.UI.Xaml.Controls.MenuFlyoutItem)ExitMenuItemHolder.Instance;
        }

        private void SetExitMenuItem(global::Windows.UI.Xaml.Controls.MenuFlyoutItem value)
        {
        	ExitMenuItemHolder.Instance = value;
        }

        private global::Windows.UI.Xaml.Controls.Image GetExitIcon()
        {
        	// Reads ImageSlot01 through the same Instance member the Holder fields expose and
        	// casts the result to Image, so the null pass-through and InvalidCastException rules
        	// of GetLogo hold here too.
        	return (global::Windows.UI.Xaml.Controls.Image)ImageSlot01.Instance;
        }
    }
}

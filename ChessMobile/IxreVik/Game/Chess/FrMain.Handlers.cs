namespace IxreVik.Game.Chess
{
	partial class FrMain
	{
		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class CommandContextOne
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference CanExecutePageReference;
			public global::Uno.UI.DataBinding.ManagedWeakReference ExecutePageReference;
			public void OnCanExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs e) => (CanExecutePageReference?.Target as FrMain)?.CommandOne_CanExecuteRequested(sender, e);
			public void OnExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.ExecuteRequestedEventArgs e) => (ExecutePageReference?.Target as FrMain)?.CommandOne_ExecuteRequested(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class CommandContextTwo
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference CanExecutePageReference;
			public global::Uno.UI.DataBinding.ManagedWeakReference ExecutePageReference;
			public void OnCanExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs e) => (CanExecutePageReference?.Target as FrMain)?.CommandTwo_CanExecuteRequested(sender, e);
			public void OnExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.ExecuteRequestedEventArgs e) => (ExecutePageReference?.Target as FrMain)?.CommandTwo_ExecuteRequested(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class CommandContextThree
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference CanExecutePageReference;
			public global::Uno.UI.DataBinding.ManagedWeakReference ExecutePageReference;
			public void OnCanExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs e) => (CanExecutePageReference?.Target as FrMain)?.CommandThree_CanExecuteRequested(sender, e);
			public void OnExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.ExecuteRequestedEventArgs e) => (ExecutePageReference?.Target as FrMain)?.CommandThree_ExecuteRequested(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class CommandContextFour
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference CanExecutePageReference;
			public global::Uno.UI.DataBinding.ManagedWeakReference ExecutePageReference;
			public void OnCanExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs e) => (CanExecutePageReference?.Target as FrMain)?.CommandFour_CanExecuteRequested(sender, e);
			public void OnExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.ExecuteRequestedEventArgs e) => (ExecutePageReference?.Target as FrMain)?.CommandFour_ExecuteRequested(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class CommandContextFive
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference CanExecutePageReference;
			public global::Uno.UI.DataBinding.ManagedWeakReference ExecutePageReference;
			public void OnCanExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs e) => (CanExecutePageReference?.Target as FrMain)?.CommandFive_CanExecuteRequested(sender, e);
			public void OnExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.ExecuteRequestedEventArgs e) => (ExecutePageReference?.Target as FrMain)?.CommandFive_ExecuteRequested(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class CommandContextSix
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference CanExecutePageReference;
			public global::Uno.UI.DataBinding.ManagedWeakReference ExecutePageReference;
			public void OnCanExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs e) => (CanExecutePageReference?.Target as FrMain)?.CommandSix_CanExecuteRequested(sender, e);
			public void OnExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.ExecuteRequestedEventArgs e) => (ExecutePageReference?.Target as FrMain)?.CommandSix_ExecuteRequested(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class CommandContextSeven
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference CanExecutePageReference;
			public global::Uno.UI.DataBinding.ManagedWeakReference ExecutePageReference;
			public void OnCanExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs e) => (CanExecutePageReference?.Target as FrMain)?.CommandSeven_CanExecuteRequested(sender, e);
			public void OnExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.ExecuteRequestedEventArgs e) => (ExecutePageReference?.Target as FrMain)?.CommandSeven_ExecuteRequested(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class ToggleContextOne
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference PageReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (PageReference?.Target as FrMain)?.ToggleContextOne_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class ToggleContextTwo
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference PageReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (PageReference?.Target as FrMain)?.ToggleContextTwo_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class ButtonContextOne
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference PageReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (PageReference?.Target as FrMain)?.ButtonContextOne_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class ToggleItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.ToggleItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class ToggleItemLoadedState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.ToggleItemLoaded_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class SubMenuState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnLoaded(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.SubMenu_Loaded(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class RoadmapItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.RoadmapItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class TextMenuItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.TextMenuItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class CommandMenuItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.CommandMenuItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class ActionMenuItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.ActionMenuItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class CheckItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.CheckItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class ToggleClickItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.ToggleClickItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class ClickItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.ClickItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class ResourceItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.ResourceItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class NewGameClickContext
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference PageReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (PageReference?.Target as FrMain)?.NewGame_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class ResumeClickContext
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference PageReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (PageReference?.Target as FrMain)?.Resume_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class SoundToggleContext
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference PageReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (PageReference?.Target as FrMain)?.SoundToggle_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class HelpLinkContext
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference PageReference;
			public void Invoke(global::Windows.UI.Xaml.Documents.Hyperlink sender, global::Windows.UI.Xaml.Documents.HyperlinkClickEventArgs e) => (PageReference?.Target as FrMain)?.HelpLink_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class AboutLinkContext
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference PageReference;
			public void Invoke(global::Windows.UI.Xaml.Documents.Hyperlink sender, global::Windows.UI.Xaml.Documents.HyperlinkClickEventArgs e) => (PageReference?.Target as FrMain)?.AboutLink_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class OptionsClickContext
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference PageReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (PageReference?.Target as FrMain)?.Options_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class ExitClickContext
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference PageReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (PageReference?.Target as FrMain)?.Exit_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class HelpClickContext
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference PageReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (PageReference?.Target as FrMain)?.Help_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class SizeChangedContext
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference PageReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.SizeChangedEventArgs e) => (PageReference?.Target as FrMain)?.SizeChanged_SizeChanged(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class DifficultySelectionContext
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference PageReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.Controls.SelectionChangedEventArgs e) => (PageReference?.Target as FrMain)?.Difficulty_SelectionChanged(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class ColorSelectionContext
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference PageReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.Controls.SelectionChangedEventArgs e) => (PageReference?.Target as FrMain)?.Color_SelectionChanged(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class MoveListSelectionContext
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference PageReference;
			public global::Uno.UI.DataBinding.ManagedWeakReference TapPageReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.Controls.SelectionChangedEventArgs e) => (PageReference?.Target as FrMain)?.MoveList_SelectionChanged(sender, e);
			public void Invoke(object sender, global::Windows.UI.Xaml.Input.TappedRoutedEventArgs e) => (TapPageReference?.Target as FrMain)?.MoveList_Tapped(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class FirstClickItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.FirstClickItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class SecondClickItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.SecondClickItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class ThirdClickItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.ThirdClickItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class FourthClickItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.FourthClickItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class FifthClickItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.FifthClickItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class SeventhClickItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.SeventhClickItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class EighthClickItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.EighthClickItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class SecondToggleMenuItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.SecondToggleMenuItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class TenthItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.TenthItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class EleventhItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.EleventhItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class TwelfthItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.TwelfthItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class ThirteenthItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.ThirteenthItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class FifteenthItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.FifteenthItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class SixteenthItemState
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference OwnerReference;
			public void OnClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (OwnerReference?.Target as FrMain)?.SixteenthItem_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class UndoMoveClickHandler
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference __WeakReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (__WeakReference?.Target as FrMain)?.UndoMove_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class RegretGoClickHandler
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference __WeakReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (__WeakReference?.Target as FrMain)?.RegretGo_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class RedoGoClickHandler
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference __WeakReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (__WeakReference?.Target as FrMain)?.RedoGo_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class TransitionGoClickHandler
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference __WeakReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (__WeakReference?.Target as FrMain)?.TransitionGo_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class StopEngineClickHandler
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference __WeakReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (__WeakReference?.Target as FrMain)?.StopEngine_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class VideosClickHandler
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference __WeakReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (__WeakReference?.Target as FrMain)?.Videos_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class HistoriesClickHandler
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference __WeakReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (__WeakReference?.Target as FrMain)?.Histories_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class FindHistoryMoveLoadedHandler
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference __WeakReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (__WeakReference?.Target as FrMain)?.FindHistoryMove_Loaded(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class ToolbarPositionTopClickHandler
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference __WeakReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (__WeakReference?.Target as FrMain)?.ToolbarPositionTop_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class ToolbarPositionBottomClickHandler
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference __WeakReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (__WeakReference?.Target as FrMain)?.ToolbarPositionBottom_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class ToolbarPositionLeftClickHandler
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference __WeakReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (__WeakReference?.Target as FrMain)?.ToolbarPositionLeft_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class EditBoardClickHandler
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference __WeakReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (__WeakReference?.Target as FrMain)?.EditBoard_Click(sender, e);
		}

		/// <summary>Reaches the page through a weak reference when its element raises the event.</summary>
		internal sealed class FindMateMoveClickHandler
		{
			public global::Uno.UI.DataBinding.ManagedWeakReference __WeakReference;
			public void Invoke(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => (__WeakReference?.Target as FrMain)?.FindMateMove_Click(sender, e);
		}

	}
}

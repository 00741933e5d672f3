using System;
using System.IO;
using App.Flyouts;
using log4net;

namespace IxreVik.Game.Chess
{
	partial class FrMain
	{
		/// <summary>
		/// One logger is shared by every handler of the page and is named after the page's full
		/// type name.
		/// </summary>
		private static readonly ILog log = MyLogManager.GetLogger(typeof(FrMain).FullName);

		private void CommandOne_CanExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs e)
		{
			log.Debug(nameof(CommandOne_CanExecuteRequested));
			// The command is enabled only while the session says the game should advance, and
			// executing it commits the turn.
			e.CanExecute = session.ShouldAdvance();
		}
		private void CommandOne_ExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.ExecuteRequestedEventArgs e)
		{
			log.Debug(nameof(CommandOne_ExecuteRequested));
			session.CommitTurn();
		}
		private void CommandTwo_CanExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs e)
		{
			log.Debug(nameof(CommandTwo_CanExecuteRequested));
			// Going back needs a move above the root. At depth 0 there is none, so the command is
			// disabled.
			e.CanExecute = session.MoveTree.GetCurrentDepth() > 0;
		}
		private void CommandTwo_ExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.ExecuteRequestedEventArgs e)
		{
			log.Debug(nameof(CommandTwo_ExecuteRequested));
			// This reuses the back button's path, so stepping back and redrawing behave the same.
			// RegretGo_Click never reads its event args, so passing null is harmless.
			RegretGo_Click(sender, null);
		}
		/// <summary>
		/// These handlers never set CanExecute, so their commands keep whatever state the args
		/// start with.
		/// </summary>
		private void CommandThree_CanExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs e) => log.Debug(nameof(CommandThree_CanExecuteRequested));
		private void CommandThree_ExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.ExecuteRequestedEventArgs e)
		{
			log.Debug(nameof(CommandThree_ExecuteRequested));
			ComputerGo();
		}
		/// <summary>Lets the engine play the side to move.</summary>
		internal void ComputerGo()
		{
			// Only the side to move is handed to the engine, and the other side is left as it was.
			// The task is not awaited, so the handler returns at once and sees no failure.
			if (session.CurrentSide() == ChessManSideType.Red)
			{
			    _ = session.SetRedEnabledAsync(true);
			}
			else
			{
			    _ = session.SetBlackEnabledAsync(true);
			}
		}
		private void CommandFour_CanExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs e) => log.Debug(nameof(CommandFour_CanExecuteRequested));
		private void CommandFour_ExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.ExecuteRequestedEventArgs e) => log.Debug(nameof(CommandFour_ExecuteRequested));
		private void CommandFive_CanExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs e) => log.Debug(nameof(CommandFive_CanExecuteRequested));
		private void CommandFive_ExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.ExecuteRequestedEventArgs e) => log.Debug(nameof(CommandFive_ExecuteRequested));
		private void CommandSix_CanExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs e) => log.Debug(nameof(CommandSix_CanExecuteRequested));
		private void CommandSix_ExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.ExecuteRequestedEventArgs e) => log.Debug(nameof(CommandSix_ExecuteRequested));
		private void CommandSeven_CanExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.CanExecuteRequestedEventArgs e)
		{
			log.Debug(nameof(CommandSeven_CanExecuteRequested));
			// Going forward needs at least one child of the current node to move to.
			e.CanExecute = session.MoveTree.CurrentNode().GetChildren().Count > 0;
		}
		private void CommandSeven_ExecuteRequested(global::Windows.UI.Xaml.Input.XamlUICommand sender, global::Windows.UI.Xaml.Input.ExecuteRequestedEventArgs e)
		{
			log.Debug(nameof(CommandSeven_ExecuteRequested));
			// The board is redrawn after the tree moves, so the view shows the new current node.
			session.MoveTree.MoveForward();
			ShowCurrentMove();
		}
		private void ToggleContextOne_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
		{
			log.Debug(nameof(ToggleContextOne_Click));
			ToggleClickItem_Click(sender, e);
		}
		private void ToggleContextTwo_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(ToggleContextTwo_Click));
		private void ButtonContextOne_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(ButtonContextOne_Click));
		private async void ToggleItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
		{
			log.Debug(nameof(ToggleItem_Click));
			try
			{
				var picker = new Windows.Storage.Pickers.FileOpenPicker();
				// FileOpenPicker refuses to open with no type filter. "*" lets any file through
				// and leaves the check to the record reader.
				picker.FileTypeFilter.Add("*");
				Windows.Storage.StorageFile file = await picker.PickSingleFileAsync();
				// The picker gives null when the user cancels, and then the game stays.
				if (file == null)
				{
					return;
				}
				// The record is read and its key built before the load starts. The stream is
				// closed only after the load has finished.
				using (Stream stream = await file.OpenStreamForReadAsync())
				{
					await session.LoadGameAsync(RecordFiles.BuildMoveKey(RecordFiles.ReadRecord(stream, file.Name)), false);
				}
			}
			catch (Exception ee)
			{
				log.Error(ee.Message, ee);
			}
		}
		private void ToggleItemLoaded_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(ToggleItemLoaded_Click));
		private void SubMenu_Loaded(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(SubMenu_Loaded));
		private void RoadmapItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(RoadmapItem_Click));
		private void TextMenuItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(TextMenuItem_Click));
		private void CommandMenuItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(CommandMenuItem_Click));
		private void ActionMenuItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
		{
			log.Debug(nameof(ActionMenuItem_Click));
			Exit_Click(sender, e);
		}
		private void CheckItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(CheckItem_Click));
		private void ToggleClickItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
		{
			log.Debug(nameof(ToggleClickItem_Click));
			// The flag is flipped before the refresh so the UI state is rebuilt from the new
			// value.
			isThinking = !isThinking;
			session.RefreshUiState();
		}
		private void ClickItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
		{
			log.Debug(nameof(ClickItem_Click));
			NewGame_Click(sender, e);
		}
		private void ResourceItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
		{
			log.Debug(nameof(ResourceItem_Click));
			ToggleClickItem_Click(sender, e);
		}
		private void NewGame_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
		{
			log.Debug(nameof(NewGame_Click));
			// A new game loads the start position with false, while Resume loads the current move
			// text with true.
			_ = session.LoadGameAsync(global::App.Flyouts.Board.StartingFen, false);
		}
		private void Resume_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
		{
			log.Debug(nameof(Resume_Click));
			_ = session.LoadGameAsync(session.CurrentMoveText(), true);
		}
		private void SoundToggle_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(SoundToggle_Click));
		private void HelpLink_Click(global::Windows.UI.Xaml.Documents.Hyperlink sender, global::Windows.UI.Xaml.Documents.HyperlinkClickEventArgs e) => log.Debug(nameof(HelpLink_Click));
		private void AboutLink_Click(global::Windows.UI.Xaml.Documents.Hyperlink sender, global::Windows.UI.Xaml.Documents.HyperlinkClickEventArgs e) => log.Debug(nameof(AboutLink_Click));
		private void Options_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(Options_Click));
		private void Exit_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
		{
			log.Debug(nameof(Exit_Click));
			// The record is saved before Exit, because the app ends once Exit is called.
			session.SaveRecordOnExit();
			Windows.UI.Xaml.Application.Current.Exit();
		}
		private void Help_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(Help_Click));
		private void SizeChanged_SizeChanged(object sender, global::Windows.UI.Xaml.SizeChangedEventArgs e) => log.Debug(nameof(SizeChanged_SizeChanged));
		private void Difficulty_SelectionChanged(object sender, global::Windows.UI.Xaml.Controls.SelectionChangedEventArgs e) => log.Debug(nameof(Difficulty_SelectionChanged));
		private void Color_SelectionChanged(object sender, global::Windows.UI.Xaml.Controls.SelectionChangedEventArgs e) => log.Debug(nameof(Color_SelectionChanged));
		private void MoveList_SelectionChanged(object sender, global::Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
		{
			log.Debug(nameof(MoveList_SelectionChanged));
			// SelectedIndex is -1 when no row is selected, and ShowMove receives that value as it
			// is.
			ShowMove(_moveList.SelectedIndex);
		}
		private void MoveList_Tapped(object sender, global::Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
		{
			log.Debug(nameof(MoveList_Tapped));
			// Tapping the row that is already selected raises no SelectionChanged, so the tap
			// shows the move again.
			ShowMove(_moveList.SelectedIndex);
		}
		private void FirstClickItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(FirstClickItem_Click));
		private void SecondClickItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(SecondClickItem_Click));
		private void ThirdClickItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(ThirdClickItem_Click));
		private void FourthClickItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(FourthClickItem_Click));
		private void FifthClickItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(FifthClickItem_Click));
		private void SeventhClickItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(SeventhClickItem_Click));
		private void EighthClickItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(EighthClickItem_Click));
		private void SecondToggleMenuItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(SecondToggleMenuItem_Click));
		private void TenthItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(TenthItem_Click));
		private void EleventhItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(EleventhItem_Click));
		private void TwelfthItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(TwelfthItem_Click));
		private void ThirteenthItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(ThirteenthItem_Click));
		private void FifteenthItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(FifteenthItem_Click));
		private void SixteenthItem_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(SixteenthItem_Click));
		internal void UndoMove_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
		{
			log.Debug(nameof(UndoMove_Click));
			session.CommitTurn();
		}
		internal void RegretGo_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
		{
			log.Debug(nameof(RegretGo_Click));
			// Every step through the tree is followed by ShowCurrentMove, so the board never lags
			// behind the node.
			session.MoveTree.MoveBack();
			ShowCurrentMove();
		}
		internal void RedoGo_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
		{
			log.Debug(nameof(RedoGo_Click));
			session.MoveTree.MoveForward();
			ShowCurrentMove();
		}
		private void TransitionGo_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(TransitionGo_Click));
		private void StopEngine_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
		{
			log.Debug(nameof(StopEngine_Click));
			session.StopAllEngines();
		}
		private void Videos_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(Videos_Click));
		private void Histories_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(Histories_Click));
		private void FindHistoryMove_Loaded(object sender, global::Windows.UI.Xaml.RoutedEventArgs e) => log.Debug(nameof(FindHistoryMove_Loaded));
		private void ToolbarPositionTop_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
		{
			log.Debug(nameof(ToolbarPositionTop_Click));
			// Top and left both pass true and bottom passes false. Only the left position is
			// vertical.
			PlaceToolbar(_niToolbarPositionTop, true, Windows.UI.Xaml.Controls.Orientation.Horizontal);
		}
		private void ToolbarPositionBottom_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
		{
			log.Debug(nameof(ToolbarPositionBottom_Click));
			PlaceToolbar(_niToolbarPositionBottom, false, Windows.UI.Xaml.Controls.Orientation.Horizontal);
		}
		private void ToolbarPositionLeft_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
		{
			log.Debug(nameof(ToolbarPositionLeft_Click));
			PlaceToolbar(_niToolbarPositionLeft, true, Windows.UI.Xaml.Controls.Orientation.Vertical);
		}
		private void EditBoard_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
		{
			log.Debug(nameof(EditBoard_Click));
			// The board is edited while the toggle is checked; the edited position then starts a game.
			_board.Editing = _btnEditBoard.IsChecked == true;
			// IsChecked is nullable, and only true keeps editing. False or null ends editing and
			// loads the board's text as a new game.
			if (!_board.Editing)
			{
				_ = session.LoadGameAsync(_board.ToString(), false);
			}
		}
		private void FindMateMove_Click(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
		{
			log.Debug(nameof(FindMateMove_Click));
			// When no mate move is found the result is null, which is shown as an empty hint so an
			// older hint is cleared.
			_hintText.Text = FindMateMove() ?? string.Empty;
		}
	}
}

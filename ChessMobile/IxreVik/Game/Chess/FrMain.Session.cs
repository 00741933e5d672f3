using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using App.Flyouts;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;

namespace IxreVik.Game.Chess
{
    // What the game session shows on the page and reads from it.
    partial class FrMain
    {
        private GameSession session;

        /// <summary>Starts the game on the page's board: the session, its engines and a new game.</summary>
        private async void StartSession()
        {
            session = new GameSession(_board);
            session.Start2();
            await session.InitializeEnginesAsync();
            await session.LoadGameAsync(global::App.Flyouts.Board.StartingFen, AppRuntime.Config2.RestoreLastSituationAfterStartup);
        }

        /// <summary>Shows a game result.</summary>
        internal void ShowResult(string text, Color color, bool show)
        {
            _winnerText.Text = text;
            _winnerText.Foreground = new SolidColorBrush(color);
        }

        /// <summary>Shows a status message.</summary>
        internal void b(string text) => _statusText.Text = text;

        /// <summary>Shows the book's state.</summary>
        internal void ShowBookState(string text) => _hintText.Text = text;

        /// <summary>Checks that an assembly was signed by the same key as the page's own.</summary>
        internal void b(Assembly assembly)
        {
            var own = typeof(FrMain).Assembly.GetName().GetPublicKeyToken() ?? new byte[0];
            var other = assembly.GetName().GetPublicKeyToken() ?? new byte[0];
            if (!own.SequenceEqual(other))
            {
                log.Error(assembly.FullName);
                b(assembly.FullName);
            }
        }

        internal void B(Assembly assembly) => b(assembly);

        internal void D(Assembly assembly) => b(assembly);

        /// <summary>Shows the engines in use.</summary>
        internal void ShowEngines()
        {
            _ = Dispatcher.RunAsync(CoreDispatcherPriority.Low, () =>
                _levelText.Text = string.Join(BindingNames.ResourceKeys.cv(), AppRuntime.Config2.EngineSettings.Where(s => s.IsChecked)
                    .Select(s => AppRuntime.Config2.EngineConfigItemByGuid(s.EngineGuid)?.Name)));
        }

        /// <summary>Shows the thinking time.</summary>
        internal void ShowThinkTime(string text) => _counterText.Text = text;

        /// <summary>Shows whose turn it is.</summary>
        internal void ShowTurn() => _turnText.Text = session.GetTurnLabel();

        /// <summary>Shows both clocks' remaining time.</summary>
        internal void ShowClocks()
        {
            _timerText.Text = session.RedRemainingTime().ToString(@"mm\:ss") + BindingNames.ResourceKeys.cv() + session.BlackRemainingTime().ToString(@"mm\:ss");
        }

        private bool fillingMoveList;

        /// <summary>Shows the moves of the game: the text of the line played, and the list of the
        /// moves of the selected line, the current one selected.</summary>
        internal void ShowMoves()
        {
            _moveText.Text = session.CurrentMoveText();
            var line = session.MoveTree.GetLineThroughCurrent().Skip(1).ToList();
            fillingMoveList = true;
            _moveList.ItemsSource = line.Select(n => n.Data.CnMove ?? n.Data.MoveStr).ToList();
            _moveList.SelectedIndex = session.MoveTree.GetCurrentDepth() - 1;
            fillingMoveList = false;
        }

        /// <summary>Shows the position after a move of the selected line (0 is the first).</summary>
        private void ShowMove(int index)
        {
            var line = session.MoveTree.GetLineThroughCurrent();
            if (fillingMoveList || index < 0 || index + 1 >= line.Count)
            {
                return;
            }
            session.MoveTree.MoveTo(line[index + 1]);
            ShowCurrentMove();
        }

        /// <summary>Shows the position at the move tree's cursor.</summary>
        private void ShowCurrentMove()
        {
            _board.ShowPosition(session.CurrentMoveText());
            ShowMoves();
        }

        /// <summary>Shows the toolbar at the top or the bottom of the page, its buttons in a row or a
        /// column, and checks the one position item chosen.</summary>
        private void PlaceToolbar(IxreVik.WpfControls.MyToggleMenuFlyoutItem chosen, bool top, Orientation orientation)
        {
            var toolbar = (StackPanel)FindName(BindingNames.ResourceKeys.iz());
            var root = (Panel)toolbar.Parent;
            root.Children.Remove(toolbar);
            root.Children.Insert(top ? 0 : root.Children.Count, toolbar);
            toolbar.Visibility = Visibility.Visible;
            ((global::App.Flyouts.AttachedProperties)toolbar.Children[0]).SetOrientation(orientation);
            foreach (var item in new[] { _niToolbarPositionTop, _niToolbarPositionBottom, _niToolbarPositionLeft })
            {
                item.IsChecked = item == chosen;
            }
        }

        /// <summary>A move of the side to move after which the other side has no move, or null.</summary>
        private string FindMateMove()
        {
            var side = session.CurrentSide();
            foreach (var move in MoveGenerator.GenerateMoves(_board.Pieces, side))
            {
                var after = new global::App.Flyouts.Board(_board.Pieces, _board.Pool, side);
                after.ApplyMove(move);
                if (MoveValidator.HasNoLegalMove(after.SideToMove, after.Grid))
                {
                    return move;
                }
            }
            return null;
        }

        /// <summary>A move is about to be shown: the last result and score go.</summary>
        internal void ClearResult()
        {
            _winnerText.Text = string.Empty;
            _scoreText.Text = string.Empty;
        }

        /// <summary>Shows the score of the position, as the engine saw it.</summary>
        internal void ShowScore()
        {
            var info = session.MoveTree.CurrentNode().Data.ThinkInfoData;
            _scoreText.Text = info == null ? string.Empty : info.Score.ToString();
        }

        /// <summary>Refreshes the commands that depend on the game.</summary>
        internal void RefreshCommands(bool force)
        {
            foreach (var key in new[] { BindingNames.ResourceKeys.SecondCommandKey(), BindingNames.ResourceKeys.SeventhCommandKey() })
            {
                (Resources[key] as Windows.UI.Xaml.Input.XamlUICommand)?.NotifyCanExecuteChanged();
            }
        }

        /// <summary>Whether moves are heard.</summary>
        internal bool IsSoundOn() => _soundToggle.IsChecked == true;

        /// <summary>The sound of a move: this device has none, so it is logged.</summary>
        internal void PlayMoveSound() => log.Debug(nameof(PlayMoveSound));

        /// <summary>The menu item that shows the board flipped.</summary>
        internal IxreVik.WpfControls.MyToggleMenuFlyoutItem FlipBoardMenuItem() => _mtmiFlipBoard;

        /// <summary>The toolbar toggle that shows the board flipped.</summary>
        internal ToggleButton FlipBoardToggle() => (ToggleButton)FindName(BindingNames.ResourceKeys.JA());

        internal TextBlock StatusTextBlock() => _statusText;

        internal FrameworkElement BoardView() => _board;

        /// <summary>The hidden-piece pool: the board keeps it.</summary>
        internal BoardControl GameBoard() => _board;

        private EngineList engineList;

        /// <summary>The list of the engines in use.</summary>
        internal EngineList UsedEngines() => engineList ?? (engineList = new EngineList(_historyList));

        internal sealed class EngineList
        {
            private readonly ListView list;

            public EngineList(ListView list)
            {
                this.list = list;
            }

            public List<EngineSetting> Settings
            {
                get => list.ItemsSource as List<EngineSetting>;
                set => list.ItemsSource = value;
            }
        }
    }
}

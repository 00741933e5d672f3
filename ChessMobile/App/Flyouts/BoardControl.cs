using System;
using System.Threading.Tasks;
using App.BoardThemes;
using App.Controls;
using Chess.PieceViews;
using log4net;
using Windows.Foundation;
using Windows.UI.Core;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

namespace App.Flyouts
{
    /// <summary>
    /// The board: shows a position with piece views on the theme's background, lets the user move
    /// a piece of the side to move by two taps (the piece, then a legal target), and plays the
    /// moves it is given after their delay. Every finished move is reported to the game session.
    /// Squares are Cell pixels wide; Red's back rank is at the bottom unless the board is flipped.
    /// </summary>
    internal class BoardControl : Canvas
    {
        public const double Cell = 40;

        private static readonly ILog log = MyLogManager.GetLogger(typeof(BoardControl).FullName);

        public delegate void PositionCallback(string position);

        /// <summary>The game session that the board reports to.</summary>
        internal GameSession Session;

        /// <summary>The pieces shown, [file, rank].</summary>
        internal BoardPiece[,] Pieces = new BoardPiece[9, 10];

        /// <summary>The hidden-piece pool: counts by [side, kind].</summary>
        internal int[,] Pool = new int[3, 7];

        /// <summary>The game the board plays; moves of another game are dropped.</summary>
        internal Guid GameId;

        /// <summary>The piece selected by the first tap, or null.</summary>
        internal ChessPieceView Selected;

        /// <summary>Whether the board has taken an engine move since the session's last request; it
        /// takes no other until the session clears this with its next request.</summary>
        internal bool MoveTaken;

        /// <summary>While set, a tapped piece moves to any square, outside the rules and the game.</summary>
        internal bool Editing;

        private ChessManSideType sideToMove = ChessManSideType.Red;
        private bool flipped;
        private PositionCallback positionCallback;

        public BoardControl()
        {
            Tapped += OnTapped;
            SizeChanged += (sender, e) => positionCallback?.Invoke(Session?.CurrentMoveText());
        }

        public ChessManSideType SideToMove() => sideToMove;

        public void SetSideToMove(ChessManSideType side) => sideToMove = side;

        /// <summary>Whether the board is shown flipped (Black at the bottom).</summary>
        public bool IsFlipped() => flipped;

        public void SetFlipped(bool value)
        {
            if (flipped != value)
            {
                flipped = value;
                DrawPieces();
            }
        }

        /// <summary>The user's side: the one at the bottom.</summary>
        public ChessManSideType UserSide() => flipped ? ChessManSideType.Black : ChessManSideType.Red;

        /// <summary>The side whose moves go to an outside move source: the user's opponent.</summary>
        public ChessManSideType OpponentSide() => ChessPiece.Opposite(UserSide());

        /// <summary>Registers what the board calls when it needs its position again.</summary>
        public void SetPositionCallback(PositionCallback callback) => positionCallback = callback;

        /// <summary>Shows a position given as FEN, optionally followed by its moves.</summary>
        public void ShowPosition(string position)
        {
            var board = new Board(position, false);
            Pieces = new BoardPiece[9, 10];
            for (int x = 0; x < 9; x++)
            {
                for (int y = 0; y < 10; y++)
                {
                    if (board.Grid[x, y] is ChessPiece piece)
                    {
                        var view = new ChessPieceView(piece);
                        view.SetWidth(Cell);
                        view.SetHeight(Cell);
                        Pieces[x, y] = view;
                    }
                }
            }
            Pool = (int[,])board.Pool.Clone();
            sideToMove = board.SideToMove;
            Selected = null;
            DrawPieces();
        }

        /// <summary>Draws the pieces at their squares.</summary>
        public void DrawPieces()
        {
            Children.Clear();
            Background = ThemedBoardConfig.Instance?.BoardBackgroundBrush;
            for (int x = 0; x < 9; x++)
            {
                for (int y = 0; y < 10; y++)
                {
                    if (Pieces[x, y] is ChessPieceView view)
                    {
                        var point = SquareOrigin(x, y);
                        SetLeft(view.Body(), point.X);
                        SetTop(view.Body(), point.Y);
                        Children.Add(view.Body());
                        view.UpdateHighlight();
                    }
                }
            }
        }

        /// <summary>Takes one move per request and plays it after a delay, if the board still shows
        /// the position it was asked on (a shown position, as after undo or redo, is a new one).</summary>
        public void PlayMoveAfterDelay(global::Pages.PendingMove move, double delayMs, Action done)
        {
            if (MoveTaken)
            {
                return;
            }
            var game = GameId;
            var shown = Pieces;
            var position = ToString();
            MoveTaken = true;
            Task.Delay(TimeSpan.FromMilliseconds(Math.Max(0, delayMs))).ContinueWith(_ => Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (game == GameId && shown == Pieces && position == ToString())
                {
                    var squares = Board.DecodeMove(move.Move);
                    Move(squares.From.X, squares.From.Y, squares.To.X, squares.To.Y);
                    done?.Invoke();
                }
            }));
        }

        /// <summary>Applies a pool command: ak adds one piece of the letter's kind, aL takes one.</summary>
        public void ApplyPoolCommand(string command)
        {
            foreach (var prefix in new[] { BindingNames.ResourceKeys.ak(), BindingNames.ResourceKeys.aL() })
            {
                if (command.StartsWith(prefix))
                {
                    var piece = ChessPiece.Parse(command.Substring(prefix.Length));
                    Pool[(int)piece.Side, (int)piece.Piece] += prefix == BindingNames.ResourceKeys.ak() ? 1 : -1;
                    return;
                }
            }
        }

        /// <summary>Shows Red's and Black's pools again: the pieces on the board show them.</summary>
        public void ShowRedPool() => DrawPieces();

        public void ShowBlackPool() => DrawPieces();

        public override string ToString()
        {
            return new Board(Pieces, Pool, sideToMove).ToFen(0, 1);
        }

        private Point SquareOrigin(int x, int y)
        {
            return flipped ? new Point((8 - x) * Cell, y * Cell) : new Point(x * Cell, (9 - y) * Cell);
        }

        private void OnTapped(object sender, TappedRoutedEventArgs e)
        {
            var point = e.GetPosition(this);
            int column = (int)(point.X / Cell), row = (int)(point.Y / Cell);
            if (column < 0 || column > 8 || row < 0 || row > 9)
            {
                return;
            }
            int x = flipped ? 8 - column : column, y = flipped ? row : 9 - row;
            var target = Pieces[x, y] as ChessPieceView;
            if (Editing)
            {
                Edit(x, y, target);
                return;
            }
            if (target != null && target.Side() == sideToMove)
            {
                Select(target);
                return;
            }
            if (Selected == null)
            {
                return;
            }
            int fx = -1, fy = -1;
            for (int i = 0; i < 9; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    if (Pieces[i, j] == Selected)
                    {
                        fx = i;
                        fy = j;
                    }
                }
            }
            var move = Board.EncodeMove(fx, fy, x, y);
            if (!MoveValidator.IsLegalMove(Pieces, sideToMove, move, true))
            {
                log.Info(move);
                return;
            }
            Select(null);
            Move(fx, fy, x, y);
        }

        /// <summary>Editing: a tap selects a piece, the next tap puts it on that square.</summary>
        private void Edit(int x, int y, ChessPieceView target)
        {
            if (Selected == null || Selected == target)
            {
                Select(Selected == target ? null : target);
                return;
            }
            for (int i = 0; i < 9; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    if (Pieces[i, j] == Selected)
                    {
                        Pieces[i, j] = null;
                    }
                }
            }
            Pieces[x, y] = Selected;
            Select(null);
            DrawPieces();
        }

        private void Select(ChessPieceView view)
        {
            Selected?.SetSelected(false);
            Selected = view;
            Selected?.SetSelected(true);
        }

        private void Move(int fx, int fy, int tx, int ty)
        {
            var view = (ChessPieceView)Pieces[fx, fy];
            Pieces[tx, ty] = view;
            Pieces[fx, fy] = null;
            DrawPieces();
            Session?.BoardMoved(GameId, view, fx, fy, tx, ty);
        }
    }
}

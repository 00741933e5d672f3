using System;
using App.Controls;

namespace App.Flyouts
{
    /// <summary>
    /// Null stands for no side; the numeric values index the [3, 7] piece pool.
    /// </summary>
    enum ChessManSideType
    {
        Null,
        Red,
        Black
    }

    /// <summary>
    /// 将 士 象 马 车 炮 卒 in the usual K A B N R C P order; the numeric values index the pool.
    /// </summary>
    enum ChessManType
    {
        将,
        士,
        象,
        马,
        车,
        炮,
        卒,
        King = 将
    }

    /// <summary>
    /// A piece on a board grid: the model ChessPiece, or the view ChessPieceView that wraps one.
    /// Both answer side, kind, hidden flag and label through the model they stand for. No fields,
    /// so ChessPiece's three fields stay its whole serialized state.
    /// </summary>
    [Serializable]
    abstract class BoardPiece
    {
        /// <summary>
        /// The model piece: the ChessPiece itself, or the one a view shows.
        /// </summary>
        protected abstract ChessPiece Model { get; }

        public ChessManSideType Side
        {
            get { return Model.Side; }
        }

        public ChessManType Piece
        {
            get { return Model.Piece; }
        }

        /// <summary>
        /// Hidden (face-down) piece; it moves as the kind it stands for.
        /// </summary>
        public bool IsRear
        {
            get { return Model.IsRear; }
        }

        public string Label
        {
            get { return Model.Label; }
        }

        /// <summary>
        /// Called by the view after its model changed; runs the redraw hook below.
        /// </summary>
        protected void UpdateVisual()
        {
            RefreshVisual();
        }

        /// <summary>
        /// Redraw hook, empty here. ChessPieceView declares a method of this name without override,
        /// so today its own method hides this one and is not reached from UpdateVisual.
        /// </summary>
        protected virtual void RefreshVisual()
        {
        }
    }

    /// <summary>
    /// The method forms the callers use: x.Side(), x.Piece(), x.IsRear() and x.Label(). They bind
    /// here even where x's type declares a property of the same name.
    /// </summary>
    static class BoardPieceExtensions
    {
        public static ChessManSideType Side(this BoardPiece piece)
        {
            return piece.Side;
        }

        public static ChessManType Piece(this BoardPiece piece)
        {
            return piece.Piece;
        }

        public static bool IsRear(this BoardPiece piece)
        {
            return piece.IsRear;
        }

        public static string Label(this BoardPiece piece)
        {
            return piece.Label;
        }
    }
}

/*
 * Models one Chinese-chess piece as a side, a piece type and a rear flag, and turns it into text.
 * FromChar and Parse build pieces from single letters: lowercase gives Black, uppercase gives Red,
 * and the letters d–j / D–J give the rear variants of the seven types. GetDisplayName,
 * GetNotationName, GetSuffix, GetShortName and Label map each piece to strings from
 * BindingNames.ResourceKeys, with separate tables per method. Static helpers compare two pieces by
 * value, flip a side, and report whether a piece type may cross the river. A piece's three values
 * are set only by its constructors, and the static logger is the only state shared across
 * instances.
 */
using log4net;
using App.Flyouts;
using IxreVik.Game.Chess;
using System;

namespace App.Controls
{
    /// <summary>
    /// The Serializable attribute covers this class's own fields side, piece and isRear.
    /// </summary>
    [Serializable]
    class ChessPiece : BoardPiece
    {
        /// <summary>
        /// Backing field for Side. It holds whatever value the constructor was given, including
        /// ChessManSideType.Null. The text methods below have no case for Null, so they fall back
        /// to their default strings for it.
        /// </summary>
        ChessManSideType side;
        ChessManType piece;
        /// <summary>
        /// Stays false unless the three-argument constructor sets it. FromChar sets it to true only
        /// for the letters d–j and D–J.
        /// </summary>
        bool isRear;

        /// <summary>
        /// The setter is private, so code outside this class cannot change a piece's side after it
        /// is constructed.
        /// </summary>
        public ChessManSideType Side
        {
            get { return side; }
            private set { side = value; }
        }

        public ChessManType Piece
        {
            get { return piece; }
            private set { piece = value; }
        }

        public bool IsRear
        {
            get { return isRear; }
            private set { isRear = value; }
        }

        /// <summary>
        /// Reading the base class's Model on a ChessPiece yields this same instance.
        /// </summary>
        protected override ChessPiece Model
        {
            get { return this; }
        }

        /// <summary>
        /// Compares by value, not by reference: two pieces count as equal when Side, Piece and
        /// IsRear all match. Two nulls count as equal, and exactly one null counts as unequal. For
        /// example, 'r' and 'd' both parse to a Black 车, but AreEqual returns false for them
        /// because only 'd' has IsRear set.
        /// </summary>
        public static bool AreEqual(BoardPiece left, BoardPiece right)
        {
            if (left == null && right == null)
            {
                return true;
            }
            else if (left == null && right != null)
            {
                return false;
            }
            else if (left != null && right == null)
            {
                return false;
            }
            else if (left.Side == right.Side && left.Piece == right.Piece && left.IsRear == right.IsRear)
            {
                // Reached only when both arguments are non-null, so the property reads cannot hit
                // a null.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Swaps Red and Black. Null, or any value outside the enum's named members, throws an
        /// Exception whose message is the aib() string followed by the side's name.
        /// </summary>
        public static ChessManSideType Opposite(ChessManSideType side)
        {
            switch (side)
            {
                // Null has no opposite, so it throws the same error as the default branch.
                case ChessManSideType.Null:
                    throw new Exception(BindingNames.ResourceKeys.aib() + side.ToString());
                case ChessManSideType.Red:
                    return ChessManSideType.Black;
                case ChessManSideType.Black:
                    return ChessManSideType.Red;
                default:
                    throw new Exception(BindingNames.ResourceKeys.aib() + side.ToString());
            }
        }

        /// <summary>
        /// Concatenates three parts: the enum name of Side, the cF() string, and the result of
        /// GetSuffix(). For a Red 车 that gives "Red" + cF() + aic(). The rear flag plays no part
        /// here.
        /// </summary>
        public string Label
        {
            get
            {
                return this.Side.ToString() + BindingNames.ResourceKeys.cF() + this.GetSuffix();
            }
        }

        /// <summary>
        /// Reads only the first character, so any characters after it are ignored; for example,
        /// "Nx" gives a non-rear Red 马. An empty string throws IndexOutOfRangeException from
        /// text[0], and a null string throws NullReferenceException. Both happen before FromChar is
        /// called.
        /// </summary>
        public static ChessPiece Parse(string text)
        {
            return FromChar(text[0]);
        }

        /// <summary>
        /// Case-sensitive table of 28 letters. The letters r n b a k c p map to 车 马 象 士 将 炮 卒 for
        /// Black, and their uppercase forms do the same for Red. The letters d e f g h i j map to
        /// the same seven types, in the same order, with IsRear set to true. Every call returns a
        /// new instance.
        /// </summary>
        public static ChessPiece FromChar(char letter)
        {
            ChessPiece result = null;
            switch (letter)
            {
                //黑方
                case 'r':
                    result = new ChessPiece(ChessManSideType.Black, ChessManType.车);
                    break;
                case 'n':
                    result = new ChessPiece(ChessManSideType.Black, ChessManType.马);
                    break;
                case 'b':
                    result = new ChessPiece(ChessManSideType.Black, ChessManType.象);
                    break;
                case 'a':
                    result = new ChessPiece(ChessManSideType.Black, ChessManType.士);
                    break;
                case 'k':
                    result = new ChessPiece(ChessManSideType.Black, ChessManType.将);
                    break;
                case 'c':
                    result = new ChessPiece(ChessManSideType.Black, ChessManType.炮);
                    break;
                case 'p':
                    result = new ChessPiece(ChessManSideType.Black, ChessManType.卒);
                    break;

                // Rear variants: d–j follow the same type order as r n b a k c p above. For
                // example, 'i' gives a rear Black 炮.
                case 'd':
                    result = new ChessPiece(ChessManSideType.Black, ChessManType.车, true);
                    break;
                case 'e':
                    result = new ChessPiece(ChessManSideType.Black, ChessManType.马, true);
                    break;
                case 'f':
                    result = new ChessPiece(ChessManSideType.Black, ChessManType.象, true);
                    break;
                case 'g':
                    result = new ChessPiece(ChessManSideType.Black, ChessManType.士, true);
                    break;
                case 'h':
                    result = new ChessPiece(ChessManSideType.Black, ChessManType.将, true);
                    break;
                case 'i':
                    result = new ChessPiece(ChessManSideType.Black, ChessManType.炮, true);
                    break;
                case 'j':
                    result = new ChessPiece(ChessManSideType.Black, ChessManType.卒, true);
                    break;
                //红方
                case 'R':
                    // The uppercase letters mirror the lowercase table exactly, but for the Red
                    // side.
                    result = new ChessPiece(ChessManSideType.Red, ChessManType.车);
                    break;
                case 'N':
                    result = new ChessPiece(ChessManSideType.Red, ChessManType.马);
                    break;
                case 'B':
                    result = new ChessPiece(ChessManSideType.Red, ChessManType.象);
                    break;
                case 'A':
                    result = new ChessPiece(ChessManSideType.Red, ChessManType.士);
                    break;
                case 'K':
                    result = new ChessPiece(ChessManSideType.Red, ChessManType.将);
                    break;
                case 'C':
                    result = new ChessPiece(ChessManSideType.Red, ChessManType.炮);
                    break;
                case 'P':
                    result = new ChessPiece(ChessManSideType.Red, ChessManType.卒);
                    break;
                case 'D':
                    result = new ChessPiece(ChessManSideType.Red, ChessManType.车, true);
                    break;
                case 'E':
                    result = new ChessPiece(ChessManSideType.Red, ChessManType.马, true);
                    break;
                case 'F':
                    result = new ChessPiece(ChessManSideType.Red, ChessManType.象, true);
                    break;
                case 'G':
                    result = new ChessPiece(ChessManSideType.Red, ChessManType.士, true);
                    break;
                case 'H':
                    result = new ChessPiece(ChessManSideType.Red, ChessManType.将, true);
                    break;
                case 'I':
                    result = new ChessPiece(ChessManSideType.Red, ChessManType.炮, true);
                    break;
                case 'J':
                    result = new ChessPiece(ChessManSideType.Red, ChessManType.卒, true);
                    break;

                // Any other character throws, so the result is never null. The message is the
                // aiC() string followed by the offending letter.
                default:
                    throw new Exception(BindingNames.ResourceKeys.aiC() + letter.ToString());
            }
            return result;
        }
        /// <summary>
        /// Picks a string by side and then by type; IsRear is ignored. Red and Black share the same
        /// keys for 车, 马 and 炮 (aic, aiD, aie) and use different keys for 象, 士, 将 and 卒. A side
        /// other than Red or Black returns the Ll() string.
        /// </summary>
        public string GetDisplayName()
        {
            // Default result, kept when the side is neither Red nor Black or the type has no case
            // in the nested switch.
            var name = BindingNames.ResourceKeys.Ll();
            switch (this.Side)
            {
                case ChessManSideType.Red:
                    var redType = this.Piece;
                    switch (redType)
                    {
                        case ChessManType.车:
                            name = BindingNames.ResourceKeys.aic(); break;
                        case ChessManType.马:
                            name = BindingNames.ResourceKeys.aiD(); break;
                        case ChessManType.象:
                            name = BindingNames.ResourceKeys.Iz(); break;
                        case ChessManType.士:
                            name = BindingNames.ResourceKeys.aid(); break;
                        case ChessManType.将:
                            name = BindingNames.ResourceKeys.aiE(); break;
                        case ChessManType.炮:
                            name = BindingNames.ResourceKeys.aie(); break;
                        case ChessManType.卒:
                            name = BindingNames.ResourceKeys.aiF(); break;
                    }
                    break;
                // The Black table differs from the Red one only for 象 (iA), 士 (aif), 将 (aiG) and 卒
                // (Iw).
                case ChessManSideType.Black:
                    switch (this.Piece)
                    {
                        case ChessManType.车:
                            name = BindingNames.ResourceKeys.aic(); break;
                        case ChessManType.马:
                            name = BindingNames.ResourceKeys.aiD(); break;
                        case ChessManType.象:
                            name = BindingNames.ResourceKeys.iA(); break;
                        case ChessManType.士:
                            name = BindingNames.ResourceKeys.aif(); break;
                        case ChessManType.将:
                            name = BindingNames.ResourceKeys.aiG(); break;
                        case ChessManType.炮:
                            name = BindingNames.ResourceKeys.aie(); break;
                        case ChessManType.卒:
                            name = BindingNames.ResourceKeys.Iw(); break;
                    }
                    break;
            }
            return name;
        }
        /// <summary>
        /// Unlike the other name methods, this one branches on IsRear first. Each of the 28
        /// combinations of rear flag, side and type reads a key that no other combination in this
        /// method uses. A side other than Red or Black returns the aig() string.
        /// </summary>
        public string GetNotationName()
        {
            // Also the default in GetSuffix and GetShortName. GetDisplayName uses Ll() instead.
            var name = BindingNames.ResourceKeys.aig();
            // Rear pieces read one set of 14 keys and non-rear pieces read a second, entirely
            // separate set of 14. Changing one branch does not affect the other.
            if (this.IsRear)
            {
                switch (this.Side)
                {
                    case ChessManSideType.Red:
                        var redType = this.Piece;
                        switch (redType)
                        {
                            case ChessManType.车:
                                name = BindingNames.ResourceKeys.bo();
                                break;
                            case ChessManType.马:
                                name = BindingNames.ResourceKeys.aik();
                                break;
                            case ChessManType.象:
                                name = BindingNames.ResourceKeys.aiL();
                                break;
                            case ChessManType.士:
                                name = BindingNames.ResourceKeys.bD();
                                break;
                            case ChessManType.将:
                                name = BindingNames.ResourceKeys.ail();
                                break;
                            case ChessManType.炮:
                                name = BindingNames.ResourceKeys.aiM();
                                break;
                            case ChessManType.卒:
                                name = BindingNames.ResourceKeys.bE();
                                break;
                        }
                        break;
                    case ChessManSideType.Black:
                        switch (this.Piece)
                        {
                            case ChessManType.车:
                                name = BindingNames.ResourceKeys.FF();
                                break;
                            case ChessManType.马:
                                name = BindingNames.ResourceKeys.aim();
                                break;
                            case ChessManType.象:
                                name = BindingNames.ResourceKeys.aiN();
                                break;
                            case ChessManType.士:
                                name = BindingNames.ResourceKeys.ain();
                                break;
                            case ChessManType.将:
                                name = BindingNames.ResourceKeys.aiO();
                                break;
                            case ChessManType.炮:
                                name = BindingNames.ResourceKeys.aio();
                                break;
                            case ChessManType.卒:
                                name = BindingNames.ResourceKeys.aiP();
                                break;
                        }
                        break;
                }
            }
            else
            {
                // Non-rear table, reached for every piece whose IsRear flag is false, including
                // all pieces built with the two-argument constructor.
                switch (this.Side)
                {
                    case ChessManSideType.Red:
                        var redType = this.Piece;
                        switch (redType)
                        {
                            case ChessManType.车:
                                name = BindingNames.ResourceKeys.aiH();
                                break;
                            case ChessManType.马:
                                name = BindingNames.ResourceKeys.ce();
                                break;
                            case ChessManType.象:
                                name = BindingNames.ResourceKeys.aih();
                                break;
                            case ChessManType.士:
                                name = BindingNames.ResourceKeys.aiI();
                                break;
                            case ChessManType.将:
                                name = BindingNames.ResourceKeys.Nk();
                                break;
                            case ChessManType.炮:
                                name = BindingNames.ResourceKeys.aii();
                                break;
                            case ChessManType.卒:
                                name = BindingNames.ResourceKeys.bC();
                                break;
                        }
                        break;
                    case ChessManSideType.Black:
                        var blackType = this.Piece;
                        switch (blackType)
                        {
                            case ChessManType.车:
                                name = BindingNames.ResourceKeys.aiJ();
                                break;
                            case ChessManType.马:
                                name = BindingNames.ResourceKeys.Fd();
                                break;
                            case ChessManType.象:
                                name = BindingNames.ResourceKeys.cs();
                                break;
                            case ChessManType.士:
                                name = BindingNames.ResourceKeys.aij();
                                break;
                            case ChessManType.将:
                                name = BindingNames.ResourceKeys.NL();
                                break;
                            case ChessManType.炮:
                                name = BindingNames.ResourceKeys.bT();
                                break;
                            case ChessManType.卒:
                                name = BindingNames.ResourceKeys.aiK();
                                break;
                        }
                        break;
                }
            }
            return name;
        }
        /// <summary>
        /// Used by Label. The Red table matches GetDisplayName except for 将, which reads aip() here
        /// instead of aiE(). The Black table differs from GetDisplayName for 车 (Iy), 马 (aiQ), 将
        /// (Ix) and 炮 (aiq). IsRear is ignored.
        /// </summary>
        public string GetSuffix()
        {
            var name = BindingNames.ResourceKeys.aig();
            switch (this.Side)
            {
                case ChessManSideType.Red:
                    var redType = this.Piece;
                    switch (redType)
                    {
                        case ChessManType.车:
                            name = BindingNames.ResourceKeys.aic();
                            break;
                        case ChessManType.马:
                            name = BindingNames.ResourceKeys.aiD();
                            break;
                        case ChessManType.象:
                            name = BindingNames.ResourceKeys.Iz();
                            break;
                        case ChessManType.士:
                            name = BindingNames.ResourceKeys.aid();
                            break;
                        case ChessManType.将:
                            name = BindingNames.ResourceKeys.aip();
                            break;
                        case ChessManType.炮:
                            name = BindingNames.ResourceKeys.aie();
                            break;
                        case ChessManType.卒:
                            name = BindingNames.ResourceKeys.aiF();
                            break;
                    }
                    break;
                // Black 象, 士 and 卒 read the same keys here as in GetDisplayName (iA, aif, Iw).
                case ChessManSideType.Black:
                    var blackType = this.Piece;
                    switch (blackType)
                    {
                        case ChessManType.车:
                            name = BindingNames.ResourceKeys.Iy();
                            break;
                        case ChessManType.马:
                            name = BindingNames.ResourceKeys.aiQ();
                            break;
                        case ChessManType.象:
                            name = BindingNames.ResourceKeys.iA();
                            break;
                        case ChessManType.士:
                            name = BindingNames.ResourceKeys.aif();
                            break;
                        case ChessManType.将:
                            name = BindingNames.ResourceKeys.Ix();
                            break;
                        case ChessManType.炮:
                            name = BindingNames.ResourceKeys.aiq();
                            break;
                        case ChessManType.卒:
                            name = BindingNames.ResourceKeys.Iw();
                            break;
                    }
                    break;
            }
            return name;
        }
        /// <summary>
        /// Same shape as GetSuffix, with these differences: Red 车 and 马 read Iy and aiQ (the keys
        /// Black uses), and Black 炮 reads aie (the key Red uses). As a result, both sides share the
        /// keys for 车, 马 and 炮, and differ for 象, 士, 将 and 卒.
        /// </summary>
        public string GetShortName()
        {
            var name = BindingNames.ResourceKeys.aig();
            switch (this.Side)
            {
                case ChessManSideType.Red:
                    var redType = this.Piece;
                    switch (redType)
                    {
                        case ChessManType.车:
                            name = BindingNames.ResourceKeys.Iy();
                            break;
                        case ChessManType.马:
                            name = BindingNames.ResourceKeys.aiQ();
                            break;
                        case ChessManType.象:
                            name = BindingNames.ResourceKeys.Iz();
                            break;
                        case ChessManType.士:
                            name = BindingNames.ResourceKeys.aid();
                            break;
                        case ChessManType.将:
                            name = BindingNames.ResourceKeys.aip();
                            break;
                        case ChessManType.炮:
                            name = BindingNames.ResourceKeys.aie();
                            break;
                        case ChessManType.卒:
                            name = BindingNames.ResourceKeys.aiF();
                            break;
                    }
                    break;
                // This table equals GetSuffix's Black table except for 炮, which reads aie() here
                // instead of aiq().
                case ChessManSideType.Black:
                    var blackType = this.Piece;
                    switch (blackType)
                    {
                        case ChessManType.车:
                            name = BindingNames.ResourceKeys.Iy();
                            break;
                        case ChessManType.马:
                            name = BindingNames.ResourceKeys.aiQ();
                            break;
                        case ChessManType.象:
                            name = BindingNames.ResourceKeys.iA();
                            break;
                        case ChessManType.士:
                            name = BindingNames.ResourceKeys.aif();
                            break;
                        case ChessManType.将:
                            name = BindingNames.ResourceKeys.Ix();
                            break;
                        case ChessManType.炮:
                            name = BindingNames.ResourceKeys.aie();
                            break;
                        case ChessManType.卒:
                            name = BindingNames.ResourceKeys.Iw();
                            break;
                    }
                    break;
            }
            return name;
        }
        /// <summary>
        /// Leaves IsRear at its default of false. FromChar uses this constructor for the 14 letters
        /// that are not rear variants.
        /// </summary>
        public ChessPiece(ChessManSideType side, ChessManType piece)
        {
            Side = side;
            Piece = piece;
        }
        /// <summary>
        /// Sets all three values. FromChar passes true here for the 14 rear letters.
        /// </summary>
        public ChessPiece(ChessManSideType side, ChessManType piece, bool isRear)
        {
            Side = side;
            Piece = piece;
            IsRear = isRear;
        }

        /// <summary>
        /// A single static logger shared by every ChessPiece. Its name comes from the Db() key.
        /// </summary>
        static readonly ILog log = MyLogManager.GetLogger(BindingNames.ResourceKeys.Db());
        /// <summary>
        /// Decides only by piece.Piece; the side and rear flag play no part. 将, 士 and 象 return
        /// false. Every other type, including any value outside the seven named cases, returns
        /// true. A null argument throws NullReferenceException when Piece is read.
        /// </summary>
        internal static bool CanCrossRiver(BoardPiece piece)
        {
            // Starts as true, so any type without an explicit false case is allowed to cross.
            var result = true;
            switch (piece.Piece)
            {
                case ChessManType.将:
                    result = false;
                    break;
                case ChessManType.士:
                    result = false;
                    break;
                case ChessManType.象:
                    result = false;
                    break;
                // These four cases leave the result true. They list the crossing types explicitly,
                // but behave the same as the default.
                case ChessManType.马:
                    break;
                case ChessManType.车:
                    break;
                case ChessManType.炮:
                    break;
                case ChessManType.卒:
                    break;
            }
            return result;
        }
    }
}

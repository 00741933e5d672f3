using System.Linq;
using App.Controls;
using App.Flyouts;
using Xunit;

public class RulesTests
{
    // Positions are FEN placements, ranks from Black's back rank (y 9) down to Red's (y 0).
    static Board Make(string placement, string side = "w")
    {
        // Fills the FEN fields after the side with "- - 0 1".
        return new Board(placement + " " + side + " - - 0 1", false);
    }

    static bool Legal(Board board, string move)
    {
        return MoveValidator.IsLegalMove(board.Grid, board.SideToMove, move, true);
    }

    [Fact]
    public void ElephantIsBlockedByItsEyeAndStaysOnItsSide()
    {
        Board free = Make("5k3/9/9/9/9/9/9/9/9/2B1K4");
        Assert.True(Legal(free, "c0e2"));
        Assert.True(Legal(free, "c0a2"));
        Assert.False(Legal(free, "c0c2"));
        // A pawn on d1 sits on the elephant's eye, the midpoint of c0 and e2.
        Assert.False(Legal(Make("5k3/9/9/9/9/9/9/9/3P5/2B1K4"), "c0e2"));
        Board atRiver = Make("5k3/9/9/9/9/2B6/9/9/9/4K4");
        // c4 is the last rank of Red's half, so e6 would cross the river.
        Assert.False(Legal(atRiver, "c4e6"));
        Assert.True(Legal(atRiver, "c4a2"));
    }

    [Fact]
    public void HorseIsBlockedByItsLeg()
    {
        Assert.True(Legal(Make("3k5/9/9/9/9/9/9/9/9/1N2K4"), "b0c2"));
        // The pawn on b1 is the leg for both b0c2 and b0a2. b0d1 uses c0 as its leg, which is
        // empty.
        Board blocked = Make("3k5/9/9/9/9/9/9/9/1P7/1N2K4");
        Assert.False(Legal(blocked, "b0c2"));
        Assert.False(Legal(blocked, "b0a2"));
        Assert.True(Legal(blocked, "b0d1"));
        Assert.False(Legal(blocked, "b0b2"));
    }

    [Fact]
    public void CannonTakesOverExactlyOneScreenAndChariotNeedsAnOpenLine()
    {
        // The chariot is on b7, one screen on b4, and the cannon on b2. A cannon needs exactly one
        // screen to capture, but may not jump it to b5.
        Board board = Make("3k5/9/1r7/9/9/1P7/9/1C7/9/R3K4");
        Assert.True(Legal(board, "b2b7"));
        Assert.False(Legal(board, "b2b5"));
        Assert.True(Legal(board, "b2b3"));
        Assert.False(Legal(Make("3k5/9/1r7/9/9/9/9/1C7/9/4K4"), "b2b7"));
        // Two screens, on b5 and b4, block the capture.
        Assert.False(Legal(Make("3k5/9/1r7/9/1P7/1P7/9/1C7/9/4K4"), "b2b7"));
        Assert.True(Legal(board, "a0a9"));
        Assert.False(Legal(board, "a0b1"));
        // The pawn on a1 blocks the chariot's file.
        Assert.False(Legal(Make("3k5/9/9/9/9/9/9/9/P8/R3K4"), "a0a5"));
    }

    [Fact]
    public void GeneralAndAdvisorsStayInThePalace()
    {
        Board board = Make("3k5/9/9/9/9/9/9/9/9/3AK4");
        Assert.True(Legal(board, "e0e1"));
        Assert.True(Legal(board, "e0f0"));
        // Two steps: the general moves one point at a time, even inside the palace.
        Assert.False(Legal(board, "e0e2"));
        Assert.True(Legal(board, "d0e1"));
        Assert.False(Legal(board, "d0c1"));
        Board edge = Make("5k3/9/9/9/9/9/9/3K5/9/9");
        Assert.True(Legal(edge, "d2e2"));
        // c2 and d3 lie outside the palace of d0 to f2.
        Assert.False(Legal(edge, "d2c2"));
        Assert.False(Legal(edge, "d2d3"));
        // The advisor on d9 may not step out of Black's palace to c8.
        Assert.False(Legal(Make("3a1k3/9/9/9/9/9/9/9/9/4K4", "b"), "d9c8"));
    }

    [Fact]
    public void SoldiersGoForwardAndSidewaysOnlyAcrossTheRiver()
    {
        // The pawn on e3 has not crossed the river and may only advance. The pawn on e5 has
        // crossed and may also step sideways, but never back.
        Board red = Make("3k5/9/9/9/4P4/9/4P4/9/9/5K3");
        Assert.True(Legal(red, "e3e4"));
        Assert.False(Legal(red, "e3d3"));
        Assert.False(Legal(red, "e3e2"));
        Assert.True(Legal(red, "e5d5"));
        Assert.True(Legal(red, "e5e6"));
        Assert.False(Legal(red, "e5e4"));
        // Black's pawns move down the board: e6 is still on Black's side and e4 has crossed.
        Board black = Make("3k5/9/9/4p4/9/4p4/9/9/9/5K3", "b");
        Assert.True(Legal(black, "e6e5"));
        Assert.False(Legal(black, "e6d6"));
        Assert.True(Legal(black, "e4d4"));
        Assert.False(Legal(black, "e4e5"));
    }

    [Fact]
    public void GeneralsMayNotFaceEachOther()
    {
        // Generals on e9 and e0 with a chariot on e5 between them. Leaving the file exposes them;
        // e5e6 keeps the screen.
        Board screened = Make("4k4/9/9/9/4R4/9/9/9/9/4K4");
        Assert.False(Legal(screened, "e5a5"));
        Assert.True(Legal(screened, "e5e6"));
        Assert.False(Legal(Make("4k4/9/9/9/9/9/9/9/9/3K5"), "d0e0"));
        // Generals facing on an open file counts as Red in check.
        Assert.True(MoveRules.InCheck(Make("4k4/9/9/9/9/9/9/9/9/4K4").Grid, ChessManSideType.Red));
        Assert.False(MoveRules.CanMove(screened.Grid, ChessManSideType.Black, 4, 5, 0, 5, false));
        Assert.True(MoveRules.CanMove(screened.Grid, ChessManSideType.Red, 4, 5, 0, 5, false));
    }

    [Fact]
    public void CheckMustBeAnswered()
    {
        // The rook on e8 checks along the e file. a1e1 blocks and e0f0 steps aside. e0d0 would
        // face Black's general on d9.
        Board board = Make("3k5/4r4/9/9/9/9/9/9/R8/4K4");
        Assert.True(MoveRules.InCheck(board.Grid, ChessManSideType.Red));
        // Sorted so the check does not depend on generation order.
        Assert.Equal(new[] { "a1e1", "e0f0" }, MoveGenerator.GenerateMoves(board.Grid, ChessManSideType.Red).OrderBy(m => m).ToArray());
        Assert.False(Legal(board, "e0d0"));
        Assert.False(Legal(board, "a1a5"));
    }

    [Fact]
    public void MateAndStalemateLeaveNoMove()
    {
        // Chariots on a9 and a8 hold ranks 9 and 8, and d9 faces Red's general on the d file.
        Board mate = Make("R3k4/R8/9/9/9/9/9/9/9/3K5", "b");
        Assert.True(MoveRules.InCheck(mate.Grid, ChessManSideType.Black));
        Assert.True(MoveValidator.HasNoLegalMove(ChessManSideType.Black, mate.Grid));
        // Not in check, yet e8 is covered by the a8 chariot, f9 by the f8 pawn, and d9 faces Red's
        // general.
        Board stalemate = Make("4k4/R4P3/9/9/9/9/9/9/9/3K5", "b");
        Assert.False(MoveRules.InCheck(stalemate.Grid, ChessManSideType.Black));
        Assert.True(MoveValidator.HasNoLegalMove(ChessManSideType.Black, stalemate.Grid));
        Assert.False(MoveValidator.HasNoLegalMove(ChessManSideType.Red, new Board(Board.StartingFen, false).Grid));
    }

    /// <summary>
    /// Counts leaf positions depth plies down. Each move is played on a clone so the parent board
    /// stays unchanged.
    /// </summary>
    static long Perft(Board board, int depth)
    {
        long count = 0;
        foreach (string move in MoveGenerator.GenerateMoves(board.Grid, board.SideToMove))
        {
            Board next = board.Clone();
            next.ApplyMove(move);
            count += depth > 1 ? Perft(next, depth - 1) : 1;
        }
        return count;
    }

    [Fact]
    public void MoveCountsFromTheStartMatchTheKnownPerft()
    {
        Board start = new Board(Board.StartingFen, false);
        Assert.Equal(44, Perft(start, 1));
        Assert.Equal(1920, Perft(start, 2));
        // Depth 3 builds about 80,000 boards, the slowest step in this class.
        Assert.Equal(79666, Perft(start, 3));
    }

    [Fact]
    public void FenRoundTripsAndMovesReplay()
    {
        Assert.Equal(Board.StartingFen, new Board(Board.StartingFen, false).ToFen(0, 1));
        FenInfo info = Board.ParseFen(Board.StartingFen);
        Assert.Equal(Board.StartingFen, Board.BuildFen(info.Placement, info.SideToMove, info.Castling, info.HalfMoveClock, info.FullMoveNumber));
        // With no moves, Moves is the empty string, not null.
        Assert.Equal("", info.Moves);
        Assert.Equal(Board.StartingFen, Board.BuildFenText(new Board(Board.StartingFen, false).Grid, null, ChessManSideType.Red, 0, 1));
        string text = Board.StartingFen + BindingNames.ResourceKeys.cz() + "h2e2" + BindingNames.ResourceKeys.cv() + "h9g7";
        FenInfo parts = Board.ParseFen(text);
        Assert.Equal("h2e2 h9g7", parts.Moves);
        // After two plies the side to move is Red again, worked out from the moves.
        Assert.Equal(ChessManSideType.Red, Board.ParseSide(parts.SideToMove, parts.Moves));
        Board played = new Board(text, false);
        Assert.Equal(ChessManSideType.Red, played.SideToMove);
        Assert.Equal("rnbakab1r/9/1c4nc1/p1p1p1p1p/9/9/P1P1P1P1P/1C2C4/9/RNBAKABNR w - - 0 1", played.ToFen(0, 1));
        // A FEN holding only placement and side gets "- - 0 1" filled in.
        Assert.Equal("4k4/9/9/9/9/9/9/9/9/3K5 b - - 0 1", new Board("4k4/9/9/9/9/9/9/9/9/3K5 b", false).ToFen(0, 1));
        Board hidden = Make("4k4/9/9/9/9/9/9/9/9/D2K5");
        // The D on a0 comes back as a hidden piece whose Piece() is 车. The pool count set here
        // must survive ToFen and parsing.
        hidden.Pool[(int)ChessManSideType.Red, (int)ChessManType.马] = 2;
        Board again = new Board(hidden.ToFen(0, 1), false);
        Assert.True(again.Grid[0, 0].IsRear() && again.Grid[0, 0].Piece() == ChessManType.车);
        Assert.Equal(2, again.Pool[(int)ChessManSideType.Red, (int)ChessManType.马]);
        Assert.True(Board.SameBoard(hidden, again, true));
    }

    [Fact]
    public void MoveTextsAreCheckedAndCommandsTold()
    {
        Board start = new Board(Board.StartingFen, false);
        string cv = BindingNames.ResourceKeys.cv();
        // Checking stops at the first illegal move: a0a5 runs into the a3 pawn, so b0c2 is dropped
        // though legal. The case of each kept move is unchanged.
        Assert.Equal(new[] { "H2E2", "h9g7" }, start.ValidateMoveText("H2E2" + cv + "h9g7" + cv + "a0a5" + cv + "b0c2").ToArray());
        Assert.True(Board.IsMoveCommand("h2e2"));
        Assert.False(Board.IsMoveCommand(BindingNames.ResourceKeys.ak() + "h2e2"));
        // Files run a to i, so j2 is off the board.
        Assert.False(Board.IsMoveCommand("j2e2"));
        SearchContext m = Board.DecodeMove("h2e2");
        Assert.Equal("h2e2", Board.EncodeMove(m.From.X, m.From.Y, m.To.X, m.To.Y));
        Board put = start.Clone();
        ChessPiece knight = new ChessPiece(ChessManSideType.Red, ChessManType.马);
        // Neither command changes the side to move. Grid[4, 4] is e4, and the clone leaves start
        // untouched.
        put.ApplyMove(BindingNames.ResourceKeys.cT() + "e4" + knight.GetNotationName());
        put.ApplyMove(BindingNames.ResourceKeys.ak() + knight.GetNotationName());
        Assert.True(ChessPiece.AreEqual(knight, put.Grid[4, 4]));
        Assert.Equal(1, put.Pool[(int)ChessManSideType.Red, (int)ChessManType.马]);
        Assert.Equal(ChessManSideType.Red, put.SideToMove);
        Assert.Null(start.Grid[4, 4]);
    }

    [Fact]
    public void DescribeChangeFindsTheOneMove()
    {
        Board start = new Board(Board.StartingFen, false);
        Board after = start.Clone();
        after.ApplyMove("h2e2");
        Assert.Equal("h2e2", Board.DescribeChange(after.Grid, start.Grid));
        after.ApplyMove("h9g7");
        // Two moves apart, or no change at all, gives null.
        Assert.Null(Board.DescribeChange(after.Grid, start.Grid));
        Assert.Null(Board.DescribeChange(start.Grid, start.Grid));
        Board take = start.Clone();
        // A capture, the cannon taking the horse on b9, is still described as one move.
        take.ApplyMove("b2b9");
        Assert.Equal("b2b9", Board.DescribeChange(take.Grid, start.Grid));
        Assert.False(Board.SameBoard(start, take, false));
    }

    [Fact]
    public void PositionKeysMatchTheirMirrors()
    {
        Board start = new Board(Board.StartingFen, false);
        // The starting position is its own mirror, so both keys agree.
        Assert.Equal(ZobristKey.Compute(start), ZobristKey.ComputeMirror(start));
        Board right = start.Clone();
        right.ApplyMove("h2e2");
        Board left = start.Clone();
        left.ApplyMove("b2e2");
        Assert.NotEqual(ZobristKey.Compute(start), ZobristKey.Compute(right));
        // h2e2 and b2e2 mirror each other across the e file.
        Assert.Equal(ZobristKey.Compute(right), PositionHasher.ComputeMirroredKey(left));
        Assert.Equal(PositionHasher.ComputeKey(start), ZobristKey.Compute(new Board(Board.StartingFen, false)));
        // Same placement with Black to move gives a different key, so the side is part of it.
        Assert.NotEqual(ZobristKey.Compute(start), ZobristKey.Compute(Make(start.ToFen(0, 1).Split(' ')[0], "b")));
    }
}

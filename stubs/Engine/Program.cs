// Stand-in for the engine program the user supplies: none that speaks this app's commands can be
// had (they are hidden strings). It speaks each adapter's dialect through the ResourceKeys members
// the adapters write and read, and plays a move it computes from the position it is given with the
// app's rules code: the biggest capture, else the first legal move.
//
//   StandInEngine.exe [uci|pf|ready|timed] [trace=FILE]
//
// uci: GameEngine's dialect (and the probe's); pf: the same, with the ready reply carrying the PF
// marker (the kind EncryptedEngine talks to); ready: ReadyEngine's; timed: TimedEngine's.
// trace=FILE appends every line received to FILE.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using App.EngineHost;
using App.Flyouts;
using ResourceKeys = BindingNames.ResourceKeys;

namespace StandInEngine
{
    internal static class Program
    {
        // Piece values by ChessManType (K A B N R C P); the general counts only when taken.
        private static readonly int[] Values = { 10000, 200, 200, 400, 900, 450, 100 };
        private static string dialect;
        private static StreamWriter trace;
        private static Board board = new Board(Board.StartingFen, false);
        private static List<string> only = new List<string>();
        private static List<string> banned = new List<string>();
        // A search without limit, or a ponder search: answered on stop or ponder hit.
        private static bool waiting;

        private static int Main(string[] args)
        {
            dialect = args.FirstOrDefault(a => !a.Contains("=")) ?? "uci";
            string path = args.Where(a => a.StartsWith("trace=")).Select(a => a.Substring(6)).FirstOrDefault();
            if (path != null)
            {
                trace = new StreamWriter(path, true) { AutoFlush = true };
            }
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false)) { AutoFlush = true });
            TextReader input = new StreamReader(Console.OpenStandardInput(), new UTF8Encoding(false));
            string line;
            while ((line = input.ReadLine()) != null)
            {
                trace?.WriteLine(line);
                try
                {
                    if (!(dialect == "timed" ? Timed(line.Trim()) : dialect == "ready" ? Ready(line.Trim()) : Uci(line.Trim())))
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
            }
            return 0;
        }

        /// <summary>GameEngine: ready query, position, searches (limited ones answered at once).</summary>
        private static bool Uci(string line)
        {
            string key = Match(line, ResourceKeys.aPM(), ResourceKeys.aPn(), ResourceKeys.aPO(), ResourceKeys.amv(), ResourceKeys.aPv(), ResourceKeys.aPw(), ResourceKeys.aPX());
            string rest = key == null ? null : line.Substring(key.Length);
            if (key == ResourceKeys.aPM())
            {
                Say(ResourceKeys.aPm() + (dialect == "pf" ? " " + ResourceKeys.aPN() : ""));
            }
            else if (key == ResourceKeys.aPn())
            {
                return false;
            }
            else if ((key == ResourceKeys.aPO() || key == ResourceKeys.amv()) && waiting)
            {
                Answer();
            }
            else if (key == ResourceKeys.aPv())
            {
                SetPosition(rest);
            }
            else if (key == ResourceKeys.aPw() || key == ResourceKeys.aPX())
            {
                // The moves after api are the only ones allowed; none listed allows all.
                int at = rest.IndexOf(ResourceKeys.api(), StringComparison.Ordinal);
                only = at < 0 ? new List<string>() : Moves(rest.Substring(at + ResourceKeys.api().Length));
                Go(key == ResourceKeys.aPw() || rest.StartsWith(ResourceKeys.aPx(), StringComparison.Ordinal));
            }
            return true;
        }

        /// <summary>ReadyEngine: handshake, position and banned moves, searches.</summary>
        private static bool Ready(string line)
        {
            string key = Match(line, ResourceKeys.aPQ(), ResourceKeys.aPn(), ResourceKeys.aPO(), ResourceKeys.amv(), ResourceKeys.aPv(), ResourceKeys.aPW(), ResourceKeys.aPw(), ResourceKeys.aPX());
            string rest = key == null ? null : line.Substring(key.Length);
            if (key == ResourceKeys.aPQ())
            {
                Say(ResourceKeys.aPp());
            }
            else if (key == ResourceKeys.aPn())
            {
                return false;
            }
            else if ((key == ResourceKeys.aPO() || key == ResourceKeys.amv()) && waiting)
            {
                Answer();
            }
            else if (key == ResourceKeys.aPv())
            {
                SetPosition(rest);
            }
            else if (key == ResourceKeys.aPW())
            {
                banned = Moves(rest);
            }
            else if (key == ResourceKeys.aPw() || key == ResourceKeys.aPX())
            {
                Go(key == ResourceKeys.aPw() || rest.StartsWith(ResourceKeys.aPx(), StringComparison.Ordinal));
            }
            return true;
        }

        /// <summary>TimedEngine: a bare FEN, one command per move, limits, then go; the quit on ping.</summary>
        private static bool Timed(string line)
        {
            string key = Match(line, ResourceKeys.app(), ResourceKeys.apQ(), ResourceKeys.amV(), ResourceKeys.aig());
            string rest = key == null ? null : line.Substring(key.Length).Trim();
            if (key == ResourceKeys.app())
            {
                SetPosition(rest);
            }
            else if (key == ResourceKeys.apQ() && rest.Length > 0)
            {
                board.ApplyMove(rest);
            }
            else if (key == ResourceKeys.amV())
            {
                Answer();
            }
            else if (key == ResourceKeys.aig())
            {
                return false;
            }
            return true;
        }

        /// <summary>The longest key the line starts with, so no key is taken for a longer one.</summary>
        private static string Match(string line, params string[] keys)
        {
            return keys.Where(k => line.StartsWith(k, StringComparison.Ordinal)).OrderByDescending(k => k.Length).FirstOrDefault();
        }

        private static List<string> Moves(string text)
        {
            return text.Split(new[] { ResourceKeys.cv(), " " }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>A FEN, then cz and the moves, which are played.</summary>
        private static void SetPosition(string position)
        {
            board = new Board(position, false);
            only = new List<string>();
            banned = new List<string>();
            waiting = false;
        }

        private static void Go(bool wait)
        {
            waiting = wait;
            if (!wait)
            {
                Answer();
            }
        }

        /// <summary>
        /// One search-info line (score for the side to move, then the line) and the best move, in
        /// the dialect's form; TimedEngine's adapter rewrites its thinking and move lines into the
        /// base's. No move: the no-move reply (ReadyEngine) or a best-move line without a move.
        /// </summary>
        private static void Answer()
        {
            waiting = false;
            string move = MoveGenerator.GenerateMoves(board.Grid, board.SideToMove)
                .Where(m => !banned.Contains(m) && (only.Count == 0 || only.Contains(m)))
                .OrderByDescending(Gain).FirstOrDefault();
            if (move == null)
            {
                Say(dialect == "ready" ? EngineBase.NoMoveReply : dialect == "timed" ? ResourceKeys.apk() : ResourceKeys.apM());
                return;
            }
            string score = (dialect == "ready" ? "" : EngineBase.CentipawnWord + " ") + Material(move);
            string info = " " + EngineBase.ScoreWord + " " + score + " " + EngineBase.LineWord + " " + move;
            Say((dialect == "timed" ? ResourceKeys.apL() : ResourceKeys.apN()) + info);
            Say((dialect == "timed" ? ResourceKeys.apk() : ResourceKeys.apM()) + " " + move);
        }

        private static int Gain(string move)
        {
            BoardPiece taken = board.Grid[move[2] - 'a', move[3] - '0'];
            return taken == null ? 0 : Values[(int)taken.Piece];
        }

        /// <summary>The material balance after the move, for the side that moves.</summary>
        private static int Material(string move)
        {
            Board after = board.Clone();
            after.ApplyMove(move);
            int sum = 0;
            foreach (BoardPiece piece in after.Grid)
            {
                if (piece != null && piece.Piece != ChessManType.King)
                {
                    sum += piece.Side == board.SideToMove ? Values[(int)piece.Piece] : -Values[(int)piece.Piece];
                }
            }
            return sum;
        }

        private static void Say(string line)
        {
            Console.WriteLine(line);
        }
    }
}

/*
 * Converts game results between the WinSide enum and text, and reads and writes chess game records
 * in several file formats. ReadRecord picks a reader by how the lower-cased file name ends. Text
 * records go through ParseRecordText, which sends a record to ParseChinesePgn when its game-type
 * tag matches ResourceKeys.kW() and to ParseIccsPgn otherwise. Both text parsers make separate
 * passes over the text with fresh StringReaders, for tags and then for move lines, and end by
 * handing a string of FEN, separator and moves to GameSession.ParseMoveTree before setting the
 * parsed result on the tree. SaveAsync and SaveResultAsync go the other way, choosing a writer by
 * RecordType.
 */
using IxreVik.Game.Chess;
using IxreVik.Game.Chess.Record;
using IxreVik.Game.Chess.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using log4net;
using IxreVik;
using System.IO;
using Windows.Storage;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using BindingNames;

namespace App.Flyouts
{
    partial class RecordFiles
    {
        /// <summary>
        /// Shared logger for the class. SaveAsync, ReadRecord, SaveResultAsync and the two writers
        /// report caught exceptions here.
        /// </summary>
        static ILog log = MyLogManager.GetLogger(ResourceKeys.LH());

        #region 胜方描述转换
        /// <summary>
        /// Maps a WinSide to the WinSideNames text that WriteIccsPgnAsync puts in the result tag.
        /// Unknown and any value outside the four listed members both give WinSideNames.Unknown,
        /// and ParseWinSide turns these texts back into the enum.
        /// </summary>
        public static string ResultToText(WinSide winSide)
        {
            string winSideDescription = WinSideNames.Unknown;
            switch (winSide)
            {
                case WinSide.Unknown:
                    winSideDescription = WinSideNames.Unknown;
                    break;
                case WinSide.Red:
                    winSideDescription = WinSideNames.RedWins;
                    break;
                case WinSide.Black:
                    winSideDescription = WinSideNames.BlackWins;
                    break;
                case WinSide.Draw:
                    winSideDescription = WinSideNames.Draw;
                    break;
                default:
                    winSideDescription = WinSideNames.Unknown;
                    break;
            }
            return winSideDescription;
        }
        /// <summary>
        /// Same mapping as ResultToText, but it returns ResourceKeys strings. Unknown and any
        /// unlisted value share ResourceKeys.BQ().
        /// </summary>
        public static string ResultToLocalizedText(WinSide winSide)
        {
            string winResult = ResourceKeys.BQ();
            switch (winSide)
            {
                case WinSide.Unknown:
                    winResult = ResourceKeys.BQ();
                    break;
                case WinSide.Red:
                    winResult = ResourceKeys.kU();
                    break;
                case WinSide.Black:
                    winResult = ResourceKeys.ku();
                    break;
                case WinSide.Draw:
                    winResult = ResourceKeys.kV();
                    break;
                default:
                    winResult = ResourceKeys.BQ();
                    break;
            }
            return winResult;
        }
        /// <summary>
        /// Inverse of ResultToText, using exact, case-sensitive equality against the four
        /// WinSideNames strings. Any other text, including null, leaves WinSide.Unknown; for
        /// example, the WinSideNames.BlackWins text gives WinSide.Black.
        /// </summary>
        public static WinSide ParseWinSide(string winSide)
        {
            WinSide retSide = WinSide.Unknown;
            if (winSide == WinSideNames.RedWins)
            {
                retSide = WinSide.Red;
            }
            else if (winSide == WinSideNames.BlackWins)
            {
                retSide = WinSide.Black;
            }
            else if (winSide == WinSideNames.Draw)
            {
                retSide = WinSide.Draw;
            }
            else if (winSide == WinSideNames.Unknown)
            {
                retSide = WinSide.Unknown;
            }

            return retSide;
        }

        #endregion
        #region 导出棋谱到文件

        /// <summary>
        /// Subfolder of the shared local application folder where SaveResultAsync creates
        /// auto-saved records. It is opened, or created if absent, on every save.
        /// </summary>
        public static readonly string AppFolderName = ResourceKeys.Lh();

        /// <summary>
        /// 导出棋谱到文件
        /// </summary>
        /// <param name="moveTree">棋谱</param>
        /// <param name="file">存盘文件</param>
        /// <param name="recordType">棋谱格式</param>
        /// <returns></returns>
        public static async Task<bool> SaveAsync(TreeCursor<MoveNode> moveTree, StorageFile file, RecordType recordType)
        {
            try
            {
                // PGN_Chinese, PGN_WXF and any unlisted type return false without touching the
                // file. An exception from any writer, including the XQF exporter, is logged below
                // and becomes false, so callers learn of failure only through the returned value.
                switch (recordType)
                {
                    case RecordType.Pengfei:
                        return await WritePfRecordAsync(moveTree, file);
                    case RecordType.PGN_Chinese:
                        return false;
                    case RecordType.PGN_ICCS:
                        return await WriteIccsPgnAsync(moveTree, file);
                    case RecordType.PGN_WXF:
                        return false;
                    case RecordType.XQF:
                        return await new global::Pages.XqfExporter().SaveAsync(moveTree, file);
                    default:
                        return false;
                }
            }
            catch (System.Exception err)
            {
                // Logs and swallows the exception so that the caller gets false instead of a
                // throw.
                log.Error(err.Message, err);
                return false;
            };
        }
        #endregion
        #region 读取棋谱
        /// <summary>
        /// Reader selection compares the lower-cased file name with each ResourceKeys ending in
        /// turn, so if one ending were a suffix of another, the earlier branch would win. A name
        /// matching none of them falls through to ReadPfPgnRecord. Unlike SaveAsync, any exception
        /// is logged together with the file name and then rethrown.
        /// </summary>
        public static TreeCursor<MoveNode> ReadRecord(Stream stream, string fileName)
        {
            try
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();
                TreeCursor<MoveNode> moveTree = null;
                if (fileName.ToLower().EndsWith(ResourceKeys.IH()))
                {
                    // EncodingHelper picks the text encoding from the stream and the file name,
                    // and its out value is discarded. The whole stream is then read into memory as
                    // one string for ParseRecordText.
                    var encoding = EncodingHelper.GetFileEncoding(stream, out var _, fileName);
                    var sr = new StreamReader(stream, encoding);
                    var pgnText = sr.ReadToEnd();
                    moveTree = ParseRecordText(pgnText);
                }
                else if (fileName.ToLower().EndsWith(ResourceKeys.KR()))
                {
                    moveTree = ReadPfRecord(stream);
                }
                else if (fileName.ToLower().EndsWith(ResourceKeys.Ih()))//天天象棋棋谱文件
                {
                    // ReadMglRecord always throws NotSupportedException, so this branch ends in
                    // the catch below, which logs and rethrows.
                    moveTree = ReadMglRecord(stream);
                }
                else if (fileName.ToLower().EndsWith(ResourceKeys.Kr()))//.xqf象棋棋谱文件
                {
                    moveTree = ReadXqfRecord(stream);
                }
                else if (fileName.ToLower().EndsWith(ResourceKeys.KS()))//象棋桥的.xqr局面
                {
                    moveTree = ReadXqrRecord(stream);
                }
                else
                {
                    moveTree = ReadPfPgnRecord(stream);
                }


                sw.Stop();
                return moveTree;
            }
            catch (System.Exception)
            {
                log.Error(ResourceKeys.kv() + fileName + ResourceKeys.cS());
                throw;
            }


        }

        /// <summary>
        /// ReadGameType returns null when there is no game-type tag. Only an exact match with
        /// ResourceKeys.kW() selects ParseChinesePgn; null or any other type goes to ParseIccsPgn.
        /// </summary>
        public static TreeCursor<MoveNode> ParseRecordText(string text)
        {
            TreeCursor<MoveNode> moveTree;
            if (ReadGameType(text) == ResourceKeys.kW())
            {
                moveTree = ParseChinesePgn(text);
            }
            else
            {
                moveTree = ParseIccsPgn(text);
            }
            return moveTree;
        }

        #region 天天象棋.mgl格式棋谱

        /// <summary>
        /// 通过棋谱流创建MoveNode对象
        /// </summary>
        /// <param name="stream">象棋的流</param>
        static TreeCursor<MoveNode> ReadMglRecord(Stream stream)
        {
            // The ending is recognised by ReadRecord but the content is never read, so callers
            // always receive this exception.
            throw new System.NotSupportedException(ResourceKeys.id());
        }
        #endregion
        #region 棋谱文件

        /// <summary>
        /// 通过棋谱流创建MoveNode对象
        /// </summary>
        /// <param name="stream">象棋的流</param>
        static TreeCursor<MoveNode> ReadPfRecord(Stream stream)
        {
            // Delegates entirely to PFMoveNodeCreator.ReadFile, which consumes the stream.
            return PFMoveNodeCreator.ReadFile(stream);
        }
        #endregion

        #region .xqf象棋的棋谱文件

        /// <summary>
        /// 通过棋谱流创建MoveNode对象
        /// </summary>
        /// <param name="stream">.xqf象棋的流</param>
        static TreeCursor<MoveNode> ReadXqfRecord(Stream stream)
        {
            return XqfMoveNodeCreator.Create(stream);
        }
        #endregion

        #region .xqr象棋的棋谱文件

        /// <summary>
        /// 通过棋谱流创建MoveNode对象
        /// </summary>
        /// <param name="stream">.xqr象棋的流</param>
        static TreeCursor<MoveNode> ReadXqrRecord(Stream stream)
        {
            return XqrMoveNodeCreator.Create(stream);
        }
        #endregion

        #region .pgn 格式棋谱

        /// <summary>
        /// Parses ICCS-style PGN text. A second reader scans the header for the result and FEN tags
        /// and then continues straight into the move lines, so the move loop resumes where the
        /// header loop stopped. The collected moves are then checked against a board built from the
        /// starting FEN before the tree is parsed.
        /// </summary>
        static TreeCursor<MoveNode> ParseIccsPgn(string pgnString)
        {
            string fenText = ResourceKeys.BQ();
            StringBuilder iccsMoveNotation = new StringBuilder();
            string gameType = ResourceKeys.BQ();
            using (StringReader sr = new StringReader(pgnString))
            {
                string lineText;
                // The search stops at the first line that is neither blank, nor starts with
                // ResourceKeys.Ca(), nor is the game-type tag itself, so a game-type tag that
                // comes after such a line is never seen.
                do
                {
                    lineText = sr.ReadLine();
                    if (lineText == null)
                    {
                        break;
                    }

                    if (lineText.StartsWith(ResourceKeys.kw()))
                    {
                        int start = lineText.IndexOf('"');
                        int end = lineText.LastIndexOf('"');
                        // Takes the text between the first and last double quote. For example,
                        // [Tag "abc"] has quotes at 5 and 9, giving Substring(6, 3) = abc; a line
                        // with fewer than two quotes yields a negative length and Substring
                        // throws.
                        gameType = lineText.Substring(start + 1, end - start - 1);
                        break;
                    }
                } while (string.IsNullOrEmpty(lineText) || lineText.StartsWith(ResourceKeys.Ca()));
            }

            string moveText = null;
            WinSide winSide = WinSide.Unknown;
            using (StringReader sr = new StringReader(pgnString))
            {
                string lineText;
                while (true)
                {
                    // Lines are trimmed, so indented tags are still recognised. The loop skips
                    // unrecognised tags and stops only at the FEN tag, at a move line, or at the
                    // end of the text.
                    lineText = sr.ReadLine()?.Trim();
                    if (lineText == null)
                    {
                        break;
                    }
                    if (lineText.StartsWith(ResourceKeys.kX(), StringComparison.OrdinalIgnoreCase))
                    {                        
                        // The ResourceKeys.bK() delimiter bounds the result value. If it is
                        // missing, or occurs only once (end not after start), winSide stays
                        // Unknown.
                        int start = lineText.IndexOf(ResourceKeys.bK());
                        int end = lineText.LastIndexOf(ResourceKeys.bK());
                        if (start != -1)
                        {
                            if (end > start)
                            {
                                string winSideStr = lineText.Substring(start + 1, end - start - 1);
                                winSide = ParseWinSide(winSideStr);
                            }
                        }
                    }
                    else if (lineText.StartsWith(ResourceKeys.kx(), StringComparison.OrdinalIgnoreCase) || lineText.StartsWith(ResourceKeys.kY(), StringComparison.OrdinalIgnoreCase))
                    {
                        int start = lineText.IndexOf('"');
                        int end = lineText.LastIndexOf('"');
                        // A quoted value is taken from between the outermost quotes. Otherwise the
                        // value is whatever follows the first full-width colon, or failing that
                        // the first ASCII colon; with neither colon, end1 is -1 and the whole line
                        // is used.
                        if (start != -1 && end != -1)
                        {
                            fenText = lineText.Substring(start + 1, end - start - 1);
                        }
                        else
                        {
                            //中文FEN
                            int end1 = lineText.IndexOf('：');
                            if (end1 == -1)
                            {
                                end1 = lineText.IndexOf(':');
                            }
                            fenText = lineText.Substring(end1 + 1);

                        }
                        // Rebuilding the FEN from its parsed fields normalises it before
                        // Board.FromFen. Breaking here leaves the reader just after the FEN line,
                        // where the move loop continues.
                        FenInfo fenInfo = Board.ParseFen(fenText);
                        fenText = Board.BuildFen(fenInfo.Placement, fenInfo.SideToMove, fenInfo.Castling, fenInfo.HalfMoveClock, fenInfo.FullMoveNumber);
                        break;
                    }
                    else if (lineText.StartsWith(ResourceKeys.ky()))
                    {
                        // This line is already a move line, so it is held in moveText and the move
                        // loop consumes it first instead of losing it.
                        moveText = lineText;
                        break;
                    }
                }

                if (string.IsNullOrEmpty(fenText))
                {
                    fenText = Board.StartingFen;
                }
                // hasContent is set by the first move line. Before that, blank or skipped lines
                // are passed over; after it, the first such line ends the move section.
                bool hasContent = false;
                while (true)
                {
                    string chessLine;
                    if (!string.IsNullOrEmpty(moveText))
                    {
                        // The held-back line is used once and then cleared, so that later passes
                        // read from the reader.
                        chessLine = moveText;
                        moveText = null;
                    }
                    else
                    {
                        chessLine = sr.ReadLine()?.Trim();
                    }
                    if (!string.IsNullOrEmpty(chessLine) && !chessLine.StartsWith(ResourceKeys.Ca()) && !chessLine.StartsWith(ResourceKeys.kZ()))
                    {
                        hasContent = true;
                        string pattern = ResourceKeys.kz();
                        string replacement = ResourceKeys.LA();
                        // match.Result expands the ResourceKeys.LA() replacement against the first
                        // match only, so text outside that match is dropped. A line the pattern
                        // does not match adds no moves but still sets hasContent.
                        var match = Regex.Match(chessLine, pattern);
                        if (match.Success)
                        {
                            string raw = match.Result(replacement);
                            var moves = raw.Split(' ');

                            foreach (var move in moves)
                            {
                                // Keeps only pieces of four or more characters, which drops empty
                                // strings left by consecutive spaces. Each kept move is followed
                                // by ResourceKeys.cv().
                                if (move.Length >= 4)
                                {
                                    iccsMoveNotation.Append(move.Trim() + ResourceKeys.cv());
                                }
                            }
                        }
                    }
                    else
                    {
                        // A null chessLine means the text ended. Stopping here also ends the loop
                        // for a record that has no move lines at all.
                        if (hasContent || chessLine == null)
                        {
                            break;
                        }
                    }
                }
            }
            // Whatever ValidateMoveText returns is joined, lower-cased and trimmed, then appended
            // to the FEN after the ResourceKeys.cz() separator to form the input for
            // GameSession.ParseMoveTree.
            Board board = Board.FromFen(fenText);
            var validMoves = board.ValidateMoveText(iccsMoveNotation.ToString());
            var moveArray = validMoves.ToArray();
            string fenListString = $"{fenText}{ResourceKeys.cz()}{string.Join(ResourceKeys.cv(), moveArray).ToLower().TrimEnd()}";
            TreeCursor<MoveNode> moveTree = GameSession.ParseMoveTree(fenListString);
            // The result is attached after parsing, so a missing or unrecognised result tag leaves
            // WinSide.Unknown.
            moveTree.SetWinSide(winSide);
            return moveTree;
        }

        /// <summary>
        /// Performs the same scan as the first pass of both PGN parsers. It returns the quoted
        /// value of a game-type tag found before any other content line, or null when there is
        /// none.
        /// </summary>
        private static string ReadGameType(string text)
        {
            string gameType = null;
            using (StringReader sr = new StringReader(text))
            {
                string lineText;
                do
                {
                    lineText = sr.ReadLine();
                    if (lineText == null)
                    {
                        break;
                    }

                    if (lineText.StartsWith(ResourceKeys.kw()))
                    {
                        int start = lineText.IndexOf('"');
                        int end = lineText.LastIndexOf('"');
                        gameType = lineText.Substring(start + 1, end - start - 1);
                        break;
                    }
                } while (string.IsNullOrEmpty(lineText) || lineText.StartsWith(ResourceKeys.Ca()));
            }
            return gameType;
        }

        #endregion

        #region .pgn格式中文棋谱
        /// <summary>
        /// Parses PGN text whose move lines match the ResourceKeys.LB() pattern. It repeats the
        /// game-type scan and rejects any other type, reads the result and FEN tags, and then
        /// rereads the whole text from its first line for moves.
        /// </summary>
        private static TreeCursor<MoveNode> ParseChinesePgn(string pgnString)
        {
            string gameFen = ResourceKeys.BQ();
            StringBuilder iccsMoveNotation = new StringBuilder();
            string gameType = ResourceKeys.BQ();
            using (StringReader sr = new StringReader(pgnString))
            {
                string lineText;
                do
                {
                    lineText = sr.ReadLine();
                    if (lineText == null)
                    {
                        break;
                    }

                    if (lineText.StartsWith(ResourceKeys.kw()))
                    {
                        int start = lineText.IndexOf('"');
                        int end = lineText.LastIndexOf('"');
                        gameType = lineText.Substring(start + 1, end - start - 1);
                        break;
                    }
                } while (string.IsNullOrEmpty(lineText) || lineText.StartsWith(ResourceKeys.Ca()));
            }

            // The type is upper-cased before comparing, whereas ParseRecordText compares it
            // exactly. A mismatch throws instead of falling back to another parser.
            if (gameType.ToUpper() != ResourceKeys.kW())
            {
                throw new System.Exception(ResourceKeys.La());
            }
            WinSide winSide = WinSide.Unknown;
            using (var sr = new StringReader(pgnString))
            {
                // Unlike ParseIccsPgn, lines here are not trimmed, only the ResourceKeys.kx() FEN
                // prefix is recognised, and the scan stops at the first non-blank line that is not
                // a result or FEN tag and does not start with ResourceKeys.Ca().
                while (true)
                {
                    string lineText = sr.ReadLine();
                    if (lineText == null)
                    {
                        break;
                    }
                    if (lineText.StartsWith(ResourceKeys.kX(), StringComparison.OrdinalIgnoreCase))
                    {
                        int start = lineText.IndexOf(ResourceKeys.bK());
                        int end = lineText.LastIndexOf(ResourceKeys.bK());
                        if (start != -1)
                        {
                            if (end > start)
                            {
                                string winSideStr = lineText.Substring(start + 1, end - start - 1);
                                winSide = ParseWinSide(winSideStr);
                            }
                        }
                    }
                    else if (lineText.StartsWith(ResourceKeys.kx(), StringComparison.OrdinalIgnoreCase))
                    {
                        int start = lineText.IndexOf('"');
                        int end = lineText.LastIndexOf('"');
                        gameFen = lineText.Substring(start + 1, end - start - 1);
                        var fenInfo = Board.ParseFen(gameFen);
                        gameFen = Board.BuildFen(fenInfo.Placement, fenInfo.SideToMove, fenInfo.Castling, fenInfo.HalfMoveClock, fenInfo.FullMoveNumber);
                        break;
                    }
                    else if (!string.IsNullOrEmpty(lineText) && !lineText.StartsWith(ResourceKeys.Ca()))
                    {
                        break;
                    }
                }
            }
            // With no FEN tag the game starts from Board.StartingFen, as in ParseIccsPgn.
            if (string.IsNullOrEmpty(gameFen))
            {
                gameFen = Board.StartingFen;
            }

            // The move pass restarts at the top of the text. Tag lines starting with
            // ResourceKeys.Ca() count as non-content. Unlike ParseIccsPgn, the first non-blank
            // line that fails the pattern ends the pass at once.
            using (StringReader sr = new StringReader(pgnString))
            {
                bool hasContent = false;
                while (true)
                {
                    string chessLine = sr.ReadLine();

                    if (!string.IsNullOrEmpty(chessLine) && !chessLine.StartsWith(ResourceKeys.Ca()))
                    {
                        hasContent = true;

                        string pattern = ResourceKeys.LB();
                        string replacement = ResourceKeys.Lb();
                        var match = System.Text.RegularExpressions.Regex.Match(chessLine, pattern);
                        if (match.Success)
                        {
                            string raw = match.Result(replacement);
                            // The text from ResourceKeys.cu() is removed and the rest is split on
                            // newlines, but only the first two parts are used. The first part is
                            // always appended, even when empty; the second is appended only when
                            // non-empty, and both have ResourceKeys.aL() text removed and are
                            // trimmed.
                            var moves = raw
                                .Replace(ResourceKeys.cu(), ResourceKeys.BQ())
                                .Split('\n');

                            string moveOnFront = moves[0]
                                .Replace(ResourceKeys.aL(), ResourceKeys.BQ()).Trim();
                            iccsMoveNotation.Append(moveOnFront + ResourceKeys.cv());
                            if (moves.Length > 1)
                            {
                                if (!string.IsNullOrEmpty(moves[1]))
                                {
                                    string moveOnBehind = moves[1]
                                        .Replace(ResourceKeys.aL(), ResourceKeys.BQ()).Trim();
                                    iccsMoveNotation.Append(moveOnBehind + ResourceKeys.cv());
                                }
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (hasContent || chessLine == null)
                        {
                            break;
                        }
                    }
                }
            }

            // Unlike ParseIccsPgn, these moves go to ParseMoveTree without a ValidateMoveText
            // pass; they are only lower-cased and have trailing whitespace trimmed.
            string fenListString = $"{gameFen}{ResourceKeys.cz()}{iccsMoveNotation.ToString().ToLower().TrimEnd()}";
            TreeCursor<MoveNode> moveTree = GameSession.ParseMoveTree(fenListString);
            moveTree.SetWinSide(winSide);
            return moveTree;
        }

        /// <summary>
        /// 导出棋谱内存文件 （需要先选择节点）
        /// </summary>
        /// <param name="moveTree"></param>
        public static void CopyRecordInfo(TreeCursor<MoveNode> moveTree)
        {
            // The output of FormatMoveTree is read as a FEN carrying moves. The position is
            // rebuilt through BuildFen, and fenInfo.Moves supplies the moves separated by spaces.
            string moveString = GameSession.FormatMoveTree(moveTree);
            //- 解析Fen
            FenInfo fenInfo = Board.ParseFen(moveString);
            string fenText = Board.BuildFen(fenInfo.Placement, fenInfo.SideToMove, fenInfo.Castling, fenInfo.HalfMoveClock, fenInfo.FullMoveNumber);
            //- 解析MoveList
            string[] noteList = fenInfo.Moves.Split(' ');
            // Moves are joined with ResourceKeys.BQ() and upper-cased, then wrapped in LC(), Lc()
            // and LD() text and passed to AppPaths.CopyText.
            string movesText = string.Join(ResourceKeys.BQ(), noteList.ToArray()).ToUpper();
            string textString = ResourceKeys.LC() + fenText + ResourceKeys.Lc() + movesText + ResourceKeys.LD();
            AppPaths.CopyText(textString);
        }

        /// <summary>
        /// Fills the ResourceKeys.ami() template by replacing placeholders with the date, the
        /// result text and the rebuilt FEN. It then appends numbered move pairs and the result and
        /// writes everything as UTF-8, returning false after logging any exception.
        /// </summary>
        private static async Task<bool> WriteIccsPgnAsync(TreeCursor<MoveNode> moveTree, StorageFile file)
        {
            try
            {
                string winResult = ResultToText(moveTree.GetWinSide());
                string moveListString = GameSession.FormatMoveTree(moveTree);
                string fileSaveString = ResourceKeys.ami();
                // DateTime.Now.ToString() uses the current culture, so the date format written
                // depends on the device settings.
                fileSaveString = fileSaveString.Replace(ResourceKeys.amJ(), ResourceKeys.amj() + DateTime.Now.ToString() + ResourceKeys.amK());
                fileSaveString = fileSaveString.Replace(ResourceKeys.amk(), ResourceKeys.amL() + winResult + ResourceKeys.amK());
                //- 解析Fen
                FenInfo fenInfo = Board.ParseFen(moveListString);
                fileSaveString = fileSaveString.Replace(ResourceKeys.aml(), ResourceKeys.amM() + Board.BuildFen(fenInfo.Placement, fenInfo.SideToMove, fenInfo.Castling, fenInfo.HalfMoveClock, fenInfo.FullMoveNumber) + ResourceKeys.amK());
                //- 解析MoveList
                string[] noteList = fenInfo.Moves.Split(' ');
                StringBuilder iccsSb = new StringBuilder();
                // Entries shorter than four characters are skipped, but i still counts them, so
                // pairing and numbering follow positions in the split list. For h2e2 h9g7, i=0
                // writes cv(), "1"+EW() padded to five characters, then h2, aL(), e2 and amm();
                // i=1 writes amN(), h9, aL(), g7 and amm(). Any characters beyond the fourth are
                // ignored.
                for (int i = 0; i < noteList.Length; i++)
                {
                    if (noteList[i].Length >= 4)
                    {
                        // 1. h2h3 b8d7
                        if (i % 2 == 0)
                        {
                            iccsSb.Append(ResourceKeys.cv() + (((i / 2) + 1) + ResourceKeys.EW()).PadRight(5) + noteList[i][0] + noteList[i][1] + ResourceKeys.aL() + noteList[i][2] + noteList[i][3] + ResourceKeys.amm());
                        }
                        else
                        {
                            iccsSb.Append(ResourceKeys.amN() + noteList[i][0] + noteList[i][1] + ResourceKeys.aL() + noteList[i][2] + noteList[i][3] + ResourceKeys.amm());
                        }
                    }
                }
                iccsSb.Append(ResourceKeys.cv() + winResult + ResourceKeys.amm());

                // Only the move section, which includes the final result, is upper-cased; the
                // header keeps its case. Every ResourceKeys.eD() occurrence in the whole output is
                // then replaced by bK().
                fileSaveString += iccsSb.ToString().ToUpper();
                fileSaveString = fileSaveString.Replace(ResourceKeys.eD(), ResourceKeys.bK());
                Stream stream = await file.OpenStreamForWriteAsync();
                // Truncating first stops a shorter record from leaving the tail of an older file
                // behind. Disposing the writer also closes the stream, and Encoding.UTF8 makes
                // StreamWriter write a byte-order mark at the start.
                stream.SetLength(0);
                using (StreamWriter writer = new StreamWriter(stream, Encoding.UTF8))
                {
                    writer.Write(fileSaveString);
                    writer.Flush();
                }
                return true;
            }
            catch (System.Exception err)
            {
                log.Error(err.Message, err);
                return false;
            };
        }

        #endregion

        #region 保存棋谱文件

        /// <summary>
        /// Auto-saves a game with its result. It cleans the name, sets the result on the tree,
        /// creates a new file in AppFolderName named from the record name plus a timestamp, and
        /// picks the format from the RecordAutoSaveFileType setting. CreateFileAsync without an
        /// option fails if the name already exists; that error, like any other, is logged and not
        /// thrown.
        /// </summary>
        public static async Task SaveResultAsync(TreeCursor<MoveNode> record, WinSide result, string recordName, bool overwrite)
        {
            try
            {
                // Every invalid file-name or path character is replaced with ResourceKeys.cF(),
                // one character at a time.
                string invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
                foreach (char invalidChar in invalidChars)
                {
                    recordName = recordName.Replace(invalidChar.ToString(), ResourceKeys.cF());
                }
                StorageFolder folder = await ApplicationData.Current.SharedLocalFolder.CreateFolderAsync(AppFolderName, CreationCollisionOption.OpenIfExists);
                // The timestamp uses the ResourceKeys.amg() format string and is joined to the
                // cleaned name with ResourceKeys.cv().
                string fileName = recordName + ResourceKeys.cv() + DateTime.Now.ToString(ResourceKeys.amg());
                record.SetWinSide(result);
                RecordType recordType;
                StorageFile file;
                // A setting equal to HJ() selects PGN_ICCS with the IH() ending, and HK() selects
                // XQF with Kr(). Any other value selects Pengfei with the ic() ending.
                if (GameSession.Instance.Settings().RecordAutoSaveFileType == ResourceKeys.HJ())
                {
                    recordType = RecordType.PGN_ICCS;
                    file = await folder.CreateFileAsync(fileName + ResourceKeys.IH());
                }
                else if (GameSession.Instance.Settings().RecordAutoSaveFileType == ResourceKeys.HK())
                {
                    recordType = RecordType.XQF;
                    file = await folder.CreateFileAsync(fileName + ResourceKeys.Kr());
                }
                else
                {
                    recordType = RecordType.Pengfei;
                    file = await folder.CreateFileAsync(fileName + ResourceKeys.ic());
                }
                // Writing goes through SaveRecordFile with the chosen type and file, the caller's
                // overwrite flag, and false as the last argument.
                SaveRecordFile(record, recordType, file, overwrite, false);
            }
            catch (System.Exception err)
            {
                log.Error(err.Message, err);
            };
        }

        #endregion

        #region .pgn格式棋谱
        private static TreeCursor<MoveNode> ReadPfPgnRecord(Stream stream)
        {
            // Fallback reader used by ReadRecord when the file name matches none of the known
            // endings.
            return PFMoveNodeCreator.ReadPgn(stream);
        }
        /// <summary>
        /// 导出棋谱内存文件 （需要先选择节点）
        /// </summary>
        /// <param name="moveTree"></param>
        public static void ShowRecordText(TreeCursor<MoveNode> moveTree)
        {
            // The text form from PFMoveNodeCreator.ToText is wrapped in ResourceKeys.Ld() and LE()
            // text and handed to AppPaths.CopyText.
            string recordText = PFMoveNodeCreator.ToText(moveTree);
            string text = ResourceKeys.Ld() + recordText + ResourceKeys.LE();
            AppPaths.CopyText(text);
        }

        internal static string BuildMoveListText(TreeCursor<MoveNode> moveTree)
        {
            // Works on moveTree.Clone() rather than moveTree, and reads the root's MoveStr as a
            // FEN to write the first line.
            var moveNodePath = moveTree.Clone() as TreeCursor<MoveNode>;
            StringBuilder sb = new StringBuilder();
            string moves = moveNodePath.GetRootNode().Data.MoveStr;
            var fenInfo = Board.ParseFen(moves);
            sb.AppendLine(ResourceKeys.Le() + Board.BuildFen(fenInfo.Placement, fenInfo.SideToMove, fenInfo.Castling, fenInfo.HalfMoveClock, fenInfo.FullMoveNumber) + ResourceKeys.LF());
            // Collects CnMove along the line through the end of the clone's line, and RemoveAt(0)
            // drops the first entry. Even indices start a numbered line (i=0 gives 1, i=2 gives
            // 2), and odd indices go on their own line prefixed by ResourceKeys.Lf().
            List<string> moveString = moveNodePath.GetLineThrough(((TreeNode<MoveNode>)moveNodePath).GetLineEnd()).Select(x => x.Data.CnMove).ToList();
            moveString.RemoveAt(0);
            for (int i = 0; i < moveString.Count; i++)
            {
                if (i % 2 == 0)
                {
                    sb.AppendLine(ResourceKeys.cv() + ((i / 2) + 1).ToString() + ResourceKeys.EW() + moveString[i]);
                }
                else
                {
                    sb.AppendLine(ResourceKeys.Lf() + moveString[i]);
                }
            }
            sb.AppendLine(ResourceKeys.LG());
            sb.AppendLine(ResourceKeys.Lg());
            return sb.ToString();
        }

        /// <summary>
        /// Writer for the Pengfei format used by SaveAsync. Any exception from
        /// PFMoveNodeCreator.SaveAsync is logged and reported as false.
        /// </summary>
        private static async Task<bool> WritePfRecordAsync(TreeCursor<MoveNode> moveTree, StorageFile file)
        {
            try
            {
                await PFMoveNodeCreator.SaveAsync(moveTree, file);
                return true;
            }
            catch (System.Exception err)
            {
                log.Error(err.Message, err);
                return false;
            };
        }

        internal static string BuildMoveKey(TreeCursor<MoveNode> moveTree)
        {
            var moveNodePath = moveTree.Clone() as TreeCursor<MoveNode>;
            moveNodePath.MoveToLineEnd();
            string moves = moveTree.GetRootNode().Data.MoveStr;
            // The path runs through moveTree's own current node, so cursors at different nodes of
            // one game give different keys. For moves a and b, the key is the root's MoveStr, then
            // cz(), then a, cv() and b.
            List<string> moveString = moveTree.GetLineThrough(moveTree.CurrentNode()).Select(x => x.Data.MoveStr).ToList();
            moveString.RemoveAt(0);
            return moves + ResourceKeys.cz() + string.Join(ResourceKeys.cv(), moveString.ToArray());
        }
        #endregion

        #endregion
    }
}

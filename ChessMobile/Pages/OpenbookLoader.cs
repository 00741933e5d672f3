/*
 * Collects opening-book moves for a board position and orders them for play. The book path chooses
 * the source. Paths with one prefix go to a per-path cached OpenbookReader, one fixed path asks
 * the first active engine with Zobrist keys and parses its CSV reply, and any other path goes
 * through BookLoader under a shared lock. The combined list is then sorted by the global
 * OBKSelectType setting. Static helpers pack and unpack 16-bit move values, whose high byte is the
 * from square and low byte the to square, with optional left-right mirroring.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IxreVik.Game.Chess;
using CsvHelper;
using CsvHelper.Configuration;
using CsvHelper.Configuration.Attributes;
using System.Globalization;
using log4net;
using App.Flyouts;
using BindingNames;


namespace Pages
{
	class OpenbookLoader
	{
        /// <summary>
        /// One shared generator supplies every tie-break and shuffle in LoadBookItems.
        /// </summary>
        static Random random = new Random();
        private static ILog log = MyLogManager.GetLogger(ResourceKeys.Ov());
        /// <summary>
        /// Readers are keyed by the exact path string, made on first use and never removed.
        /// </summary>
        private static Dictionary<string,OpenbookReader>zipBookReaders=new Dictionary<string, OpenbookReader>();
        /// <summary>
        /// Only BookLoader.LoadObk calls run under this lock; the reader cache and the engine query
        /// do not take it.
        /// </summary>
        private static object mergeLocker = new object();
        /// <summary>
        /// Always loads without Chinese move text, then with getCnMove keeps only items whose type
        /// equals ResourceKeys.Oc(). The returned strings keep the order LoadBookItems chose.
        /// </summary>
        public static List<String> GetMoveStrings(Board situation,OpenbookConfigItem obkItem,bool getCnMove)
        {
            log.Info(ResourceKeys.Os());
            var list = LoadBookItems(situation, obkItem, false);
            List<String> moves = new List<string>();
            foreach (var item in list)
            {
                if (getCnMove && item.type != ResourceKeys.Oc())
                    continue;
                moves.Add(item.moveStr);
            }
            return moves;
        }
        /// <summary>
        /// Any exception is logged instead of rethrown, and the closing log line in finally is
        /// written whether or not one occurred.
        /// </summary>
        public static void LoadOpenbooks()
        {
            try
            {
                log.Info(ResourceKeys.OT());
                if (GameSession.Instance.Settings().UseOBK)
                {
                    for (int i = 0; i < GameSession.Instance.Settings().Openbooks.Count; i++)
                    {
                        if (GameSession.Instance.Settings().Openbooks[i].Enabled)
                        {
                            var obkName = GameSession.Instance.Settings().Openbooks[i].FilePath;
                            var isBinaryFile = false;
                            SecurityBook securityBook = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                log.Error(e.Message, e);
            }
            finally
            {
                log.Info(ResourceKeys.Ot());
            }
            
        }
        /// <summary>
        /// A disabled book, or a one-sided book when the other side is to move, gives an empty list
        /// before any source is read. limitBalance goes to the zip reader and BookLoader but not to
        /// the engine query.
        /// </summary>
        public static List<BookItem> LoadBookItems(Board situation, OpenbookConfigItem obkItem, bool getCnMove, int limitBalance = 60)
        {
            var path = obkItem.FilePath;
            if (obkItem.Enabled == false)
            {
                return new List<BookItem>();
            }
            switch (obkItem.OpenbookSideType)
            {
                case OpenbookSideType.Red:
                    if (situation.SideToMove != ChessManSideType.Red) return new List<BookItem>();
                    break;
                case OpenbookSideType.Black:
                    if (situation.SideToMove != ChessManSideType.Black) return new List<BookItem>();
                    break;
                case OpenbookSideType.Both:
                default:
                    break;
            }
            List<BookItem> list;

            // The path is lowercased before the prefix check, and every item from this source gets
            // the fixed display name from ResourceKeys.OU() instead of a name from the path.
            if (path.ToLower().StartsWith(ResourceKeys.Ej()))
            {
                if (!zipBookReaders.ContainsKey(path))
                {
                    zipBookReaders.Add(path, new OpenbookReader(path));
                }
                list = zipBookReaders[path].LoadZipObk(situation, getCnMove, limitBalance);
                foreach (var v in list)
                {
                    v.obkPath = ObkNameUtils.GetDisplayName(ResourceKeys.OU());
                }
            }
            else
            {
                if (path==ResourceKeys.dO())
                {
                    // Sends the mirrored key only when it differs from the normal one, so a
                    // symmetric position is queried once.
                    var key = ZobristKey.Compute(situation);
                    var mirrorKey = ZobristKey.ComputeMirror(situation);
                    var keys = new List<string>() { key.ToString() };
                    if (key != mirrorKey)
                        keys.Add(mirrorKey.ToString());
                    var res = GameSession.Instance.ActiveEngines().FirstOrDefault().QueryBookItems(keys);
                    // A null or empty engine reply gives an empty list.
                    if (string.IsNullOrEmpty(res)) return new List<BookItem>();
                    // A header row is required, and the null handlers keep unknown or absent
                    // columns from throwing, so missing fields keep their BookItem defaults.
                    CsvConfiguration csvConfig = new CsvConfiguration(CultureInfo.InvariantCulture)
                                    {
                                        HasHeaderRecord = true,
										HeaderValidated = null,
										MissingFieldFound = null,
									};
					using (var reader = new StringReader(res))
					{
						using (var csv = new CsvReader(reader, csvConfig))
						{
                            list = csv.GetRecords<BookItem>().ToList();
                            foreach (var v in list)
                            {
                                // Rows found through the mirrored key carry isMirror, and their
                                // stored move is flipped back to this position's orientation.
                                v.moveStr = ConvertToMoveString((ushort)v.vmove, v.isMirror);
                                if (getCnMove)
                                {
                                    v.cnMoveStr = MoveTextHelper.ToChineseMove(situation.Grid, v.moveStr);
                                }
                                v.obkPath = ResourceKeys.dO();
                            }
                        }
					}
				}
                else
                {
                    lock (mergeLocker)
                    {
                        list = new BookLoader()
                            .LoadObk(situation, path, getCnMove, limitBalance);
                    }

                    foreach (var v in list)
                    {
                        v.obkPath = Path.GetFileName(path);
                    }
                }
            }
			// HighestScore sorts by score and breaks ties randomly. RandomScoreAsPower multiplies
			// each score by a random 10 to 99, so scores of 100 and 50 land in 1000–9900 and
			// 500–4950 and the higher one usually, but not always, comes first. Random shuffles.
			// An unknown type throws to the caller.
			switch (GameSession.Instance.Settings().OBKSelectType)
            {
                case OBKSelectType.HighestScore:
                    list = (list.OrderByDescending(k => k.vscore).ThenByDescending(k => random.Next())).ToList();
                    break;
                case OBKSelectType.RandomScoreAsPower:
                    list = (list.OrderByDescending(k => k.vscore * random.Next(10, 100)).ThenByDescending(k => random.Next())).ToList();
                    break;
                case OBKSelectType.Random:
                    list = list.OrderByDescending(k => random.Next()).ToList();
                    break;
                default:
                    throw new Exception(ResourceKeys.Ou() + GameSession.Instance.Settings().OBKSelectType.ToString());
            }
            return list;
        }

        /// <summary>
        /// Bytes 2 and 5 of the key come in machine byte order. For example, bytes 1 and 2 with
        /// vmove 10 give (256+2+10) % 1000 = 268, and since all terms are non-negative the result
        /// stays in 0–999.
        /// </summary>
        public static int ComputeBucket(long key, ushort vmove)
        {
            var keyBytes = BitConverter.GetBytes(key);
            return (keyBytes[2] * 256 + keyBytes[5] + vmove) % 1000;
        }
        /// <summary>
        /// Each square byte holds a column in its low nibble offset by 3 and a row in its high
        /// nibble. Only the column is mirrored, to 8 - x. For example, from byte 0x33 (x 0, y 9)
        /// becomes 8+3+3*16 = 59.
        /// </summary>
        public static ushort MirrorPosition(ushort vmove)
        {
            byte from = (byte)(vmove / 256);
            byte to = (byte)(vmove % 256);

            int fromXpiecePos = (byte)(from % 16) - 3;
            int fromYpiecePos = 12 - (byte)(from / 16);
            int toXpiecePos = (byte)(to % 16) - 3;
            int toYpiecePos = 12 - (byte)(to / 16);

            fromXpiecePos = 8 - fromXpiecePos;
            toXpiecePos = 8 - toXpiecePos;

            from = (byte)(fromXpiecePos + 3 + (12 - fromYpiecePos) * 16);
            to = (byte)(toXpiecePos + 3 + (12 - toYpiecePos) * 16);

            return (ushort)(from * 256 + to);
        }
        /// <summary>
        /// Uses the same unpacking as MirrorPosition but mirrors only when asked, then lets
        /// Board.EncodeMove format the four coordinates.
        /// </summary>
        public static string ConvertToMoveString(ushort vmove,bool isMirror)
        {
            byte from = (byte)(vmove / 256);
            byte to = (byte)(vmove % 256);

            int fromXpiecePos = (byte)(from % 16) - 3;
            int fromYpiecePos = 12 - (byte)(from / 16);
            int toXpiecePos = (byte)(to % 16) - 3;
            int toYpiecePos = 12 - (byte)(to / 16);

            if (isMirror)
            {
                fromXpiecePos = 8 - fromXpiecePos;
                toXpiecePos = 8 - toXpiecePos;
            }
            return Board.EncodeMove(fromXpiecePos, fromYpiecePos, toXpiecePos, toYpiecePos);
        }
        /// <summary>
        /// Reverses the packing used above, mirroring the decoded columns first when isMirror is
        /// set, so a string made with a given flag is packed back with the same flag.
        /// </summary>
        public static ushort ConvertMoveToPosition(string moveStr,bool isMirror)
        {
            var squares = Board.DecodeMove(moveStr);
            if (isMirror)
            {
                squares.From.X = 8 - squares.From.X;
                squares.To.X = 8 - squares.To.X;
            }
            byte from = (byte)(squares.From.X + 3 + (12 - squares.From.Y) * 16);
            byte to = (byte)(squares.To.X + 3 + (12 - squares.To.Y) * 16);
            return (ushort)(from * 256 + to);
        }
        /// <summary>
        /// Throws a plain Exception whose message is ResourceKeys.OV() followed by the path.
        /// </summary>
        public static void EnsureFileExists(string path)
        {
            if (File.Exists(path) == false)
            {
                throw new Exception(ResourceKeys.OV() + path);
            }
        }
    }
}

/*
 * Keeps a board-capture setup that is binary-serialized to a file and read back. It holds the
 * board rectangle inside the captured client image, window class names and sizes, matching
 * thresholds, images and click-point lists. SetSolution fills the geometry from one capture and
 * turns window sizes from UI units into image pixels. SaveToFile empties per-piece image
 * dictionaries, then writes this object with its attached and base solutions. LoadFromFile reads
 * one back from the app package. ScaleForCurrentWindow and BoardRectTran map the stored board
 * rectangle onto the board found in the current window.
 */
using IxreVik.Common.Windows;
using IxreVik.Game.Chess.Enums;
using IxreVik.Game.Chess.Positions;
using IxreVik.MyLog4net;
using Point = System.Drawing.Point;
using System;
using System.Collections.Generic;
using System.Drawing;
using static IxreVik.Common.Windows.NativeMethods;
using IxreVik.Common.Windows.IO;
using System.IO;
using static IxreVik.Common.OpenCvImageHelper;
using System.Reflection;
using IxreVik.Game.Chess.Entity;
using IxreVik.Common;
using IxreVik.Game.Chess.RealMouseSimulator;
using Size = System.Drawing.Size;

namespace IxreVik.Game.Chess.Connector
{
    [Serializable]
    public class Solution
    {
        //序列化时自动将供应Serializable标记中排除的属性设置为null
        //对于可能在旧的解决方案Solution文件中存在，但后续Solution定义中已经删除的属性，务必使用[NonSerialized]标记
        //不要直接在Solution类中修改属性名，要么删除旧属性定义要么使用[NonSerialized]标记，然后再增加一个新的属性
        [NonSerialized]
        public string FilePath;

        /// <summary>
        /// Not written to the file, so it is null after LoadFromFile until code sets it.
        /// </summary>
        [NonSerialized]
        public BoardPosition tempBoardPosition;

        [NonSerialized]
        public string call001Resonse;

        /// <summary>
        /// callabc just invokes this delegate with its argument, so it must be assigned before
        /// callabc is called.
        /// </summary>
        public Func<string, string> callabcFunc;

        public string callabc(string abc)
        {
            return callabcFunc(abc);
        }

        /// <summary>
        /// Set only by ScaleForCurrentWindow(BoardRectTran) to the old location times the scale,
        /// without the offset; it is not saved.
        /// </summary>
        [NonSerialized]
        public Point Location_S;

        /// <summary>
        /// Written by SetSolution as the image-to-UI rate times 96; a stored zero is read as 96 by
        /// the property below.
        /// </summary>
        private int solutionDpi_When_DPI_UNAWARE;

        private static log4net.ILog _log = log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Serialized together with this object; SaveToFile empties each entry's ChessImages before
        /// writing.
        /// </summary>
        public Dictionary<string, Solution> AttachedSolutionDict { get; set; }
        public int FormateVersion { get; set; }
        /// <summary>
        /// Board top-left in image pixels, rounded to whole pixels by SetSolution.
        /// </summary>
        public Point Location { get; set; }
        public double Left => Location.X;
        public double Top => Location.Y;
        /// <summary>
        /// Width is split into 8 intervals and height into 9, e.g. a 400 x 450 board gives cells of
        /// 50 x 50.
        /// </summary>
        public double CellWidth => BoardWidth / 8.0;
        public double CellHeight => BoardHeight / 9.0;
        public double BoardWidth { get; set; }
        public double BoardHeight { get; set; }
        public bool? CanUseCopyWindow { get; set; }
        public bool CanUsePrintWindow { get; set; }
        public Size BoardWindowSize { get; set; }
        /// <summary>
        /// Backing store for BoardWindowClientSize, which only reads and writes this value.
        /// </summary>
        Size TotalImageSize { get; set; }

        /// <summary> 保存时，已记录的窗体客户区大小 </summary>
        public Size BoardWindowClientSize
        {
            get { return TotalImageSize; }
            set { TotalImageSize = value; }
        }

        public string WindowClassName { get; set; }

        public Size TopParentClientSize { get; set; }
        public Size ParentClientSize { get; set; }
        public string ParentWindowClassName { get; set; }
        public Size TopParentSize { get; set; }

        /// <summary>
        /// Read-only from outside; the first read that finds zero also stores 96, so later reads
        /// skip the check. After SetSolution with a rate of 1.5 it returns 144.
        /// </summary>
        public int SolutionDpi_When_DPI_UNAWARE
        {
            get
            {
                if (solutionDpi_When_DPI_UNAWARE == 0)
                {
                    //旧Solution文件没这个成员，默认设成default dpi
                    solutionDpi_When_DPI_UNAWARE = 96;
                }
                return solutionDpi_When_DPI_UNAWARE;
            }
        }
        public string TopParentWindowClassName { get; set; }
        public ChessGameType ChessGameType { get; set; }
        public SolutionType SolutionType { get; set; }
        public decimal MouseEventDelayRate { get; set; }
        public bool AntiDetect { get; set; }
        public int AntiDetectRank { get; set; }
        public bool UseRealMouseSimulator { get; set; }
        public bool ForceTopmostPF { get; set; }
        public bool UseDragAndDrop { get; set; }
        public int MaxColorDiff { get; set; }
        public int MaxColorDiffForChessPart { get; set; }
        public bool InvertColor { get; set; }
        public int StampWidth { get; set; }
        public double? StampWidthPercent { get; set; }
        /// <summary>
        /// Static, so it is shared by all instances and is not part of the serialized data.
        /// </summary>
        public static int ChessWidthForDark_static { get; set; } = 16;
        public int ChessWidthForDark => ChessWidthForDark_static;
        public float TMSimilarityThreshold { get; set; }
        public int MinTotalScore { get; set; }
        public float BMMinMatchRate { get; set; }
        public float BMSimilarityThreshold { get; set; }
        public int BMBlockSize { get; set; }
        public int BMSearchRadius { get; set; }
        public double TrapezoidRate { get; set; }
        public double? ImageDiffPercent { get; set; }
        public int ImageDiffForTM { get; set; }
        public int SCDDifferenceThreshold { get; set; }
        public bool ScaleToTargetSize { get; set; }
        public int SCDGeometricalThreshold { get; set; }
        public bool? ReserveKing { get; set; }
        /// <summary>
        /// When this is non-null, SaveToFile empties ChessImages before writing.
        /// </summary>
        public Bitmap SolutionTotalImage { get; set; }
        public Dictionary<string, Bitmap> ChessImages { get; set; }
        public bool AutoClosePopup { get; set; }
        public List<ConditionClickPoint> PopupConfirmButtonPoints { get; set; }
        public List<ConditionCloseWindow> PopupConfirmCloseWindow { get; set; }
        public List<ConditionClickPoint> StartButtonPoints { get; set; }
        public List<ClickImage> ClickImages { get; set; }
        public LeftRight LeftRight { get; set; }
        public string CustomFen { get; set; }
        public string FullFenOfSolutionImage { get; set; }

        /// <summary>
        /// fulltemplage识别的象棋是否需要缩放到BaseSoluton的规模
        /// </summary>
        public bool NeedScaleChessInBaseSolution { get; set; }

        /// <summary>
        /// Null, including after deserializing data that lacks it, reads as true, and the getter
        /// stores that true.
        /// </summary>
        public bool? _NeedComputeChessDiffByKing;
        public bool NeedComputeChessDiffByKing
        {
            get
            {
                if (_NeedComputeChessDiffByKing == null)
                    _NeedComputeChessDiffByKing = true;
                return _NeedComputeChessDiffByKing.Value;
            }
            set
            {
                _NeedComputeChessDiffByKing = value;
            }
        }

        public string BaseSolutonFileName { get; set; }

        public Solution BaseSoluton { get; set; }

        public List<AddtionPosition> AddtionPositions { get; set; }

        /// <summary>
        /// Static, so it is not written with the instance; FormateVersion is not assigned from it
        /// in this class.
        /// </summary>
        public static readonly int CurrentFormateVersion = 6;

        public static readonly int _defaultStampWidth = 30;
        /// <summary>
        /// The board rectangle is taken in image pixels, with left and top rounded to ints, while
        /// window sizes come in UI units and are divided by the rate. Example: at a rate of 1.5 an
        /// 800 x 600 client size becomes 533 x 400, and the stored DPI is 144.
        /// </summary>
        public void SetSolution(float DpiScale_ImagePixel_ConvertTo_UI_Rate,Bitmap bmpClient, double left, double top, double boardWidth, double boardHeight, bool canUseCopyWindow, bool canUsePrintWindow,
            Size boardWindowSize, Size totalClientSize, string windowClassName, Size parentClientSize,
            string parentWindowClassName, Size topParentSize, Size topParentClientSize, string topParentWindowClassName)
        {
            SolutionTotalImage = bmpClient;
            Location = new Point((int)Math.Round(left), (int)Math.Round(top));
            BoardWidth = boardWidth;
            BoardHeight = boardHeight;
            CanUseCopyWindow = canUseCopyWindow;
            CanUsePrintWindow = canUsePrintWindow;
            BoardWindowSize = boardWindowSize;
            BoardWindowClientSize = totalClientSize;
            WindowClassName = windowClassName;
            ParentClientSize = parentClientSize;
            ParentWindowClassName = parentWindowClassName;
            TopParentSize = topParentSize;
            TopParentClientSize = topParentClientSize;
            TopParentWindowClassName = topParentWindowClassName;
            // Example: at a rate of 1.25 a 1000 x 750 window size becomes 800 x 600.
            BoardWindowSize = SizeToRate(BoardWindowSize, (double)(1 / DpiScale_ImagePixel_ConvertTo_UI_Rate)); //窗体大小从ui的缩放比例转换为实体像素缩放比例
            BoardWindowClientSize = SizeToRate(BoardWindowClientSize, (double)(1 / DpiScale_ImagePixel_ConvertTo_UI_Rate));
            ParentClientSize = SizeToRate(ParentClientSize, (double)(1 / DpiScale_ImagePixel_ConvertTo_UI_Rate));
            TopParentSize = SizeToRate(TopParentSize, (double)(1 / DpiScale_ImagePixel_ConvertTo_UI_Rate));
            TopParentClientSize = SizeToRate(TopParentClientSize, (double)(1 / DpiScale_ImagePixel_ConvertTo_UI_Rate));
            //图像像素相对于窗体ui的DPI倍数乘96
            solutionDpi_When_DPI_UNAWARE = (int)Math.Round(DpiScale_ImagePixel_ConvertTo_UI_Rate * 96);
            //点击确认框点列表
            PopupConfirmButtonPoints = new List<ConditionClickPoint>();
            // These lists replace any earlier ones, so calling SetSolution again drops any click
            // points already set up.
            PopupConfirmCloseWindow = new List<ConditionCloseWindow>();
            //点击开始按钮点列表
            StartButtonPoints = new List<ConditionClickPoint>();
        }

        /// <summary>
        /// By De Morgan this returns true if any one holds: the type is Special, drag and drop is
        /// on, the real mouse simulator is on, ReserveKing is true, or the installed UI culture's
        /// LCID is not 2052 (Chinese, PRC). It returns false only when all five of those are false.
        /// </summary>
        public bool NeedRigister()
        {
            return !(SolutionType != SolutionType.Special
                && !UseDragAndDrop
                && !UseRealMouseSimulator
                && ReserveKing != true
                && System.Globalization.CultureInfo.InstalledUICulture.LCID == 2052);
        }

        /// <summary>
        /// FileMode.Create overwrites an existing file. Emptying ChessImages also changes the live
        /// object, so the in-memory piece images are gone after a save.
        /// </summary>
        public void SaveToFile(string filePath)
        {
            string dir = Path.GetDirectoryName(filePath);
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            FileMode fileMode = FileMode.Create;
            // This object's own ChessImages are emptied only when a total image exists, while
            // attached solutions below are emptied unconditionally.
            if (SolutionTotalImage != null)
                ChessImages?.Clear();
            if (AttachedSolutionDict != null)
            {
                foreach (var item in AttachedSolutionDict.Values)
                {
                    item.ChessImages?.Clear();
                }
            }
            using (FileStream stream = new FileStream(filePath, fileMode))
            {
                var binFormatter = MyBinder.GetBinaryFormatter();
                binFormatter.Serialize(stream, this);
            }
        }
        public static Solution LoadFromFile(string fileName)
        {
            Solution result;
            string absolutFileName;
            if (fileName.StartsWith("ms-appx:///Data"))
            {
                absolutFileName = fileName;
            }
            else
                absolutFileName = "ms-appx:///Data" + "\\Solution\\" + fileName;
            var localFolder = Windows.Storage.StorageFile.GetFileFromApplicationUriAsync(new System.Uri(absolutFileName)).AsTask().Result;

            using (var stream = localFolder.OpenStreamForReadAsync().Result)
            {
                var binFormatter = MyBinder.GetBinaryFormatter();
                result = binFormatter.Deserialize(stream) as Solution;
            }
            // FilePath is marked NonSerialized, so it has to be set after deserializing; it holds
            // the URI form, not the name passed in.
            result.FilePath = absolutFileName;
            // Example: "board.600.sln" without its extension is "board.600", which ends in ".600"
            // and turns scaling on; ToLower makes the test case-insensitive.
            if (Path.GetFileNameWithoutExtension(result.FilePath).ToLower().EndsWith(".600"))
            {
                result.ScaleToTargetSize = true;
            }
            return result;
        }

        /// <summary>
        /// The base versions throw NotImplementedException, so a subclass must override them before
        /// they are called.
        /// </summary>
        public virtual void BeforeInitSolution()
        {
            throw new NotImplementedException();
        }

        public virtual void InitSolution()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Linear search over the installed encoders; returns null when none matches the format's
        /// Guid.
        /// </summary>
        private static System.Drawing.Imaging.ImageCodecInfo GetEncoder(System.Drawing.Imaging.ImageFormat format)
        {
            System.Drawing.Imaging.ImageCodecInfo[] codecs = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
            foreach (System.Drawing.Imaging.ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }

        /// <summary>
        /// Each dimension may differ by up to 3 pixels inclusive, e.g. 800x600 and 803x597 match
        /// but 804x600 does not.
        /// </summary>
        public static bool SizeSimilar(Size a, Size b)
        {
            if (Math.Abs(a.Width - b.Width) > 3)
                return false;
            if (Math.Abs(a.Height - b.Height) > 3)
                return false;
            return true;
        }

        /// <summary>
        /// Math.Round rounds midpoints to even by default, e.g. a width of 101 at a rate of 0.5
        /// gives 50.5, which becomes 50.
        /// </summary>
        public static Size SizeToRate(Size size, double rateX, double rateY)
        {
            return new Size((int)Math.Round(size.Width * rateX), (int)Math.Round(size.Height * rateY));
        }
        public static Size SizeToRate(Size size, double rate)
        {
            return new Size((int)Math.Round(size.Width * rate), (int)Math.Round(size.Height * rate));
        }
        /// <summary>
        /// The float overloads keep fractions and do no rounding.
        /// </summary>
        public static SizeF SizeToRate(SizeF size, double rate)
        {
            return new SizeF((float)(size.Width * rate), (float)(size.Height * rate));
        }
        public static Point PointToRate(Point point, double rateX, double rateY)
        {
            return new Point((int)Math.Round(point.X * rateX), (int)Math.Round(point.Y * rateY));
        }
        public static Point PointToRate(Point point, double rate)
        {
            return new Point((int)Math.Round(point.X * rate), (int)Math.Round(point.Y * rate));
        }
        public static PointF PointToRate(PointF point, double rate)
        {
            return new PointF((float)(point.X * rate), (float)(point.Y * rate));
        }
        /// <summary>
        /// Location and size are scaled by the same rate about the origin, not about the
        /// rectangle's centre, e.g. (10,20,100,50) at a rate of 2 becomes (20,40,200,100). Rounding
        /// is done separately on location and size.
        /// </summary>
        public static Rectangle RectangleToRate(Rectangle rect, double rate)
        { 
            return new Rectangle(Solution.PointToRate(rect.Location, rate), Solution.SizeToRate(rect.Size, rate));
        }
        public static RectangleF RectangleToRate(RectangleF rect, double rate)
        {
            return new RectangleF(Solution.PointToRate(rect.Location, rate), Solution.SizeToRate(rect.Size, rate));
        }

        /// <param name="totalRate">currentWindowBoardWidth / solutionBoardWidth;</param>
        public void ScaleForCurrentWindow(double totalRate)
        {
            var leftTmp = Left * totalRate;
            var topTmp = Top * totalRate;
            this.Location = new Point((int)Math.Round(leftTmp), (int)Math.Round(topTmp));
            this.BoardWidth *= totalRate;
            this.BoardHeight *= totalRate;
        }

        /// <summary>
        /// Location gets the full map, scale plus offset, while Location_S gets the scale only.
        /// Example: ScaleX 2, XDiff 10 and Left 100 give Location.X 210 and Location_S.X 200.
        /// </summary>
        public void ScaleForCurrentWindow(BoardRectTran boardRectTran)
        {
            // The old Left and Top are read before Location is overwritten, because Location_S
            // must be computed from them.
            var leftTmp = Left;
            var topTmp = Top;

            var leftTmp2 = boardRectTran.ComputeNewX(leftTmp);
            var topTmp2 = boardRectTran.ComputeNewY(topTmp);
            this.Location = new Point(leftTmp2, topTmp2);
            this.BoardWidth *= boardRectTran.ScaleX;
            this.BoardHeight *= boardRectTran.ScaleY;
            this.Location_S = new Point((int)Math.Round(leftTmp * boardRectTran.ScaleX), (int)Math.Round(topTmp * boardRectTran.ScaleY));
        }
    }

    /// <summary>
    /// A per-axis affine map x' = x * ScaleX + XDiff, with the same form for y, that rounds results
    /// to whole pixels.
    /// </summary>
    public struct BoardRectTran
    {
        public double ScaleX;
        public double ScaleY;
        public double XDiff;
        public double YDiff;

        public int ComputeNewX(double x)
        {
            var leftFloat = (x * this.ScaleX + this.XDiff);
            return (int)Math.Round(leftFloat);

        }
        public int ComputeNewY(double y)
        {
            var topFloat = (y * this.ScaleY + this.YDiff);
            return (int)Math.Round(topFloat);
        }
        public Point ComputeNewPoint(Point p)
        {
            var x = (p.X * this.ScaleX + this.XDiff);
            var y = (p.Y * this.ScaleY + this.YDiff);
            return new Point((int)Math.Round(x), (int)Math.Round(y));
        }
        /// <summary>
        /// Example: a solution rect of (100,50,400,450) and a new rect of (30,20,800,900) give both
        /// scales as 2, XDiff = 30 - 200 = -170 and YDiff = 20 - 100 = -80, so ComputeNewX(100)
        /// returns 30. A solution rect with zero width or height yields an infinite or NaN scale.
        /// </summary>
        public static BoardRectTran ComputeBoardPositionTran(RectangleF solutionBoardRect, Rectangle newBoardRect)
        {
            BoardRectTran boardPositionTran = new BoardRectTran();
            boardPositionTran.ScaleX = newBoardRect.Width / (double)solutionBoardRect.Width;
            boardPositionTran.ScaleY = newBoardRect.Height / (double)solutionBoardRect.Height;
            boardPositionTran.XDiff = newBoardRect.Left - solutionBoardRect.Left * boardPositionTran.ScaleX;
            boardPositionTran.YDiff = newBoardRect.Top - solutionBoardRect.Top * boardPositionTran.ScaleY;
            return boardPositionTran;
        }
    }

}

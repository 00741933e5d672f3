namespace App.Controls

{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using IxreVik.Common;
    using IxreVik.Game.Chess.Connector;
    using System.Drawing;
    using IxreVik.MyLog4net;
    using AForge.Imaging;
    using log4net;
    using AForge.Imaging.Filters;
    using IxreVik.Game.Chess;
    using System.Drawing.Imaging;
    using Color = System.Drawing.Color;
    using Pages;
    using App.Flyouts;
    using Authentication;

    /// <summary>
    /// 解决方案
    /// </summary>
    internal partial class SolutionRuntime : Solution
    {
        private static ILog Log = MyLogManager.GetLogger(BindingNames.ResourceKeys.aiX());


        /// <summary>
        /// 当前用于识别的棋盘坐标
        /// </summary>
        [NonSerialized]
        public BoardPosition CurrentBoardPosition;
        /// <summary>
        /// 屏幕截图中的棋盘坐标
        /// </summary>
        [NonSerialized]
        public BoardPosition ScreenBoardPosition;

        [NonSerialized]
        public DictionaryWithDefault<string, List<List<AForge.IntPoint>>> ContourCache;

        /// <summary>
        /// 切掉外圈后的棋子图片集。
        /// key是棋子，value是图片list。
        /// </summary>
        [NonSerialized]
        public DictionaryWithDefault<string, List<Bitmap>> TemplateImages;

        [NonSerialized]
        public DictionaryWithDefault<string, List<ImageStatistics>> ImageStatisticsCache;

        /// <summary>
        /// 不切外圈的棋子图片集
        /// </summary>
        [NonSerialized]
        public DictionaryWithDefault<string, List<Bitmap>> ChessPartImages;

        [NonSerialized]
        public Dictionary<string, Bitmap> ImagesByName;

        [NonSerialized]
        public PROCESS_DPI_AWARENESS DpiAwareness;

        [NonSerialized]
        public bool IsInitialized;

        /// <summary>
        /// 缩放前的整张图片
        /// </summary>
        [NonSerialized]
        public Bitmap OriginalImage;

        [NonSerialized]
        private bool IsAdditionalSolution;

        [NonSerialized]
        public bool TemplatesReady;

        /// <summary>
        /// These shared matchers are static, so every solution uses the same four thresholds.
        /// </summary>
        public static TemplateMatcher Similarity90 = new TemplateMatcher(0.9f);
        public static TemplateMatcher Similarity95 = new TemplateMatcher(0.95f);
        public static TemplateMatcher Similarity97 = new TemplateMatcher(0.97f);
        public static TemplateMatcher Similarity99 = new TemplateMatcher(0.99f);

        public const PixelFormat TargetPixelFormat = PixelFormat.Format24bppRgb;

        public static System.Action<SolutionRuntime> Initializer = null;

        private readonly Solution SelfInstance;

        private Rectangle? tempAdjustedBoardRect;



        /// <summary>
        /// 创建缩放过滤器
        /// </summary>
        public static BaseResizeFilter CreateResizeFilter(int width, int height)
        {
            return new ResizeBicubic(width, height);
        }


        /// <summary>
        /// 初始化解决方案相关的信息
        /// </summary>
        public override void BeforeInitSolution()

        {

            //--初始化StampWidth,棋子图片宽度
            if (ReserveKing == null)
            {
                // ReserveKing is nullable, and a missing value counts as false.
                ReserveKing = false;
            }

            // A zero here and in the checks below means unset, so an explicit zero cannot be kept.
            if (this.StampWidth == 0)
            {
                this.StampWidth = _defaultStampWidth;
            }


            // The max ratio is only read by the version 3 to 5 branch below, which is why versions
            // before 6 get 0.75.
            double initStampMinRatio = 0.55;
            double initStampMaxRatio = 1;
            if (FormateVersion < 6)
            {
                initStampMaxRatio = 0.75;
            }
            else
            {
                initStampMaxRatio = 1;
            }


            if (FormateVersion >= 6)
            {
                if (StampWidthPercent == null)
                {
                    StampWidthPercent = 60;
                }

                // From format version 6 the stamp width always follows the cell width, overriding
                // any stored or default value; e.g. CellWidth 80 at 60% gives 48.
                StampWidth = (int)Math.Round(CellWidth * StampWidthPercent.Value / 100d);
            }
            else if (FormateVersion >= 3)
            {
                // Versions 3 to 5 keep the stored width but clamp it to the cell; e.g. CellWidth
                // 80 gives a range of 44 to 60, so a stored 70 becomes 60.
                int minWidth = (int)Math.Round(CellWidth * initStampMinRatio);
                int maxWidth = (int)Math.Round(CellWidth * initStampMaxRatio);
                StampWidth = Math.Max(StampWidth, minWidth);
                StampWidth = Math.Min(StampWidth, maxWidth);
            }



            if (this.TMSimilarityThreshold == 0)
            {
                this.TMSimilarityThreshold = 0.95f;
            }

            if (this.MinTotalScore == 0)
            {
                this.MinTotalScore = 12;
            }


            //  应对低分辨率时，RowCol模式的偶发性任务失败。   
            if (ImageDiffPercent == null)
            {
                if (SolutionType == SolutionType.Normal)
                {
                    this.ImageDiffForTM = 6;
                }
                else
                {

                    // Without a percent, non-Normal types get a tolerance that grows with board
                    // width, from 1 below 300 to 5 at 440 and above.
                    if (BoardWidth < 300d)
                    {
                        this.ImageDiffForTM = 1;
                    }
                    else if (BoardWidth < 350d)
                    {
                        this.ImageDiffForTM = 2;
                    }
                    else if (BoardWidth < 400d)
                    {
                        this.ImageDiffForTM = 3;
                    }
                    else if (BoardWidth < 440d)
                    {
                        this.ImageDiffForTM = 4;
                    }
                    else
                    {
                        this.ImageDiffForTM = 5;
                    }

                }
            }
            else
            {
                // An explicit percent scales with cell size and replaces the width table; e.g.
                // CellWidth 80 at 5% gives 4.
                ImageDiffForTM = (int)Math.Round(CellWidth * (ImageDiffPercent.Value / 100d));
            }

            if (SCDDifferenceThreshold == 0)
            {
                SCDDifferenceThreshold = 30;
            }


            if (this.SCDGeometricalThreshold == 0)
            {
                this.SCDGeometricalThreshold = 18;
            }


            // Rates below 1 are raised to 1, which keeps the delay from being scaled down.
            if (MouseEventDelayRate < 1)
            {
                MouseEventDelayRate = 1;
            }

            if (this.MaxColorDiff == 0)
            {
                switch (this.SolutionType)
                {
                    case SolutionType.Normal:
                        this.MaxColorDiff = 16;
                        break;
                    case SolutionType.Special:
                        this.MaxColorDiff = 16;
                        break;
                    default:
                        this.MaxColorDiff = 16;
                        break;
                }
            }


            // The cap runs after the default so that stored values above 25 are also limited.
            if (MaxColorDiff > 25)
            {
                MaxColorDiff = 25;
            }

            if (MaxColorDiffForChessPart == 0)
            {
                MaxColorDiffForChessPart = 16;
            }
        }

    }
}

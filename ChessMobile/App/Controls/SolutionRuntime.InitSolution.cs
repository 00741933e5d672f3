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
    using log4net.Core;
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

        /// <summary>
        /// 初始化解决方案，切割棋子的图片
        /// </summary>
        public override void InitSolution()

        {
            PrepareSolution(this);

            if (!IsAdditionalSolution)
            {
                if (Initializer == null)
                {
                    CurrentBoardPosition = tempBoardPosition;
                    CurrentBoardPosition = new BoardPosition(CurrentBoardPosition._left, CurrentBoardPosition._top,
                   CurrentBoardPosition._cellWidth, CurrentBoardPosition._cellHeight, CurrentBoardPosition._stampWidth, this.TrapezoidRate);


                    tempBoardPosition = CurrentBoardPosition;

                    ScreenBoardPosition = new BoardPosition(Location_S.X, Location_S.Y,
                        CurrentBoardPosition._cellWidth, CurrentBoardPosition._cellHeight,
                        CurrentBoardPosition._stampWidth, CurrentBoardPosition._trapezoidRate);

                    string[] responseParts = call001Resonse.Trim().Split(',');
                    float.Parse(responseParts[0]);
                }
                else
                {
                    Initializer(this);
                }
            }


            //--创建一个反色过滤器
            var invertFilter = new AForge.Imaging.Filters.Invert();
            BoardRecognizer helper = new BoardRecognizer();
            ChessHelper.LoadBasicInfo(helper);

            //为解决方案,加载棋子的图片数据
            double baseScale = double.NaN;
            BoardPosition AlignedBoardPosition = null;


            if (this.FormateVersion >= 3) // 使用Version为3及以上的格式版本
            {
                Dictionary<string, Bitmap> initialimage = new Dictionary<string, Bitmap>();
                if (this.BaseSoluton != null) // 如果有base的解决方案
                {
                    // 如果两个棋盘坐标的左上角不同的话
                    if (CurrentBoardPosition._left != ScreenBoardPosition._left || CurrentBoardPosition._top != ScreenBoardPosition._top)
                    {
                        Log.Error(BindingNames.ResourceKeys.aix());
                    }

                    // 当前的解决方案的板高 / base的解决方案的板高 = 缩放系数
                    baseScale = BoardHeight / BaseSoluton.BoardHeight;
                    if (this.NeedScaleChessInBaseSolution == false || (baseScale >= 0.97 && baseScale <= 1.03))
                    {
                        baseScale = 1;
                    }

                    if (IsAdditionalSolution == false)
                    {

                        var GraySourceStampLeftTop = Point.Empty;
                        var GraySourceStampRightBottom = Point.Empty;
                        GraySourceStampLeftTop = FindImageOffset(4, 0, baseScale);
                        GraySourceStampRightBottom = FindImageOffset(4, 9, baseScale);
                        SourceStampDiffPoint = new Point((GraySourceStampLeftTop.X + GraySourceStampRightBottom.X) / 2, (GraySourceStampLeftTop.Y + GraySourceStampRightBottom.Y) / 2);

                        // 重新计算当前解决方案的 CurrentBoardPosition
                        CurrentBoardPosition = new BoardPosition(CurrentBoardPosition._left + SourceStampDiffPoint.X, CurrentBoardPosition._top + SourceStampDiffPoint.Y,
                            CurrentBoardPosition._cellWidth, CurrentBoardPosition._cellHeight, CurrentBoardPosition._stampWidth, this.TrapezoidRate);
                    }

                    AlignedBoardPosition = new BoardPosition(BaseSoluton.Location.X, BaseSoluton.Location.Y, BaseSoluton.CellWidth,
                        BaseSoluton.CellHeight, StampWidth, this.TrapezoidRate);
                    helper.ExtractPieceStamps(BaseSoluton.ChessGameType, BaseSoluton.SolutionTotalImage, AlignedBoardPosition, initialimage, BaseSoluton.LeftRight, BaseSoluton.CustomFen, baseScale);
                    BaseSoluton.ChessImages = initialimage;

                    // base的解决方案下面还有base的解决方案
                    if (BaseSoluton.BaseSoluton != null && IsAdditionalSolution)
                    {
                        var baseRate = BoardHeight / BaseSoluton.BaseSoluton.BoardHeight;
                        var baseOfBaseBoardPosition = new BoardPosition(BaseSoluton.BaseSoluton.Location.X,
                            BaseSoluton.BaseSoluton.Location.Y, BaseSoluton.BaseSoluton.CellWidth, BaseSoluton.BaseSoluton.CellHeight, StampWidth, this.TrapezoidRate);
                        helper.ExtractPieceStamps(BaseSoluton.BaseSoluton.ChessGameType, BaseSoluton.BaseSoluton.SolutionTotalImage, baseOfBaseBoardPosition, initialimage, BaseSoluton.BaseSoluton.LeftRight, BaseSoluton.BaseSoluton.CustomFen, baseRate);
                        BaseSoluton.BaseSoluton.ChessImages = initialimage;
                    }
                }


                if (!IsAdditionalSolution)
                {
                    helper.ExtractPieceStamps(ChessGameType, SolutionTotalImage, ScreenBoardPosition, initialimage, LeftRight, CustomFen, 1d);
                }

                this.ChessImages = initialimage;



                if (!IsAdditionalSolution)
                {
                    if (this.AttachedSolutionDict != null)
                    {
                        foreach (Solution item in this.AttachedSolutionDict.Values)
                        {
                            Dictionary<string, Bitmap> childinitialimage = new Dictionary<string, Bitmap>();
                            helper.ExtractPieceStamps(
                                ChessGameType,
                                item.SolutionTotalImage
                                , ScreenBoardPosition
                                , childinitialimage
                                , item.LeftRight,
                                item.CustomFen, 1d);

                            item.ChessImages = childinitialimage;
                        }

                    }
                }
                else
                {
                    if (this.AttachedSolutionDict != null)
                    {
                        foreach (Solution item in this.AttachedSolutionDict.Values)
                        {
                            Dictionary<string, Bitmap> childinitialimage = new Dictionary<string, Bitmap>();
                            helper.ExtractPieceStamps(
                                ChessGameType,
                                item.SolutionTotalImage
                                , AlignedBoardPosition
                                , childinitialimage
                                , item.LeftRight,
                                item.CustomFen, baseScale);

                            item.ChessImages = childinitialimage;
                        }
                    }
                }



            }
            else
            {
                Log.Warn(string.Format(BindingNames.ResourceKeys.aiY(), FormateVersion));
            }



            if (this.FormateVersion < 5)
            {
                if (this.AntiDetect)
                {
                    this.AntiDetectRank = 2;
                }
                else
                {
                    this.AntiDetectRank = 1;
                }
            }


            var solutionList = new List<Solution>();
            solutionList.Add(this);


            if (AttachedSolutionDict != null)
            {
                solutionList.AddRange(this.AttachedSolutionDict.Values);
            }

            ContourCache = new DictionaryWithDefault<string, List<List<AForge.IntPoint>>>(() => new List<List<AForge.IntPoint>>());
            ChessPartImages = new DictionaryWithDefault<string, List<Bitmap>>(() => new List<Bitmap>());
            ImagesByName = new Dictionary<string, Bitmap>();

            TemplateImages = new DictionaryWithDefault<string, List<Bitmap>>(() => new List<Bitmap>());

            ImageStatisticsCache = new DictionaryWithDefault<string, List<ImageStatistics>>(() => new List<ImageStatistics>());

            foreach (Solution sol in solutionList)
            {
                foreach (KeyValuePair<string, Bitmap> item in sol.ChessImages)
                {
                    Bitmap stampImageWithOuterBorder = null;

                    // 不切外圈的完整棋子图片 
                    try
                    {
                        var colorRect = ImageHelper.GetChessImageCenterArea(item.Value.Size, new Size(StampWidth, StampWidth));

                        stampImageWithOuterBorder = item.Value.Clone(colorRect, PixelFormat.Format24bppRgb);
                    }
                    catch (Exception e)
                    {
                        Log.Error(string.Format(BindingNames.ResourceKeys.aiy(), FormateVersion) + e.Message, e);
                        throw;
                    }

                    if (this.InvertColor)
                    {
                        stampImageWithOuterBorder = invertFilter.Apply(stampImageWithOuterBorder);
                    }

                    ChessPartImages[item.Key].Add(stampImageWithOuterBorder);
                }

                foreach (KeyValuePair<string, Bitmap> item in sol.ChessImages)
                {
                    Bitmap img = CropToStamp(item.Value);
                    if (this.InvertColor)
                    {
                        img = invertFilter.Apply(img);
                    }


                    TemplateImages[item.Key].Add(img);
                    // 统计信息，用来做完整性判断
                    ImageStatistics stat = new ImageStatistics(img);

                    ImageStatisticsCache[item.Key].Add(stat);
                }
            }




            if (FormateVersion >= 3)
            {
                if (!IsAdditionalSolution)
                {
                    helper.ExtractBoardStamps(this, SolutionTotalImage, ScreenBoardPosition, TemplateGrid, LeftRight, 1d);
                }
                for (int i = 0; i < 9; i++)
                {
                    for (int j = 0; j < 10; j++)
                    {
                        if (TemplateGrid[i, j] != null)
                        {
                            TemplateGridScaled[i, j] = CropToStamp(TemplateGrid[i, j]);
                        }
                    }
                }
                this.TemplatesReady = true;
            }



            if (AddtionPositions?.Count > 0)
            {
                using (new TimeSpanLogger(Log, BindingNames.ResourceKeys.aiZ(), Level.Info))
                {
                    SolutionRuntime self = this;

                    foreach (AddtionPosition item in AddtionPositions)
                    {
                        SolutionRuntime additionalPositionSolution = new SolutionRuntime(self);
                        additionalPositionSolution.TemplatesReady = false;
                        additionalPositionSolution.AddtionPositions = new List<AddtionPosition>();

                        additionalPositionSolution.Location = item.Location;
                        additionalPositionSolution.BoardHeight = item.BoardHeight;
                        additionalPositionSolution.BoardWidth = item.BoardWidth;

                        additionalPositionSolution.BeforeInitSolution();

                        additionalPositionSolution.CurrentBoardPosition = new BoardPosition(
                             additionalPositionSolution.Left,
                             additionalPositionSolution.Top,
                             additionalPositionSolution.CellWidth,
                             additionalPositionSolution.CellHeight, additionalPositionSolution.StampWidth, this.TrapezoidRate);

                        additionalPositionSolution.BaseSoluton = self;
                        additionalPositionSolution.IsAdditionalSolution = true;
                        AdditionalSolutions.Add(additionalPositionSolution);
                    }
                }
            }
        }


        /// <summary>
        /// <para>base的解决方案中的棋子图片，在当前解决方案整张图片中的偏移量</para>
        /// <para>x是横坐标的差异，y是纵坐标的差异值</para>
        /// </summary>
        /// <param name="col">列</param>
        /// <param name="row">行</param>
        /// <param name="scaleOfAttached">相对于base的解决方案的缩放比例</param>
        /// <returns></returns>
        private Point FindImageOffset(int col, int row, double scaleOfAttached)
        {
            var BoardPositionToCutStampImageForComplete = new BoardPosition(
                this.BaseSoluton.Location.X,
                this.BaseSoluton.Location.Y,
                this.BaseSoluton.CellWidth, this.BaseSoluton.CellHeight,
                this.StampWidth, this.TrapezoidRate);

            var grayStampRect = BoardPositionToCutStampImageForComplete.GetStampRect(false, col, row, scaleOfAttached);

            Bitmap srcImageCut = this.BaseSoluton.SolutionTotalImage.Clone(grayStampRect, PixelFormat.Format24bppRgb);

            if (scaleOfAttached != 1)
            {
                var rszFilter = CreateResizeFilter((int)BoardPositionToCutStampImageForComplete._stampWidth, (int)BoardPositionToCutStampImageForComplete._stampWidth);

                srcImageCut = rszFilter.Apply(srcImageCut);
            }


            var boardPositionToCutStampImageForComplete2 = CurrentBoardPosition;

            var toCompareRect = boardPositionToCutStampImageForComplete2.GetStampRect(false, col, row, 1);

            int diff = 30;
            int posx = toCompareRect.X - diff;
            int posy = Math.Max(toCompareRect.Y - diff, 0);
            int width = toCompareRect.Width + diff * 2;
            int height = toCompareRect.Height + diff * 2;
            // 修正边界
            if (posy + height > this.SolutionTotalImage.Height)
            {
                height -= posy + height - this.SolutionTotalImage.Height;
            }


            var tmToCompareImgRect = new Rectangle(posx, posy, width, height);
            var tmToCompareImg = SolutionTotalImage.Clone(tmToCompareImgRect, PixelFormat.Format24bppRgb);

            TemplateMatch[] tm = Similarity90.ProcessImage(tmToCompareImg, srcImageCut);

            if (tm.Length > 0 && tm[0].Similarity > 0.9)
            {
                return new Point(tm[0].Rectangle.Location.X - diff, tm[0].Rectangle.Location.Y + posy - toCompareRect.Y);
            }
            else
            {
                return new Point(0, 0);
            }
        }

        /// <summary>
        /// 初始化前的准备
        /// </summary>
        public static void PrepareSolution(SolutionRuntime solution)
        {
        }

        /// <summary>
        /// 整张图片中切出来的各位置的棋子图片
        /// </summary>
        [NonSerialized]
        public Bitmap[,] TemplateGrid = new Bitmap[9, 10];



        /// <summary>
        /// 切掉外圈后的各位置的棋子图片
        /// </summary>
        [NonSerialized]
        public Bitmap[,] TemplateGridScaled = new Bitmap[9, 10];



        /// <summary>
        /// 附属的解决方案
        /// </summary>
        [NonSerialized]
        public List<SolutionRuntime> AdditionalSolutions = new List<SolutionRuntime>();


        /// <summary>
        /// base的解决方案中的棋子在当前整张图片中的偏移量
        /// </summary>
        private Point SourceStampDiffPoint = new Point(0, 0);


        /// <summary>
        /// 拷贝构造函数，浅复制源解决方案的成员
        /// </summary>
        /// <param name="initialObj"></param>
        public SolutionRuntime(Solution initialObj)
        {
            this.SelfInstance = initialObj;

            Reflector.ShallowCopyFormBaseOrSourceObject(initialObj, this, true);

        }
    }
}

namespace App.Controls

{

    using System;
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;
    using IxreVik.Common;
    using IxreVik.Game.Chess.Connector;
    using System.Drawing;
    using System.Diagnostics;
    using IxreVik.MyLog4net;
    using AForge.Imaging;
    using log4net;
    using AForge.Imaging.Filters;
    using IxreVik.Game.Chess;
    using System.Reflection;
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
        /// 传入的棋盘区域
        /// </summary>
        internal Rectangle? GetClipRegion()
        {
            return tempAdjustedBoardRect;
        }

        private void SetClipRegion(Rectangle? region)
        {
            tempAdjustedBoardRect = region;
        }

        /// <summary>
        /// 根据目标窗口的dpi设置和大小，调整解决方案
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="targetHandle">目标窗口</param>
        /// <param name="boardRect"></param>
        /// <returns></returns>
        public static SolutionRuntime CreateFromHandle(SolutionRuntime instance, IntPtr targetHandle, Rectangle? boardRect = null)
        {
            var currentlyRunningProcessDpiAwareness = DisplayHelper.GetDpiAwareness(targetHandle);

            Log.Debug(string.Format(BindingNames.ResourceKeys.aiz(), currentlyRunningProcessDpiAwareness));

            Size windowSize = DisplayHelper.GetDisplayBounds(targetHandle).Size;

            return Initialize(instance, currentlyRunningProcessDpiAwareness, windowSize, boardRect);
        }

        /// <summary>
        /// 按目标窗口的dpi调整解决方案，未初始化时进行初始化
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="processAwareness">目标窗口的dpi设置</param>
        /// <param name="windowSize"></param>
        /// <param name="boardRect"></param>
        /// <returns></returns>
        public static SolutionRuntime Initialize(SolutionRuntime instance, PROCESS_DPI_AWARENESS processAwareness, Size windowSize,
           Rectangle? boardRect)
        {
            instance.DpiAwareness = processAwareness;

            Log.Debug(BindingNames.ResourceKeys.aJA());

            instance.CheckTargetWindowRect(windowSize, boardRect);

            if (!instance.IsInitialized)
            {
                Log.Debug(BindingNames.ResourceKeys.aJa());
                instance.callabcFunc = name => Dssim.call001(name);
                Log.Debug(BindingNames.ResourceKeys.aJB());
                instance.BeforeInitSolution();
                Log.Debug(BindingNames.ResourceKeys.aJb());
                GameSession.Instance.EngineInjector.BeforeSolutionInitialized(instance);
                Log.Debug(BindingNames.ResourceKeys.aJC());
                GameSession.Instance.EngineInjector.AfterSolutionInitialized(instance);
                Log.Debug(BindingNames.ResourceKeys.aJc());
            }

            return instance;
        }

        /// <summary>
        /// 按dpi缩放窗口大小和弹窗条件，需要时把整张图片、点击图片、附属位置缩放到目标窗口的大小
        /// </summary>
        /// <param name="targetWindowSize"></param>
        /// <param name="boardRect"></param>
        public void CheckTargetWindowRect(System.Drawing.Size targetWindowSize, Rectangle? boardRect)
        {

            Log.Debug(BindingNames.ResourceKeys.aJD());

            SetClipRegion(boardRect);

            var rateFor96Dpi = DisplayHelper.GetDpiScale(DpiAwareness);

            BoardWindowSize = Solution.SizeToRate(BoardWindowSize, rateFor96Dpi);
            BoardWindowClientSize = Solution.SizeToRate(BoardWindowClientSize, rateFor96Dpi);

            ParentClientSize = Solution.SizeToRate(ParentClientSize, rateFor96Dpi);
            TopParentClientSize = Solution.SizeToRate(TopParentClientSize, rateFor96Dpi);

            TopParentSize = Solution.SizeToRate(TopParentSize, rateFor96Dpi);

            if (PopupConfirmButtonPoints != null)
            {
                foreach (ConditionClickPoint item in PopupConfirmButtonPoints)
                {
                    item.Condition?.ScaleByDpi(rateFor96Dpi);
                }
            }

            if (PopupConfirmCloseWindow != null)
            {
                foreach (ConditionCloseWindow item in PopupConfirmCloseWindow)
                {
                    item.Condition?.ScaleByDpi(rateFor96Dpi);
                }
            }

            if (StartButtonPoints != null)
            {
                foreach (ConditionClickPoint item in StartButtonPoints)
                {
                    item.Condition?.ScaleByDpi(rateFor96Dpi);
                }
            }

            if (ClickImages != null)
            {
                foreach (ClickImage item in ClickImages)
                {
                    item.DialogConditon?.ScaleByDpi(rateFor96Dpi);
                }
            }


            if (ScaleToTargetSize)
            {
                bool NeedRszImage = false;
                BoardRectTran BoardScaleTran = new BoardRectTran
                {
                    ScaleX = 1d,
                    ScaleY = 1d,
                    XDiff = 0d,
                    YDiff = 0d
                };


                if (ScaleToTargetSize)
                {
                    if (boardRect == null)
                    {
                        double sourceHeight = SolutionTotalImage.Height * (96d / SolutionDpi_When_DPI_UNAWARE);
                        double targetHeight = targetWindowSize.Height * DisplayHelper.GetDpiScaleForAwareness(DpiAwareness);
                        double scale = targetHeight / sourceHeight;

                        BoardScaleTran = new BoardRectTran
                        {
                            ScaleX = scale,
                            ScaleY = scale,
                            XDiff = 0d,
                            YDiff = 0d
                        };
                    }
                    else
                    {
                        var boardArea = new RectangleF((float)Left, (float)Top, (float)BoardWidth, (float)BoardHeight);
                        RectangleF sourceRect = Solution.RectangleToRate(boardArea, 96d / SolutionDpi_When_DPI_UNAWARE);
                        Rectangle targetRect = Solution.RectangleToRate(boardRect.Value, DisplayHelper.GetDpiScaleForAwareness(DpiAwareness));

                        BoardScaleTran = BoardRectTran.ComputeBoardPositionTran(sourceRect, targetRect);
                    }
                }

                if (BoardScaleTran.ScaleX < 0.999 || BoardScaleTran.ScaleX > 1.001 ||
                    BoardScaleTran.ScaleY < 0.999 || BoardScaleTran.ScaleY > 1.001 ||
                    BoardScaleTran.XDiff < -1d || BoardScaleTran.XDiff > 1d ||
                    BoardScaleTran.YDiff < -1d || BoardScaleTran.YDiff > 1d)
                {
                    NeedRszImage = true; //缩放了
                }
                else
                { // 未缩放
                    BoardScaleTran = new BoardRectTran
                    {
                        ScaleX = 1d,
                        ScaleY = 1d,
                        XDiff = 0d,
                        YDiff = 0d
                    };
                }

                if (NeedRszImage)
                {
                    #region 第一  缩放主棋盘和整张图片

                    ScaleForCurrentWindow(BoardScaleTran);

                    Size newSize = Solution.SizeToRate(SolutionTotalImage.Size, BoardScaleTran.ScaleX, BoardScaleTran.ScaleY);
                    Log.Debug(BindingNames.ResourceKeys.aJd());
                    var totalFilter = CreateResizeFilter(newSize.Width, newSize.Height);
                    Log.Debug(BindingNames.ResourceKeys.aJE());
                    OriginalImage = SolutionTotalImage;
                    SolutionTotalImage = AForge.Imaging.Image.Clone(SolutionTotalImage, PixelFormat.Format24bppRgb);
                    Log.Debug(BindingNames.ResourceKeys.aJe());
                    SolutionTotalImage = totalFilter.Apply(SolutionTotalImage);
                    Log.Debug(BindingNames.ResourceKeys.aJF());

                    #endregion

                    #region 第2 缩放点击图片

                    if (ClickImages != null)
                    {
                        foreach (ClickImage clkImg in ClickImages)
                        {
                            clkImg.ImageLeftTop = Solution.PointToRate(clkImg.ImageLeftTop, BoardScaleTran.ScaleX, BoardScaleTran.ScaleY);
                            clkImg.ClickPosition = Solution.PointToRate(clkImg.ClickPosition, BoardScaleTran.ScaleX, BoardScaleTran.ScaleY);
                            clkImg.MaxDiff = (int)(clkImg.MaxDiff * BoardScaleTran.ScaleX);

                            var rszFilter = CreateResizeFilter((int)(clkImg.Image.Width * BoardScaleTran.ScaleX), (int)(clkImg.Image.Height * BoardScaleTran.ScaleY));
                            clkImg.Image = AForge.Imaging.Image.Clone(clkImg.Image, PixelFormat.Format24bppRgb);
                            clkImg.Image = rszFilter.Apply(clkImg.Image);
                        }
                    }

                    #endregion

                    #region 第3 缩放附属位置

                    if (BoardScaleTran.XDiff == 0d && BoardScaleTran.YDiff == 0d)
                    {
                        Log.Debug(BindingNames.ResourceKeys.aJf());

                        if (AddtionPositions != null)
                        {
                            foreach (AddtionPosition addPos in AddtionPositions)
                            {
                                int xOfNew = BoardScaleTran.ComputeNewX(addPos.Location.X);
                                int yOfNew = BoardScaleTran.ComputeNewY(addPos.Location.Y);
                                addPos.Location = new Point(xOfNew, yOfNew);
                                addPos.BoardWidth = addPos.BoardWidth * BoardScaleTran.ScaleX;
                                addPos.BoardHeight = addPos.BoardHeight * BoardScaleTran.ScaleY;

                                var rszFilter = CreateResizeFilter((int)(addPos.TotalImage.Width * BoardScaleTran.ScaleX), (int)(addPos.TotalImage.Height * BoardScaleTran.ScaleY));
                                addPos.TotalImage = AForge.Imaging.Image.Clone(addPos.TotalImage, PixelFormat.Format24bppRgb);
                                addPos.TotalImage = rszFilter.Apply(addPos.TotalImage);
                            }
                        }
                    }
                    else
                    {
                        Log.Error(BindingNames.ResourceKeys.lX());
                    }

                    #endregion

                    #region 第4 缩放attached的解决方案

                    Log.Debug(BindingNames.ResourceKeys.aJG());

                    if (AttachedSolutionDict != null)
                    {
                        foreach (Solution attached in AttachedSolutionDict.Values)
                        {
                            attached.ScaleForCurrentWindow(BoardScaleTran);
                            Size attachedSize = Solution.SizeToRate(attached.SolutionTotalImage.Size, BoardScaleTran.ScaleX, BoardScaleTran.ScaleY);
                            var rszFilter = CreateResizeFilter(attachedSize.Width, attachedSize.Height);
                            attached.SolutionTotalImage = AForge.Imaging.Image.Clone(attached.SolutionTotalImage, PixelFormat.Format24bppRgb);
                            attached.SolutionTotalImage = rszFilter.Apply(attached.SolutionTotalImage);
                        }
                    }

                    #endregion
                }
            }

            Log.Debug(BindingNames.ResourceKeys.aJg());
        }

        /// <summary>
        /// 输出调试图片
        /// </summary>
        /// <param name="src"></param>
        /// <param name="folder"></param>
        /// <param name="name"></param>
        public static void SaveDebugImage(Bitmap src, string folder, string name)
        {
            if (src == null)
            {
                return;
            }

            src.Debug(name, false);
        }

        /// <summary>
        /// 记录解决方案的信息，并输出各图片
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="writeImages"></param>
        public void SaveDebugImages(string folder, bool writeImages)
        {
            try
            {
                Log.Info(BindingNames.ResourceKeys.aJH());

                Log.Info(DumpProperties(this));

                if (writeImages)
                {
                    SaveDebugImage(OriginalImage, folder, BindingNames.ResourceKeys.aJh());

                    SaveDebugImage(SolutionTotalImage, folder, BindingNames.ResourceKeys.aJI());

                    if (AttachedSolutionDict != null)
                    {
                        var values = AttachedSolutionDict.Select(it => it.Value).ToArray();

                        for (int idx = 0; idx < values.Length; idx++)
                        {
                            SaveDebugImage(values[idx].SolutionTotalImage, folder, string.Format(BindingNames.ResourceKeys.aJi(), idx));
                        }
                    }

                    SaveDebugImage(BaseSoluton?.SolutionTotalImage, folder, BindingNames.ResourceKeys.aJJ());

                    for (var imgIdx = 0; imgIdx < TemplateImages.First().Value.Count; imgIdx++)
                    {
                        foreach (KeyValuePair<string, List<Bitmap>> item in TemplateImages)
                        {
                            var piece = ChessPiece.Parse(item.Key);
                            SaveDebugImage(item.Value[imgIdx], folder, piece.Label() + string.Format(BindingNames.ResourceKeys.aJj(), imgIdx));
                        }
                    }

                    for (var imgCol = 0; imgCol < 9; imgCol++)
                    {
                        for (var imgRow = 0; imgRow < 10; imgRow++)
                        {
                            if (TemplateGridScaled[imgCol, imgRow] != null)
                            {
                                SaveDebugImage(TemplateGridScaled[imgCol, imgRow], folder, string.Format(BindingNames.ResourceKeys.aJK(), imgCol, imgRow));
                            }
                        }
                    }

                    if (ClickImages != null)
                    {
                        for (int idx = 0; idx < ClickImages.Count; idx++)
                        {
                            ClickImage ci = ClickImages[idx];

                            SaveDebugImage(ci.Image, folder, string.Format(BindingNames.ResourceKeys.aJk(), idx));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
            }

        }


        /// <summary>
        /// 打印对象的属性和字段的详细信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string DumpProperties(object obj)
        {
            var attrDict = new SortedDictionary<string, object>();

            var builder = new StringBuilder();

            var props = obj.GetType().GetProperties();

            foreach (var item in props)
            {
                object objValue = item.GetValue(obj, null);

                attrDict.Add(item.Name, objValue);
            }

            var fields = obj.GetType().GetFields();

            foreach (var item in fields)
            {
                object objValue = item.GetValue(obj);

                attrDict.Add(item.Name, objValue);
            }

            foreach (var item in attrDict)
            {
                builder.Append(string.Concat(BindingNames.ResourceKeys.cS(), item.Key, BindingNames.ResourceKeys.ht().PadRight(Math.Max(30 - item.Key.Length, 0))));
                if (item.Value != null)
                {
                    builder.Append(item.Value.ToString());
                    if (item.Value is IList)
                    {
                        IEnumerable tempColl = item.Value as IEnumerable;
                        foreach (var tempItem in tempColl)
                        {
                            builder.Append(string.Concat(BindingNames.ResourceKeys.aJL(), tempItem != null ? tempItem.ToString() : null));
                        }
                    }
                    else if (item.Value is IDictionary)
                    {
                        IDictionary tempDict = item.Value as IDictionary;
                        foreach (var tempKey in tempDict.Keys)
                        {
                            if (tempDict[tempKey] is IList)
                            {
                                builder.Append(string.Concat(new string[] { BindingNames.ResourceKeys.aJl(), tempKey != null ? tempKey.ToString() : null, BindingNames.ResourceKeys.ht(), tempDict[tempKey]?.ToString(), BindingNames.ResourceKeys.cS() }));
                                IEnumerable tempColl = tempDict[tempKey] as IEnumerable;
                                foreach (var tempItem in tempColl)
                                {
                                    builder.Append(string.Concat(BindingNames.ResourceKeys.aJL(), tempItem != null ? tempItem.ToString() : null));
                                }
                            }
                            else
                            {
                                builder.Append(string.Concat(BindingNames.ResourceKeys.aJL(), tempKey != null ? tempKey.ToString() : null, BindingNames.ResourceKeys.ht(), tempDict[tempKey]?.ToString()));
                            }
                        }
                    }
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// 从棋子图片的中心切出模板大小的图片
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public Bitmap CropToStamp(Bitmap img)
        {
            Size size = GetStampSize();
            if (size.Width > img.Size.Width || size.Height > img.Size.Height)
            {
                size = img.Size;
            }

            Rectangle centerareaSize2Copy = ImageHelper.GetChessImageCenterArea(img.Size, size);

            Bitmap stampResult = img.Clone(centerareaSize2Copy, PixelFormat.Format24bppRgb);

            return stampResult;
        }

        /// <summary>
        /// 切掉外圈后的模板大小
        /// </summary>
        public Size GetStampSize()
        {
            int width = StampWidth - ImageDiffForTM * 2;
            return new Size(width, width);
        }

        /// <summary>
        /// 缓存的格子信息
        /// </summary>
        public class CachedCell
        {
            private int row;
            private int column;
            private int width;
            private int height;
            private int score;
            private Bitmap image;
            private DateTime timestamp;
            private TemplateMatcher threshold;

            public int GetRow()
            {
                return row;
            }

            public void SetRow(int value)
            {
                row = value;
            }

            public int GetColumn()
            {
                return column;
            }

            public void SetColumn(int value)
            {
                column = value;
            }

            public int GetWidth()
            {
                return width;
            }

            public void SetWidth(int value)
            {
                width = value;
            }

            public int GetHeight()
            {
                return height;
            }

            public void SetHeight(int value)
            {
                height = value;
            }

            public int GetScore()
            {
                return score;
            }

            public void SetScore(int value)
            {
                score = value;
            }

            public Bitmap GetImage()
            {
                return image;
            }

            public void SetImage(Bitmap value)
            {
                image = value;
            }

            public DateTime GetTimestamp()
            {
                return timestamp;
            }

            public void SetTimestamp(DateTime value)
            {
                timestamp = value;
            }

            public TemplateMatcher GetThreshold()
            {
                return threshold;
            }

            public void SetThreshold(TemplateMatcher value)
            {
                threshold = value;
            }
        }
    }
}

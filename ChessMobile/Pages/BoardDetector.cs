/*
 * Locates the board's pixel rectangle in a bitmap by running a detection model and fitting
 * straight lines through the detected boxes. The constructor starts a background load that copies
 * the unpacked model bytes out of native memory and builds Model. DetectElements waits on
 * _isLoaded, so it can be called right after construction. ComputeBoardRectangle takes the
 * resulting detections, makes a rough grid from the best label-15 box, and refits that grid from
 * the centers of the other boxes.
 */
using App.Security;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
namespace Pages
{
    internal class BoardDetector
    {
        private static ILog log = MyLogManager.GetLogger(BindingNames.ResourceKeys.Pa());
        /// <summary>
        /// Null until LoadModel finishes on the worker thread, so read it only after _isLoaded is
        /// true, as DetectElements does.
        /// </summary>
        public ModelSession<global::App.EngineHost.t> Model;

        public BoardDetector()
        {
            StartLoading();
        }
        /// <summary>
        /// Set only after Model has been assigned, so a true value means Model is ready to use.
        /// </summary>
        bool _isLoaded;
        public void StartLoading()
        {
            // Runs LoadModel on the thread pool so that the constructor returns at once.
            Task.Run(LoadModel);
        }

        private unsafe void LoadModel()
        {
            var buffer = NativeHelper.GetModelOnnxZipData();

            // The model data arrives packed; UnzipData writes the unpacked bytes into a natively
            // owned buffer described by myBuffer.
            NativeHelper.UnzipData(buffer, out ChessMobile.MyBuffer myBuffer);
            // The length goes through uint before int, so a length above int.MaxValue would become
            // negative and the array allocation would throw.
            var len = (int)(uint)myBuffer.len;
            byte[] bytes = new byte[len];
            // Pins bytes so that its address stays fixed while the native copy writes into it.
            fixed (byte* p_b = bytes)
            {
                AForge.SystemTools.CopyUnmanagedMemory(p_b, myBuffer.data, len);

                // The native buffer is freed as soon as the copy is done, so after this only the
                // managed array holds the model.
                NativeHelper.FreeBytesVec(myBuffer.data, (uint)myBuffer.len, (uint)myBuffer.len);
            }

            // Model is assigned before the flag is set, so a waiting thread never sees _isLoaded
            // true while Model is still null.
            Model = new ModelSession<global::App.EngineHost.t>(bytes, null);
            _isLoaded = true;
        }

        public List<Detection> DetectElements(Bitmap targetBitmap)
        {

            // Blocks the calling thread in 100 ms steps until the background load completes.
            while (!_isLoaded)
            {
                Thread.Sleep(100);
            }
            var detections = Model.B(targetBitmap);




            return detections;
        }

        /// <summary>
        /// Passes the detections to ComputeBoardRectangle and returns its rectangle unchanged.
        /// </summary>
        public Rectangle GetBoundsFromDetections(Bitmap previewBitmap, List<Detection> pieceProbabilities)
        {
            var rect = this.ComputeBoardRectangle(pieceProbabilities);

            return rect;
        }

        /// <summary>
        /// 得到棋盘边角
        /// </summary>
        /// <param name="detections"></param>
        /// <returns></returns>
        public Rectangle ComputeBoardRectangle(List<Detection> detections)
        {
            // Of the detections labelled 15, the one with the largest B() value becomes the
            // reference box. If there is none, tileSize stays 0 and Rectangle.Empty is returned.
            var boardDetection = detections.Where(_ => _.A().A() == 15)
                .OrderByDescending(_ => _.B()).FirstOrDefault();
            // The reference box's width split into 8 tiles: a box 800 pixels wide gives a tileSize
            // of 100.
            var tileSize = boardDetection != null ? boardDetection.a().Width / 8f : 0f;

            int keptCount = 0;
            if (boardDetection != null)
            {
                // Maps x to file (Left→0, Right→8). With Left 100 and Right 900, slope is 0.01 and
                // intercept is −1, so x 500 gives file 4. yToRank maps Bottom→0 and Top→9.
                var xToFile = LinearRegression.FitLine(new double[] { boardDetection.a().Left, boardDetection.a().Right }, new double[] { 0, 8 });
                var yToRank = LinearRegression.FitLine(new double[] { boardDetection.a().Bottom, boardDetection.a().Top }, new double[] { 0, 9 });

                List<double> files = new List<double>();
                List<double> fileXs = new List<double>();
                List<double> ranks = new List<double>();
                List<double> rankYs = new List<double>();

                foreach (var item in detections)
                {
                    var label = item.A();
                    var labelValue = label.A();
                    if (labelValue != 15)
                    {
                        // Drops boxes that are no wider or no taller than half a tile; with a
                        // tileSize of 100, a box must exceed 50 by 50 pixels to stay.
                        if (item.a().Width > tileSize / 2f)
                        {
                            if (item.a().Height > tileSize / 2f)
                            {
                                var center = L.A(item.a());
                                // Rounds the center to the nearest grid index: with the mapping
                                // above, x 540 gives 4.4, which rounds to file 4.
                                var file = Math.Round(xToFile[0] * center.X + xToFile[1]);
                                var rank = Math.Round(yToRank[0] * center.Y + yToRank[1]);
                                // Keeps only files 0 to 8 and ranks 0 to 9, so boxes lying off the
                                // rough grid cannot skew the refit.
                                if (file >= 0 && file < 9 && rank >= 0 && rank < 10)
                                {
                                    files.Add(file);
                                    fileXs.Add(center.X);
                                    ranks.Add(rank);
                                    rankYs.Add(center.Y);
                                    keptCount++;
                                }
                            }
                        }
                    }
                }
                // Refits in the opposite direction, from grid index to pixel, across every kept
                // box, which replaces the rough grid taken from the single reference box.
                var fileToX = LinearRegression.FitLine(files.ToArray(), fileXs.ToArray());
                var rankToY = LinearRegression.FitLine(ranks.ToArray(), rankYs.ToArray());

                // Left and right are the fitted x values at files 0 and 8: with slope 100 and
                // intercept 100 they come to 100 and 900, a width of 800.
                var left = fileToX[0] * 0 + fileToX[1];
                // Top is taken at rank 9 and bottom at rank 0, matching yToRank.
                var top = rankToY[0] * 9 + rankToY[1];
                var right = fileToX[0] * 8 + fileToX[1];
                var bottom = rankToY[0] * 0 + rankToY[1];
                // Logs the total number of detections and how many survived the size and range
                // filters.
                log.Debug(String.Format(BindingNames.ResourceKeys.PA(), detections.Count, keptCount));
                // Height is bottom minus top; rank 0 sits at the larger y, so this is positive
                // whenever the fitted ranks rise toward the top of the image.
                return new Rectangle((int)Math.Round(left), (int)Math.Round(top),
                    (int)Math.Round(right - left), (int)Math.Round(bottom - top));
            }
            return Rectangle.Empty;
        }

    }
}

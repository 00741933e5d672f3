using System.Drawing;

namespace Yolov5Net.Scorer.Extensions
{
    /// <summary>
    /// No absolute value is taken, so a negative width or height gives a negative area.
    /// </summary>
    public static class RectangleExtensions
    {
        /// <summary>
        /// Calculates rectangle's area
        /// </summary>
        /// <param name="source">Rectangle</param>
        /// <returns>Rectangle's area</returns>
        public static float Area(this RectangleF source) => source.Width * source.Height;
    }
}

/*
 * Converts between data values and pixel positions along one chart axis, and chooses a label
 * spacing. IncludeValue widens Minimum and Maximum to cover the data, held inside the optional
 * limits. UpdateScale then turns Length, less Offset and Margin, into pixels per data unit.
 * ValueToPosition and PositionToValue read that stored Scale, so UpdateScale must run again
 * whenever the range or Length changes.
 */
using System;
using Windows.UI.Xaml.Media;

namespace App.Flyouts
{
    internal class LinearAxis
    {
        private double minimum;
        private double? minimumLimit;
        private double maximum;
        private double? maximumLimit;
        private double offset;
        private double margin;
        private bool isVisible = true;
        private Brush foreground = AppPaths.DefaultAxisBrush();
        /// <summary>
        /// Stays zero until UpdateScale runs; until then ValueToPosition returns Offset for every
        /// value.
        /// </summary>
        private double scale;
        private double length;

        /// <summary>
        /// 轴最小值
        /// </summary>
        public double Minimum
        {
            get => this.minimum;
            set => this.minimum = value;
        }

        /// <summary>
        /// 轴最小值设置为数据值
        /// 当未取值时,使用数据最小值
        /// </summary>
        public double? MinimumLimit
        {
            get => this.minimumLimit;
            set => this.minimumLimit = value;
        }

        /// <summary>
        /// 轴最大值
        /// </summary>
        public double Maximum
        {
            get => this.maximum;
            set => this.maximum = value;
        }

        /// <summary>
        /// 轴最大值设置为数据值
        /// 当未取值时,使用数据最大值
        /// </summary>
        public double? MaximumLimit
        {
            get => this.maximumLimit;
            set => this.maximumLimit = value;
        }

        /// <summary>
        /// 轴内边距
        /// </summary>
        public double Offset
        {
            get => this.offset;
            set => this.offset = value;
        }

        /// <summary>
        /// 轴外边距
        /// </summary>
        public double Margin
        {
            get => this.margin;
            set => this.margin = value;
        }

        /// <summary>
        /// 是否绘制轴线
        /// </summary>
        public bool IsVisible
        {
            get => this.isVisible;
            set => this.isVisible = value;
        }

        /// <summary>
        /// 轴颜色
        /// </summary>
        public Brush Foreground
        {
            get => this.foreground;
            set => this.foreground = value;
        }

        /// <summary>
        /// 每一单位数据对应的像素增加值
        /// </summary>
        public double Scale
        {
            get => this.scale;
            set => this.scale = value;
        }

        /// <summary>
        /// 更新图形单位坐标
        /// </summary>
        /// <returns>是否更新成功</returns>
        public bool UpdateScale()
        {
            double num = Scale;
            // Example: Length 500, Offset 20, Margin 30, Minimum 0, Maximum 90 gives 450 / 90 = 5
            // pixels per unit. Equal Minimum and Maximum make the divisor zero, giving an infinite
            // or NaN scale.
            this.Scale = (this.Length - this.Offset - this.Margin) / (this.Maximum - this.Minimum);
            // Callers learn from the result whether anything drawn from the old scale needs
            // redrawing.
            if (Scale != num) return true;
            return false;
        }

        /// <summary>
        /// 实际宽度(像素)
        /// </summary>
        public double Length
        {
            get => this.length;
            set => this.length = value;
        }

        /// <summary>
        /// 将数据值转换为坐标(像素)
        /// </summary>
        /// <param name="Value">数据值</param>
        /// <returns>坐标(像素)</returns>
        public double ValueToPosition(double Value) => (Value - this.Minimum) * this.Scale + this.Offset;

        /// <summary>
        /// 将坐标(像素)转换为数据值
        /// </summary>
        /// <param name="Value">坐标(像素)</param>
        /// <returns>数据值</returns>
        public double PositionToValue(double Value) => (Value - this.Offset) / this.Scale + this.Minimum;

        private int GetExponent(double Value)
        {
            double num = Math.Abs(Value);
            // Gives the power of ten of the leading digit, for example 250 gives 2 and 0.03 gives
            // -2.
            return (int)Math.Floor(Math.Log10(num));
        }

        /// <summary>
        /// 自动计算标签数据间隔
        /// </summary>
        /// <returns>标签数据间隔</returns>
        public double GetTickInterval()
        {
            double num = this.Maximum - this.Minimum;
            int num2 = this.GetExponent(num);
            double num3 = Math.Pow(10.0, num2);
            // Dividing by that power of ten leaves the range's mantissa, which lies from 1 up to
            // just below 10.
            double num4 = num / num3;
            // Example: a range of 90 has mantissa 9 and gets interval 40. A range of 30 (mantissa
            // 3) gets 10, and a range of 15 (mantissa 1.5) gets 5.
            if (num4 > 8.0) return 4.0 * num3;
            if (num4 > 4.0) return 2.0 * num3;
            if (num4 > 2.0) return 1.0 * num3;
            return 0.5 * num3;
        }

        internal void IncludeValue(double Value)
        {
            // The range is widened first and clamped afterwards, so the limits always win. With
            // MaximumLimit 100, including 120 raises Maximum to 120 and then cuts it back to 100.
            this.Minimum = Math.Min(this.Minimum, Value);
            this.Maximum = Math.Max(this.Maximum, Value);
            if (this.MinimumLimit.HasValue)
            {
                this.Minimum = Math.Max(this.Minimum, this.MinimumLimit.Value);
            }

            if (this.MaximumLimit.HasValue)
            {
                this.Maximum = Math.Min(this.Maximum, this.MaximumLimit.Value);
            }
        }
    }
}

/*
 * Fits a least-squares line y = slope * x + intercept to paired samples. FitLine takes both means,
 * ComputeSlope divides covariance by the variance of x, and ComputeIntercept passes the line
 * through the mean point.
 */
using System;
using System.Linq;

namespace Pages
{
    static class LinearRegression
    {
        public static double[] FitLine(double[] xs, double[] ys)
        {
            double[] result = new double[2];
            // Arrays of different lengths return {0, 0} without error, while empty arrays make
            // Average throw.
            if (xs.Length == ys.Length)
            {
                double meanX = xs.Average();
                double meanY = ys.Average();
                // For example, xs {1,2,3} and ys {2,4,6} give means 2 and 4, a covariance sum of 4
                // and a variance sum of 2, so the slope is 2 and the intercept is 0.
                result[0] = ComputeSlope(meanX, meanY, xs, ys);
                result[1] = ComputeIntercept(result[0], meanX, meanY);
            }
            return result;
        }

        private static double ComputeSlope(double meanX, double meanY, double[] xs, double[] ys)
        {
            double slope = 0;
            if (xs.Length == ys.Length)
            {
                double covariance = 0;
                double variance = 0;
                for (int i = 0; i < xs.Length; i++)
                {
                    covariance += (xs[i] - meanX) * (ys[i] - meanY);
                    variance += Math.Pow(xs[i] - meanX, 2);
                }
                // If every x is equal, the slope has no finite value, so this throws.
                if (variance == 0)
                {
                    throw new Exception(BindingNames.ResourceKeys.RegressionZeroVarianceMessage());
                }
                slope = covariance / variance;
            }
            return slope;
        }

        private static double ComputeIntercept(double slope, double meanX, double meanY)
        {
            double intercept = meanY - slope * meanX;
            return intercept;
        }
    }
}

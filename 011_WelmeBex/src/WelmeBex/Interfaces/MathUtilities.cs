/*
 * Static helpers for sampled signals held as double arrays, plus a Line type for straight-line
 * results. Derivatives and integrals come in two forms: one takes a fixed sample time, the other
 * takes a time array whose neighbouring differences give each step. Each returns a new array the
 * same length as the data, and index 0 holds zero or the start value. ScaleVector and OffsetVector
 * change the caller's array in place, while the other methods allocate new results. No state is
 * shared, so the methods can be called in any order.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using WelmeBex.Common;
using WelmeBex.OBD2;

using WelmeBex.Utilities.VehicleManagement;

namespace WelmeBex.Interfaces
{
    public static class MathUtilities
    {
        /// <summary>
        /// Calculates the vector sum of two vectors
        /// </summary>
        /// <param name="vector1">first vector</param>
        /// <param name="vector2">second vector</param>
        /// <returns>vector sum</returns>
        public static double[] CalculateVectorSum(double[] vector1, double[] vector2)
        {
            // Combines the two arrays index by index as sqrt(a*a + b*b), the magnitude of a
            // two-component vector. Past the end of the shorter array its values count as zero, so
            // [3, 1] with [4] gives [5, 1].
            int length = Math.Max(vector1.Length, vector2.Length);
            double[] result = new double[length];
            for (int i = 0; i < length; i++)
            {
                double item1 = 0.0; double item2 = 0.0;
                if (i < vector1.Length)
                {
                    item1 = vector1[i];
                }
                if (i < vector2.Length)
                {
                    item2 = vector2[i];
                }
                result[i] = Math.Sqrt(item1*item1 + item2*item2);
            }
            return result;
        }

        /// <summary>
        /// Scales a vector by given ratio
        /// </summary>
        /// <param name="vector">vector to be scaled</param>
        /// <param name="scaleFactor">factor to scale by</param>
        public static void ScaleVector(double[] vector, double scaleFactor)
        {
            // A null array is silently ignored, and any other array is scaled in place.
            if (vector != null)
            {
                for (int i = 0; i < vector.Length; i++)
                {
                    vector[i] *= scaleFactor;
                }
            }
        }

        /// <summary>
        /// Offsets a vector by given value
        /// </summary>
        /// <param name="vector">vector to be offset</param>
        /// <param name="offset">offset size</param>
        public static void OffsetVector(double[] vector, double offset)
        {
            // Works in place, so the caller's array itself is shifted and nothing is returned.
            for (int i = 0; i < vector.Length; i++)
            {
                vector[i] += offset;
            }
        }

        /// <summary>
        /// Linear interpolates x-value to result in interpolated y-value
        /// </summary>
        /// <param name="xInterp">x-value to be interpolated</param>
        /// <param name="x1">line segment coordinate 1 x-value</param>
        /// <param name="y1">line segment coordinate 1 y-value</param>
        /// <param name="x2">line segment coordinate 2 x-value</param>
        /// <param name="y2">line segment coordinate 2 y-value</param>
        /// <returns>y-value resulting from interpolation</returns>
        public static double InterpolateLinear(double xInterp, double x1, double y1, double x2, double y2)
        {
            double yInterp;
            // Builds the line through the two points and evaluates it, so x values outside the
            // segment are extrapolated. For (0, 0) and (10, 20), the slope is 2 and the intercept
            // 0, so x = 2.5 gives 5. When both x values are equal, the slope is undefined and y1
            // is returned instead.
            if (x1 != x2)
            {
                double slope = (y1 - y2) / (x1 - x2);
                double yIntercept = y1 - slope * x1;
                yInterp = slope * xInterp + yIntercept;
            } else
            {
                yInterp = y1;
            }
            return yInterp;
        }

        public static double Mod(double y, double x)
        {
            double result;
            if (x == 0)
            {
                result = y;
            } else
            {
                // Uses Floor, so the result takes the sign of x, unlike the % operator, which
                // follows y. For example, Mod(-1, 360) gives -1 - (-1)*360 = 359. When x is 0, y
                // is returned unchanged.
                result = y - Math.Floor(y / x) * x;
            }
            return result;
        }

        public static Line FitLine(double[] x, double[] y)
        {
            // Least-squares fit over the first min(x.Length, y.Length) points, so any extra points
            // in the longer array are ignored.
            int length = Math.Min(x.Length, y.Length);
            double xy_sum = 0.0;
            double x_sum = 0.0;
            double y_sum = 0.0;
            double x2_sum = 0.0;
            for (int i = 0; i < length; i++)
            {
                xy_sum += x[i] * y[i];
                x_sum += x[i];
                y_sum += y[i];
                x2_sum += x[i] * x[i];
            }
            // SXY and SXX are the centred sums. For x = [0, 1, 2] and y = [1, 3, 5]: SXY = 13 -
            // 3*9/3 = 4 and SXX = 5 - 9/3 = 2, so the slope is 2 and the intercept is 3 - 2*1 = 1.
            // If every x is the same, SXX is zero and the slope comes out infinite or NaN.
            double SXY = xy_sum - x_sum * y_sum / length;
            double SXX = x2_sum - x_sum * x_sum / length;
            double slope = SXY / SXX;
            double xAvg = x_sum / length;
            double yAvg = y_sum / length;
            double yintercept = yAvg - slope * xAvg;
            return new Line(slope, yintercept);
        }

        public static double[] CalculateDerivative(double[] data, double sampleTime, DerivativeMethod method)
        {
            // Every method leaves result[0] at zero, because no sample comes before it.
            double[] result = new double[data.Length];
            double factor;
            switch(method)
            {
                case DerivativeMethod.Trapezoidal:
                    // Recursive form: each output subtracts the previous output, so the zero at
                    // index 0 and any earlier value carry into every later sample.
                    factor = 2.0 / sampleTime;
                    for (int i = 1; i < result.Length; i++)
                    {
                        result[i] = factor * (data[i] - data[i - 1]) - result[i - 1];
                    }
                    break;
                case DerivativeMethod.CentralDifference:
                    // Interior points span two steps. With sampleTime 1 and data 0, 1, 4, 9,
                    // result[1] = (4 - 0)/2 = 2 and result[2] = (9 - 1)/2 = 4.
                    factor = 0.5 / sampleTime;
                    for (int i = 1; i < result.Length - 1; i++)
                    {
                        result[i] = factor * (data[i + 1] - data[i - 1]);
                    }
                    // The last point has no following sample, so it falls back to a backward
                    // difference: 9 - 4 = 5 in the example above. This needs at least two samples,
                    // because with fewer the index goes negative and throws.
                    result[result.Length - 1] = (data[result.Length - 1] - data[result.Length - 2]) / sampleTime;
                    break;
                case DerivativeMethod.BackwardDifference:
                // Any method value not listed above also takes the backward difference.
                default:
                    factor = 1.0 / sampleTime;
                    for (int i = 1; i < result.Length; i++)
                    {
                        result[i] = factor * (data[i] - data[i - 1]);
                    }
                    break;
            }
            return result;
        }

        public static double[] CalculateDerivative(double[] data, double[] time, DerivativeMethod method)
        {
            // Same schemes as the fixed-step overload, but each step is time[i] - time[i - 1]. The
            // time array must be at least as long as data, and two equal neighbouring times
            // produce an infinite or NaN output.
            double[] result = new double[data.Length];
            double sampleTime;
            switch(method)
            {
                case DerivativeMethod.Trapezoidal:
                    for (int i = 1; i < result.Length; i++)
                    {
                        sampleTime = time[i] - time[i - 1];
                        result[i] = 2.0 / sampleTime * (data[i] - data[i - 1]) - result[i - 1];
                    }
                    break;
                case DerivativeMethod.CentralDifference:
                    for (int i = 1; i < result.Length - 1; i++)
                    {
                        // The step is the full span from i - 1 to i + 1, covering both
                        // neighbouring intervals.
                        sampleTime = time[i + 1] - time[i - 1];
                        result[i] = 1.0 / sampleTime * (data[i + 1] - data[i - 1]);
                    }
                    sampleTime = time[result.Length - 1] - time[result.Length - 2];
                    result[result.Length - 1] = (data[result.Length - 1] - data[result.Length - 2]) / sampleTime;
                    break;
                case DerivativeMethod.BackwardDifference:
                default:
                    for (int i = 1; i < result.Length; i++)
                    {
                        sampleTime = time[i] - time[i - 1];
                        result[i] = (data[i] - data[i - 1]) / sampleTime;
                    }
                    break;
            }
            return result;
        }

        public static double[] CalculateIntegral(double[] data, double[] time, IntegralMethod method)
        {
            // Rectangle sum that uses each interval's starting value. For data 2, 4, 6 at times 0,
            // 1, 3, the result is 0, then 0 + 2*1 = 2, then 2 + 4*2 = 10, so the last sample's
            // value never enters the sum.
            double[] result = new double[data.Length];
            for (int i = 1; i < data.Length; i++)
            {
                double sampleTime = time[i] - time[i - 1];
                result[i] = result[i - 1] + data[i-1] * sampleTime;
            }
            return result;
        }

        public static double[] CalculateIntegral(double[] data, double sampleTime, IntegralMethod method)
        {
            // Same rectangle sum with a constant step. Empty data returns an empty array.
            double[] result = new double[data.Length];
            for (int i = 1; i < data.Length; i++)
            {
                result[i] = result[i - 1] + data[i-1] * sampleTime;
            }
            return result;
        }

        public static double[] CalculateIntegral(double[] data, double sampleTime, double initialCondition, IntegralMethod method)
        {
            double[] result = new double[data.Length];
            for (int i = 1; i < data.Length; i++)
            {
                result[i] = result[i - 1] + data[i-1] * sampleTime;
                // The start value is added to result[i - 1] only after it has fed result[i], so it
                // is not compounded. For data 1, 1, 1, a step of 1 and a start value of 5: first
                // result[1] = 1 and result[0] = 5, then result[2] = 2 and result[1] = 6.
                result[i - 1] += initialCondition;
            }
            // The final element is never revisited inside the loop, so it gets the start value
            // here (7 in the example above). With empty data this index is -1 and throws.
            result[data.Length - 1] += initialCondition;
            return result;
        }

        public static double[] CalculateDifference(double[] data1, double[] data2)
        {
            if (null == data1)
            {
                throw new ArgumentNullException("data1");
            }

            if (null == data2)
            {
                throw new ArgumentNullException("data2");
            }

            // The arrays are subtracted element for element, so unequal lengths are rejected
            // rather than padded.
            if (data1.Length != data2.Length)
            {
                throw new ArgumentException("data1 length does not equal data2 length");
            }

            double[] result = new double[data1.Length];
            for (int i = 0; i < data1.Length; i++)
            {
                result[i] = data1[i] - data2[i];
            }
            return result;
        }

        public static Boolean IsWholeNumber(double value)
        {
            // Double.Epsilon is the smallest positive double, so any nonzero fractional part,
            // however small, gives false. For example, 2.0 is whole but 2.0000001 is not.
            return Math.Abs(value - Math.Truncate(value)) < Double.Epsilon;
        }
    }

    /// <summary>
    /// Immutable straight line y = Slope*x + YIntercept, as returned by FitLine.
    /// </summary>
    public class Line
    {
        private double m_Slope;
        private double m_YIntercept;

        public Line(double slope, double yIntercept)
        {
            m_Slope = slope;
            m_YIntercept = yIntercept;
        }

        public double Slope
        {
            get { return m_Slope; }
        }

        public double YIntercept
        {
            get { return m_YIntercept; }
        }

        public double Evaluate(double x)
        {
            return m_Slope * x + m_YIntercept;
        }
    }
}

/*
 * Holds a one-dimensional Kalman filter's estimate, error covariance and noise terms; the
 * constructor passes the starting value to jga.
 */
using System;

namespace Averaging
{
    using static Units.UnitConversions;
    using static System.Math;

    public partial class KalmanFilter
    {
        private const double Tolerance=0.001;
        private double estimate,errorCovariance,processNoise;
        private double measurementNoise;

        public KalmanFilter(double initialValue)
        {
            jga(initialValue);
        }
    }
}

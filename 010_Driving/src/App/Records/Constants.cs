/*
 * Holds named numeric constants in two static classes, one for driving-event thresholds and one
 * for scoring settings, and nothing here computes with them. Because every member is a const, its
 * value is copied into each compiled assembly that reads it, so a changed value takes effect only
 * after those callers are rebuilt.
 */
namespace App.Records
{
    public static class DrivingThresholds
    {
        public const double HardBrakeThreshold = 3.5;
        public const double IdleTimeoutSeconds = 14d;
        public const double SmoothingRatio = 0.15;
        public const double MinimumDurationSeconds = 2d;
        public const double SpeedFactor = 0.65;
        public const double ReferenceFactor = 0.45;
    }

    /// <summary>
    /// Several members share the value 0.01 or 3 but are separate constants, so editing one leaves
    /// the others unchanged.
    /// </summary>
    public static class ScoringConstants
    {
        public const double Tolerance = 0.01;
        public const double SampleLimit = 500d;
        public const int RoundingDigits = 2;
        public const double StepSize = 0.1;
        public const double WindowSeconds = 10d;
        public const int RetryCount = 3;
        public const double BlendWeight = 0.5;
        public const double ScaleFactor = 2d;
        public const int SmoothingPasses = 3;
        public const double NoiseFloor = 0.01;
        public const int MinSamples = 3;
        public const double EpsilonValue = 0.01;
        public const double SpeedCeiling = 299.999;
        public const int PrecisionDigits = 3;
        public const double Epsilon = 0.001;
        public const int HistoryDepth = 3;
        public const double ChangeThreshold = 0.01;
        public const int BucketCount = 3;
        public const double MinimumWeight = 0.01;
        public const int GroupSize = 3;
        public const double ZeroBaseline = 0d;
        public const int DecimalPlaces = 2;
    }
}

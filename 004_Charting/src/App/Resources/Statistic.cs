using WelmeBex.Resources.General;

namespace App.Resources
{
    /// <summary>
    /// Descriptive statistics.
    /// </summary>
    public enum Statistic
    {
        /// <summary>
        /// Current statistic
        /// </summary>
        [GeneralResourcefulDescriptionAttribute("RecentValueText")]
        RecentValue,
        /// <summary>
        /// Mean statistic
        /// </summary>
        [GeneralResourcefulDescriptionAttribute("MeanText")]
        Mean,
        /// <summary>
        /// Minimum statistic
        /// </summary>
        [GeneralResourcefulDescriptionAttribute("MinimumText")]
        Minimum,
        /// <summary>
        /// Maximum statistic
        /// </summary>
        [GeneralResourcefulDescriptionAttribute("MaximumText")]
        Maximum,
        /// <summary>
        /// Standard Deviation statistic
        /// </summary>
        [GeneralResourcefulDescriptionAttribute("StandardDeviationText")]
        StandardDeviation,
        /// <summary>
        /// Number Of Samples statistic
        /// </summary>
        [GeneralResourcefulDescriptionAttribute("NumberOfSamplesText")]
        NumberOfSamples
    }
}

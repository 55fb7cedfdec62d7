/*
 * Holds six read-only validity flags, one each for distance, fuel consumption, fuel level, fuel
 * used, speed and time, set once when the struct is built.
 */
namespace App.Timing
{
    public struct FeatureFlags
    {
        private readonly bool isDistanceValid;
        private readonly bool isFuelConsumptionValid;
        private readonly bool isFuelLevelValid;
        private readonly bool isFuelUsedValid;
        private readonly bool isSpeedValid;
        private readonly bool isTimeValid;

        /// <summary>
        /// Only code in the same assembly can choose the flags; a default-constructed value has
        /// every flag false.
        /// </summary>
        internal FeatureFlags(bool isDistanceValid, bool isFuelConsumptionValid, bool isFuelLevelValid, bool isFuelUsedValid, bool isSpeedValid, bool isTimeValid)
        {
            this.isDistanceValid = isDistanceValid;
            this.isFuelConsumptionValid = isFuelConsumptionValid;
            this.isFuelLevelValid = isFuelLevelValid;
            this.isFuelUsedValid = isFuelUsedValid;
            this.isSpeedValid = isSpeedValid;
            this.isTimeValid = isTimeValid;
        }
    }
}

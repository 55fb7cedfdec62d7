/*
 * Pairs private string constants for the performance tables and their columns with an internal Key
 * enum that lists the same fourteen names in the same order.
 */
using System.Reflection;

namespace WelmeBex.Utilities.Performance
{
    class KeyedAttributeNames
    {
        static readonly string DeltaSpeedResults = "DeltaSpeedResults";

        static readonly string Id = "Id";
        static readonly string CreatedDate = "CreatedDate";
        static readonly string StartSpeed = "StartSpeed";
        /// <summary>
        /// Unlike the others, this value differs from its field name: the field is FinishSpeed, but
        /// the string is "FinalSpeed", which matches the backing field in DeltaSpeedResults rather
        /// than its property.
        /// </summary>
        static readonly string FinishSpeed = "FinalSpeed";
        static readonly string ElapsedSeconds = "ElapsedSeconds";
        static readonly string VehicleFingerprint = "VehicleFingerprint";
        static readonly string SpeedUnits = "SpeedUnits";

        static readonly string QuarterMileResults = "QuarterMileResults";
        static readonly string SpeedResults = "SpeedResults";
        static readonly string DistanceResults = "DistanceResults";
        static readonly string QuarterMileResultsId = "QuarterMileResultsId";
        static readonly string Speed = "Speed";
        static readonly string Distance = "Distance";

        /// <summary>
        /// Integer values follow declaration order, from DeltaSpeedResults at 0 to Distance at 13.
        /// </summary>
        [Obfuscation(Exclude = false)]
        internal enum Key
        {
            DeltaSpeedResults,

            Id,
            CreatedDate,
            StartSpeed,
            FinishSpeed,
            ElapsedSeconds,
            VehicleFingerprint,
            SpeedUnits,

            QuarterMileResults,
            SpeedResults,
            DistanceResults,
            QuarterMileResultsId,
            Speed,
            Distance
        }        
    }
}

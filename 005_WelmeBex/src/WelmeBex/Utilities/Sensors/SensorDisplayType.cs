using System.Reflection;
using WelmeBex.Resources.General;

namespace WelmeBex.Utilities.Sensors
{
    /// <summary>
    /// Sensor values that can be shown: per-axis acceleration, rotation rate, attitude angles,
    /// magnetometer readings and acceleration with gravity.
    /// </summary>
    [ObfuscationAttribute(Exclude = false)]
    enum SensorDisplayType
    {
        /// <summary>
        /// Each label comes from a resource key, so display text can be changed without touching
        /// the values.
        /// </summary>
        [GeneralResourcefulDescription(StringsKeys.AccelerationX)]
        AccelerationX,

        [GeneralResourcefulDescription(StringsKeys.AccelerationY)]
        AccelerationY,

        [GeneralResourcefulDescription(StringsKeys.AccelerationZ)]
        AccelerationZ,

        [GeneralResourcefulDescription(StringsKeys.RotationRateX)]
        RotationRateX,

        [GeneralResourcefulDescription(StringsKeys.RotationRateY)]
        RotationRateY,

        [GeneralResourcefulDescription(StringsKeys.RotationRateZ)]
        RotationRateZ,

        [GeneralResourcefulDescription(StringsKeys.Roll)]
        Roll,

        [GeneralResourcefulDescription(StringsKeys.Pitch)]
        Pitch,

        [GeneralResourcefulDescription(StringsKeys.Yaw)]
        Yaw,

        [GeneralResourcefulDescription(StringsKeys.MagnetometerX)]
        MagnetometerX,

        [GeneralResourcefulDescription(StringsKeys.MagnetometerY)]
        MagnetometerY,

        [GeneralResourcefulDescription(StringsKeys.MagnetometerZ)]
        MagnetometerZ,

        /// <summary>
        /// These three values appear after the magnetometer ones; adding entries before them
        /// changes their numbers.
        /// </summary>
        [GeneralResourcefulDescription(StringsKeys.AccelerationWithGravityX)]
        AccelerationWithGravityX,

        [GeneralResourcefulDescription(StringsKeys.AccelerationWithGravityY)]
        AccelerationWithGravityY,

        [GeneralResourcefulDescription(StringsKeys.AccelerationWithGravityZ)]
        AccelerationWithGravityZ,
    }
}

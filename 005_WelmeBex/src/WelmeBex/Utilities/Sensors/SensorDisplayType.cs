/*
 * Lists the sensor quantities that can be shown, each tagged with a resource key for its display
 * label: acceleration with and without gravity, rotation rate and magnetometer readings on X, Y
 * and Z, plus roll, pitch and yaw. The enum has no access modifier, so it is internal to its
 * assembly.
 */
using System.Reflection;
using WelmeBex.Resources.General;

namespace WelmeBex.Utilities.Sensors
{
    [ObfuscationAttribute(Exclude = false)]
    enum SensorDisplayType
    {
        [GeneralResourcefulDescription(StringsKeys.AccelXText)]
        AccelerationX,

        [GeneralResourcefulDescription(StringsKeys.AccelYText)]
        AccelerationY,

        [GeneralResourcefulDescription(StringsKeys.AccelZText)]
        AccelerationZ,

        [GeneralResourcefulDescription(StringsKeys.RotationRateXText)]
        RotationRateX,

        [GeneralResourcefulDescription(StringsKeys.RotationRateYText)]
        RotationRateY,

        [GeneralResourcefulDescription(StringsKeys.RotationRateZText)]
        RotationRateZ,

        [GeneralResourcefulDescription(StringsKeys.RollText)]
        Roll,

        [GeneralResourcefulDescription(StringsKeys.PitchText)]
        Pitch,

        [GeneralResourcefulDescription(StringsKeys.YawText)]
        Yaw,

        [GeneralResourcefulDescription(StringsKeys.MagnetometerXText)]
        MagnetometerX,

        [GeneralResourcefulDescription(StringsKeys.MagnetometerYText)]
        MagnetometerY,

        [GeneralResourcefulDescription(StringsKeys.MagnetometerZText)]
        MagnetometerZ,

        /// <summary>
        /// The gravity-inclusive axes come after the magnetometer, so their underlying values are
        /// 12 to 14 rather than following the plain acceleration values 0 to 2.
        /// </summary>
        [GeneralResourcefulDescription(StringsKeys.AccelWithGravityXText)]
        AccelerationWithGravityX,

        [GeneralResourcefulDescription(StringsKeys.AccelWithGravityYText)]
        AccelerationWithGravityY,

        [GeneralResourcefulDescription(StringsKeys.AccelWithGravityZText)]
        AccelerationWithGravityZ,
    }
}

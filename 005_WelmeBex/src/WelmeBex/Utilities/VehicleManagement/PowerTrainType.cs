/*
 * Lists drivetrain layouts, front, rear and all wheel drive, each tagged with a resource key for
 * its text.
 */
namespace WelmeBex.Utilities.VehicleManagement
{
    /// <summary>
    /// Values are numbered from zero, so FrontWheelDrive is 0, RearWheelDrive 1 and AllWheelDrive
    /// 2.
    /// </summary>
    public enum PowerTrainType
    {
        /// <summary>Used to represent a front wheel drive automobile.</summary>
        [UtilitiesResourcefulDescription("PowerTrainType_FrontWheelDrive")]
        FrontWheelDrive = 0,
        /// <summary>Used to represent a rear wheel drive based automobile.</summary>
        [UtilitiesResourcefulDescription("PowerTrainType_RearWheelDrive")]
        RearWheelDrive,
        /// <summary>Used to represent an all wheel drive based automobile.</summary>
        [UtilitiesResourcefulDescription("PowerTrainType_AllWheelDrive")]
        AllWheelDrive
    }
}

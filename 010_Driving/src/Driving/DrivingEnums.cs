using WelmeBex.Resources.General;

namespace Driving
{
    /// <summary>
    /// Values are explicit, starting at 1, so 0 is not a defined event kind.
    /// </summary>
    public enum DrivingEventKind
    {
        [GeneralResourcefulDescription("HardBrakeCaption")]
        HardBrake = 1,
        [GeneralResourcefulDescription("HardAccelerationCaption")]
        HardAcceleration = 2,
        /// <summary>
        /// Members without a description attribute have no resource-keyed text.
        /// </summary>
        SpeedingStart = 3,
        Coasting = 4,
        [GeneralResourcefulDescription("IdleStartCaption")]
        IdleStart = 5,
        IdleEnd = 6,
        Overrev = 7,
        [GeneralResourcefulDescription("StoppedText")]
        Stopped = 8,
        [GeneralResourcefulDescription("ResumedText")]
        Resumed = 9,
        [GeneralResourcefulDescription("AlertActiveCaption")]
        AlertActive = 10,
        [GeneralResourcefulDescription("AlertInactiveCaption")]
        AlertInactive = 11
    }

    /// <summary>
    /// Eight buckets with values 0 to 7: the trip categories of Categories, in the order it
    /// declares them, and one spare.
    /// </summary>
    public enum EventBucket
    {
        None,
        Business,
        Work,
        Personal,
        Commute,
        Shopping,
        All,
        Bucket7
    }
}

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
    /// Eight buckets with values 0 to 7.
    /// </summary>
    public enum EventBucket
    {
        Bucket0,
        Bucket1,
        Bucket2,
        Bucket3,
        Bucket4,
        Bucket5,
        Bucket6,
        Bucket7
    }
}

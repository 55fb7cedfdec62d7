/*
 * Builds a readiness result from three raw bytes and eleven monitors.
 */
namespace Obd
{
    public partial class CompactReadinessData : ReadinessData
    {
        private readonly ReadinessMonitor _Extra1;
        private readonly ReadinessMonitor _Extra2;
        private readonly ReadinessMonitor _Extra3;
        private readonly ReadinessMonitor _Extra4;

        /// <summary>
        /// Monitors 1, 2, 3, 6, 8, 9 and 11 go to the base class, in that order, as its seven
        /// monitors. Monitors 4, 5, 7 and 10 are stored here as _Extra1 to _Extra4. The three bytes
        /// become the base class's raw byte array. Reordering these parameters changes which
        /// monitors the base class exposes.
        /// </summary>
        internal CompactReadinessData(
            byte byte1,
            byte byte2,
            byte byte3,
            bool variant,
            ReadinessMonitor monitor1,
            ReadinessMonitor monitor2,
            ReadinessMonitor monitor3,
            ReadinessMonitor monitor4,
            ReadinessMonitor monitor5,
            ReadinessMonitor monitor6,
            ReadinessMonitor monitor7,
            ReadinessMonitor monitor8,
            ReadinessMonitor monitor9,
            ReadinessMonitor monitor10,
            ReadinessMonitor monitor11)
            : base(variant, monitor1, monitor2, monitor3, monitor6, monitor8, monitor9, monitor11, new byte[] { byte1, byte2, byte3 })
        {
            _Extra1 = monitor4;
            _Extra2 = monitor5;
            _Extra3 = monitor7;
            _Extra4 = monitor10;
        }
    }
}

/*
 * Builds a readiness result from five raw bytes and twenty monitors. Seven of the monitors go to
 * the base class; the rest are kept here.
 */
namespace Obd
{
    public partial class ExtendedReadinessData : ReadinessData
    {
        private readonly ReadinessMonitor _Extra1;
        private readonly ReadinessMonitor _Extra2;
        private readonly ReadinessMonitor _Extra3;
        private readonly ReadinessMonitor _Extra4;
        private readonly ReadinessMonitor _Extra5;
        private readonly ReadinessMonitor _Extra6;
        private readonly ReadinessMonitor _Extra7;
        private readonly ReadinessMonitor _Extra8;
        private readonly ReadinessMonitor _Extra9;
        private readonly ReadinessMonitor _Extra10;
        private readonly ReadinessMonitor _Extra11;
        private readonly ReadinessMonitor _Extra12;
        private readonly ReadinessMonitor _Extra13;

        /// <summary>
        /// Monitors 1, 2, 3, 9, 12, 13 and 15 go to the base class, in that order, as its seven
        /// monitors. The other thirteen (4 to 8, 10, 11, 14 and 16 to 20) are stored here in
        /// ascending order as _Extra1 to _Extra13. The five bytes become the base class's raw byte
        /// array. Reordering these parameters changes which monitor the base class exposes at each
        /// position. Any change here must keep the extras list matching the base call, so that no
        /// monitor is dropped and none is stored twice.
        /// </summary>
        internal ExtendedReadinessData(
            byte byte1,
            byte byte2,
            byte byte3,
            byte byte4,
            byte byte5,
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
            ReadinessMonitor monitor11,
            ReadinessMonitor monitor12,
            ReadinessMonitor monitor13,
            ReadinessMonitor monitor14,
            ReadinessMonitor monitor15,
            ReadinessMonitor monitor16,
            ReadinessMonitor monitor17,
            ReadinessMonitor monitor18,
            ReadinessMonitor monitor19,
            ReadinessMonitor monitor20)
            : base(variant, monitor1, monitor2, monitor3, monitor9, monitor12, monitor13, monitor15, new byte[] { byte1, byte2, byte3, byte4, byte5 })
        {
            _Extra1 = monitor4;
            _Extra2 = monitor5;
            _Extra3 = monitor6;
            _Extra4 = monitor7;
            _Extra5 = monitor8;
            _Extra6 = monitor10;
            _Extra7 = monitor11;
            _Extra8 = monitor14;
            _Extra9 = monitor16;
            _Extra10 = monitor17;
            _Extra11 = monitor18;
            _Extra12 = monitor19;
            _Extra13 = monitor20;
        }
    }
}

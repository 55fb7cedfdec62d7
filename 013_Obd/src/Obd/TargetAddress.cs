/*
 * Pairs an ECU address with a flag that says whether to leave its data.
 */
namespace Obd
{
    internal class TargetAddress
    {
        private readonly EcuAddress _Ecu;
        private readonly bool _LeaveData;

        internal TargetAddress(EcuAddress ecu, bool leaveData)
        {
            _Ecu = ecu;
            _LeaveData = leaveData;
        }
    }
}

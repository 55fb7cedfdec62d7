/*
 * Two internal enums of numbered placeholders: nine register slots from 0 to 8 and seven phases
 * from 0 to 6.
 */
namespace Configuration
{
    internal enum Register
    {
        Slot0 = 0,
        Slot1,
        Slot2,
        Slot3,
        Slot4,
        Slot5,
        Slot6,
        Slot7,
        Slot8
    }
}
namespace Configuration
{
    internal enum Phase
    {
        Phase0 = 0,
        Phase1,
        Phase2,
        Phase3,
        Phase4,
        Phase5,
        Phase6
    }
}

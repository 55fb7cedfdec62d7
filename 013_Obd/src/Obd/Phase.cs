/*
 * Five phases numbered 0 to 4, with Phase0 the default value.
 */
namespace Obd
{
    public enum Phase
    {
        Phase0 = 0,
        Phase1 = 1,
        Phase2 = 2,
        Phase3 = 3,
        Phase4 = 4,
    }
}

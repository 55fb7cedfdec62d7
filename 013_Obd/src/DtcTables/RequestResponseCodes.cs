/*
 * Response and request codes; each ResponseCode name spells its hex value in decimal, so Value120
 * is 0x78.
 */
namespace DtcTables
{
    internal enum ResponseCode
    {
        Value16 = 0x10,
        Value17 = 0x11,
        Value18 = 0x12,
        Value33 = 0x21,
        Value34 = 0x22,
        Value120 = 0x78
    }
}
namespace DtcTables
{
    public enum RequestCode
    {
        Value0,
        Value1,
        Value2,
        Value3,
        Value4,
        Value5,
    }
}

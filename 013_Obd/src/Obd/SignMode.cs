/*
 * Three sign modes whose Description holds a sign symbol. PlusMinus, "+/-", is 0 and the default.
 */
namespace Obd
{
    public enum SignMode
    {
        [System.ComponentModel.Description("+/-")]
        PlusMinus = 0,
        [System.ComponentModel.Description("+")]
        Plus = 1,
        [System.ComponentModel.Description("-")]
        Minus = 2,
    }
}

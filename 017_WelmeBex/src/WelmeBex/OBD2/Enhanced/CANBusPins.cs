namespace WelmeBex.OBD2.Enhanced
{
    /// <summary>
    /// The connector pins of the CAN bus an enhanced module is reached on, as the enhanced
    /// definitions give them.
    /// </summary>
    public enum CANBusPins
    {
    }
}

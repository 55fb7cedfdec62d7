namespace WelmeBex.OBD2
{
    /// <summary>
    /// The kind of bus the vehicle was found on (ScanTool.ProtocolType): CAN at 250 Kbaud or
    /// below (slow), CAN at 500 Kbaud (fast), or one of the older SAE/ISO protocols (Other,
    /// also while no protocol is found).
    /// </summary>
    public enum ProtocolType
    {
        Other,
        CANSlow,
        CANFast,
        CANBoth
    }
}

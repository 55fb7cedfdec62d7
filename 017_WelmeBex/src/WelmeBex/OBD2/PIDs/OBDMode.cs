namespace WelmeBex.OBD2
{
    /// <summary>
    /// The SAE J1979 diagnostic services (modes). The value is the request's service byte; the
    /// vehicle answers with the value plus 0x40.
    /// </summary>
    public enum OBDMode
    {
        Unknown = 0x00,
        CurrentData = 0x01,
        FreezeFrameData = 0x02,
        StoredTroubleCodes = 0x03,
        ClearTroubleCodes = 0x04,
        OxygenSensorTests = 0x05,
        OnBoardMonitoringTests = 0x06,
        PendingTroubleCodes = 0x07,
        ControlOperation = 0x08,
        VehicleInformation = 0x09,
        PermanentTroubleCodes = 0x0A,
        EnhancedData = 0x22
    }

    /// <summary>
    /// How the data bytes of a response turn into a value.
    /// </summary>
    public enum PIDResponseEncoding
    {
        /// <summary>
        /// A number: the bytes times their scale factors plus the offset.
        /// </summary>
        Numeric,
        /// <summary>
        /// Bit flags (supported PIDs, monitor status, fuel system status...).
        /// </summary>
        Bitmapped,
        /// <summary>
        /// One byte that names a state (OBD standard, fuel type...).
        /// </summary>
        Enumerated,
        /// <summary>
        /// ASCII text or trouble codes.
        /// </summary>
        Text
    }
}

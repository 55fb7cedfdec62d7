namespace WelmeBex.OBD2.Enhanced
{
    /// <summary>
    /// The make whose enhanced diagnostics a vehicle uses.
    /// </summary>
    public enum CarMakeType
    {
        None,
        Toyota
    }
}

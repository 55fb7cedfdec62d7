namespace WelmeBex.OBD2.Enhanced
{
    /// <summary>
    /// The enhanced diagnostic session a vehicle supports, as the enhanced definitions give it.
    /// </summary>
    public enum EnhancedDiagnosticsSession
    {
    }
}

namespace WelmeBex.OBD2.Enhanced
{
    /// <summary>
    /// How far the enhanced definitions cover a vehicle.
    /// </summary>
    public enum EnhancedDiagnosticsCoverage
    {
    }
}

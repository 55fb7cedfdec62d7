namespace WelmeBex.OBD2.Enhanced
{
    /// <summary>
    /// The engine that runs the enhanced definitions on the connected vehicle (ScanTool.VM). The
    /// program ships no enhanced definition database, so no engine is created and ScanTool.VM
    /// stays null.
    /// </summary>
    public class DiagnosticVirtualMachine
    {
        /// <summary>
        /// The version of the diagnostic schema the engine writes.
        /// </summary>
        public int SchemaMajor { get; private set; }

        public int SchemaMinor { get; private set; }

        public bool InATestMode { get; private set; }

        public bool ProtocolIsEnhancedCAN { get; private set; }

        public bool ProtocolIsEnhancedISO { get; private set; }
    }
}

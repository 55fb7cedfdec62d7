namespace WelmeBex.OBD2.Enhanced.Toyota
{
    public static class ToyotaFunctionalCodes
    {
        /// <summary>
        /// The CAN identifier the engine module answers on (ISO 15765-4: ECU #1 replies on 7E8).
        /// </summary>
        public const string EngineModuleFunctionalPhysicalResponseId = "7E8";
    }
}

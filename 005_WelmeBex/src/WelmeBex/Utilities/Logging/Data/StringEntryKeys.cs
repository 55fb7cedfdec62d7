/*
 * Holds string keys for the VIN and a vehicle fingerprint, plus a second fingerprint key that
 * stays internal.
 */
namespace WelmeBex.Utilities.Logging.Data
{
    public static class StringEntryKeys
    {
        #region Knull Data

        public static readonly string Vin = "Vin";

        public static readonly string Fingerprint = "vehicleFingerprint2";

        internal static readonly string FingerprintLegacy = "Fingerprint";

		#endregion
    }
}

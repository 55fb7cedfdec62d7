using System.IO;
using System.Linq;

namespace WelmeBex.OBD2
{
    public static class Obd2Utilities
    {
        /// <summary>
        /// The name of a vehicle's own folder: its VIN without blanks and without characters a
        /// file name cannot hold (empty for no VIN).
        /// </summary>
        public static string GetVehicleFolderNameFromVin(string vin)
        {
            char[] invalid = Path.GetInvalidFileNameChars();
            return new string((vin ?? string.Empty).Trim().Where(c => !invalid.Contains(c) && !char.IsWhiteSpace(c)).ToArray()).ToUpperInvariant();
        }
    }
}

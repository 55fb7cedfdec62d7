using System.Linq;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// The SAE PIDs the connected vehicle supports, found by number.
    /// </summary>
    public class PIDPool
    {
        private readonly ScanTool scanTool;

        internal PIDPool(ScanTool scanTool)
        {
            this.scanTool = scanTool;
        }

        /// <summary>
        /// The supported mode 01 PID with this number, or null.
        /// </summary>
        public PID Find(int number)
        {
            return scanTool.GetSupportedPIDs().FirstOrDefault(pid => pid.Number == number && pid is SAEPID);
        }
    }
}

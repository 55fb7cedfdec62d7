using System.Collections.Generic;
using System.Linq;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// The responses one PID request produced: one for each ECU that answered.
    /// </summary>
    public class PIDResult : List<PIDResponse>
    {
        public PIDResult(PID pid)
        {
            PID = pid;
        }

        public PIDResult(PID pid, IEnumerable<PIDResponse> responses)
            : base(responses)
        {
            PID = pid;
        }

        public PID PID { get; private set; }

        /// <summary>
        /// The first response (the first ECU that answered), or null.
        /// </summary>
        public PIDResponse Response
        {
            get { return Count == 0 ? null : this[0]; }
        }

        public IEnumerable<GenericPIDResponse> PIDResponses
        {
            get { return this.Cast<GenericPIDResponse>().ToArray(); }
        }
    }

    /// <summary>
    /// The responses of several PID reads, in the order they were added.
    /// </summary>
    public class PIDResultCollection : List<PIDResponse>
    {
        public PIDResultCollection()
        {
        }

        public void Add(PIDResult result)
        {
            if (result != null)
            {
                AddRange(result);
            }
        }

        /// <summary>
        /// Shows every response in the given unit system.
        /// </summary>
        public void SetUnits(UnitSystem unitSystem)
        {
            foreach (PIDResponse response in this)
            {
                response.UnitSystem = unitSystem;
            }
        }
    }

    /// <summary>
    /// How often the PID monitor reads a PID: every UpdateCycle-th frame.
    /// </summary>
    public class PIDUpdate
    {
        public PIDUpdate(PID pid, uint updateCycle)
        {
            PID = pid;
            UpdateCycle = updateCycle;
        }

        public PID PID { get; private set; }

        /// <summary>
        /// 0 and 1 both mean every frame.
        /// </summary>
        public uint UpdateCycle { get; set; }

        public bool IsDue(int frameNumber)
        {
            return UpdateCycle <= 1 || frameNumber % UpdateCycle == 0;
        }
    }

    /// <summary>
    /// The PIDs one ECU reported as supported.
    /// </summary>
    public class SupportedPIDs : List<PID>
    {
        public SupportedPIDs(string ecu, string ecuName)
        {
            ECU = ecu ?? string.Empty;
            ECUName = ecuName ?? string.Empty;
        }

        /// <summary>
        /// The ECU's address (CAN ID or source address; empty when headers were off).
        /// </summary>
        public string ECU { get; private set; }

        public string ECUName { get; set; }
    }
}

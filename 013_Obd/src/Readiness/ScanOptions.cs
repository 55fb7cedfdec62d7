using System.Collections.Generic;
using Obd;

namespace Readiness
{
    /// <summary>Provides a set of options for DTC reading commands.</summary>
    public class FullScanOptions : ScanOptions
    {
        #region Members

        /// <summary>Whether to read current DTCs or not.</summary>
        private bool readDynamic;

        /// <summary>Whether to read stored DTCs or not.</summary>
        private bool readStored = true;

        /// <summary>Whether to read permanent DTCs or not.</summary>
        private bool readPermanent = true;

        /// <summary>Whether to read pending DTCs or not.</summary>
        private bool readPending = true;

        #endregion

        /// <summary>Initializes a new instance of the <see cref="FullScanOptions" /> class.</summary>
        public FullScanOptions() { }
    }

    /// <summary>Provides a set of options for DTC reading commands.</summary>
    public class ScanOptions
    {
        #region Members

        /// <summary>Whether to read historical DTCs or not.</summary>
        private bool readHistorical;

        /// <summary>A set of indexes of parameters whose DTCs to read.</summary>
        private HashSet<EcuAddress> indexes;

        #endregion

        /// <summary>Initializes a new instance of the <see cref="ScanOptions" /> class.</summary>
        public ScanOptions() { }
    }
}

using WelmeBex.OBD2;
using System;
using System.Collections.Generic;

namespace WelmeBex.Utilities
{

    /// <summary>
    /// PID statistics calculator.
    /// </summary>
    public class PIDStatisticsCalculator
    {
        #region Members

        #region Private Members
        private ScanTool scanTool;
        private PIDMonitor pidMonitor;

        /// <summary>
        /// Guards the statistics dictionary, which is cleared from callers while responses may
        /// arrive on the monitor's event thread.
        /// </summary>
        private object statisticsSyncLock;
        private Dictionary<PID, PIDStatistics> statistics;
        #endregion
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name='scanTool'>
        /// Scan tool.
        /// </param>
        /// <param name='pidMonitor'>
        /// PIDMonitor.
        /// </param>
        public PIDStatisticsCalculator(ScanTool scanTool, PIDMonitor pidMonitor)
        {
            this.scanTool = scanTool;
            this.pidMonitor = pidMonitor;
            statisticsSyncLock = new object();
            statistics = new Dictionary<PID, PIDStatistics>();

            // A null monitor is allowed; the calculator then receives no readings and its
            // statistics stay empty.
            if (pidMonitor != null)
            {
                // Subscribes for the calculator's lifetime; nothing shown here unsubscribes, so
                // the monitor keeps this object reachable.
                pidMonitor.NewPIDResponseArrived += PidMonitor_NewPIDResponseArrived;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Clear the statistics.
        /// </summary>
        public void Clear()
        {
            lock (statisticsSyncLock)
            {
                statistics.Clear();
            }
        }

        private void handleError(Exception ex)
        {
        }

        #region EventHandlers
        private void ScanTool_Status_ConnectionChanged(object sender, ConnectionStateEventArgs e)
        {

        }

        private void PidMonitor_NewPIDResponseArrived(object sender, PIDResponseEventArgs e)
        {

        }
        #endregion
        #endregion
    }
}

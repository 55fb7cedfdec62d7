/*
 * Collects figures for each PID from every response the PID monitor dispatches into a dictionary
 * keyed by PID. The monitor's event handler adds samples while callers take a snapshot or clear
 * it, and one lock guards the dictionary between those threads.
 */
using WelmeBex.OBD2;
using System;
using System.Collections.Generic;
using System.Linq;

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
        /// Responses arrive on the monitor's dispatcher thread or the playback thread, while Clear
        /// and GetStatistics run on the caller's thread, so every access to the dictionary takes
        /// this lock.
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

            if (pidMonitor != null)
            {
                // The handler does not check IsPlaybackData, so recorded playback feeds the same
                // figures as live polling.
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

        /// <summary>
        /// A copy of the figures collected so far, one for each PID seen.
        /// </summary>
        public PIDStatistics[] GetStatistics()
        {
            lock (statisticsSyncLock)
            {
                // The array is built inside the lock, so it never sees the dictionary halfway
                // through an add or a clear.
                return statistics.Values.ToArray();
            }
        }

        private void handleError(Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }

        #region EventHandlers
        private void ScanTool_Status_ConnectionChanged(object sender, ConnectionStateEventArgs e)
        {

        }

        /// <summary>
        /// Adds each value, in metric units, to the figures of its PID.
        /// </summary>
        private void PidMonitor_NewPIDResponseArrived(object sender, PIDResponseEventArgs e)
        {
            // Errors are traced here rather than thrown back into DispatchPIDResponse, where the
            // dispatcher would report them as lost communication and playback would end.
            try
            {
                lock (statisticsSyncLock)
                {
                    PIDStatistics pidStatistics;

                    // The first response for a PID creates its entry, and later responses for an
                    // equal PID add to that same entry.
                    if (!statistics.TryGetValue(e.PIDResponse.PID, out pidStatistics))
                    {
                        pidStatistics = new PIDStatistics(e.PIDResponse.PID);
                        statistics.Add(e.PIDResponse.PID, pidStatistics);
                    }

                    pidStatistics.AddSample(e.PIDResponse.Value);
                }
            }
            catch (Exception ex)
            {
                handleError(ex);
            }
        }
        #endregion
        #endregion
    }
}

/*
 * Reports a dashboard type change to handlers: whether to switch to the dashboard page, fixed at
 * construction, and whether loading succeeded.
 */
using System;

namespace WelmeBex.OBD2.Applications
{
    public class DashboardTypeChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Starts true; handlers can set it false.
        /// </summary>
        private bool loadSucceeded = true;
        private bool switchToDashboardPage = false;

        /// <summary>
        /// Defaults to not switching pages.
        /// </summary>
        public DashboardTypeChangedEventArgs()
            : this(false) { }

        public DashboardTypeChangedEventArgs(bool switchToDashboardPage)
        {
            this.switchToDashboardPage = switchToDashboardPage;
        }

        public bool LoadSucceeded
        {
            get { return loadSucceeded; }
            set { loadSucceeded = value; }
        }

        public bool SwitchToDashboardPage
        {
            get { return switchToDashboardPage; }
        }
    }
}

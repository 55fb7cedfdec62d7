/*
 * Event argument types that carry a license tier, a license record or a boolean flag to handlers.
 * FlagEventArgs also has an Enabled value, starting true, that handlers can set.
 */
using Licensing;
using System;

namespace App.Options
{
    public class LicenseTierEventArgs : EventArgs
    {
        private LicenseType2 tier;

        public LicenseTierEventArgs(LicenseType2 tier)
        {
            this.tier = tier;
        }

        public LicenseType2 Tier => tier;
    }

    public class LicenseEventArgs : EventArgs
    {
        private LicenseInfo license;

        public LicenseEventArgs(LicenseInfo license)
        {
            this.license = license;
        }

        public LicenseInfo License => license;
    }

    public class FlagEventArgs : EventArgs
    {
        private bool flag;
        /// <summary>
        /// Starts true, so a handler that leaves it alone keeps the default.
        /// </summary>
        private bool enabled = true;

        public FlagEventArgs() : this(false)
        {
        }

        public FlagEventArgs(bool flag)
        {
            this.flag = flag;
        }

        public bool Enabled
        {
            get => enabled;
            set => enabled = value;
        }

        public bool Flag => flag;
    }
}

using System;

namespace Obd
{
    /// <summary>
    /// Event data that tells whether something is active and whether that was expected.
    /// </summary>
    public class StatusEventArgs : EventArgs
    {
        private readonly bool _IsActive;
        private readonly bool _IsExpected;

        public StatusEventArgs(bool isActive, bool isExpected)
        {
            _IsActive = isActive;
            _IsExpected = isExpected;
        }
    }
}

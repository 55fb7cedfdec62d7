using System;

namespace WelmeBex.Utilities.Fuel
{
    /// <summary>
    /// Reports instant and total fuel economy at a point in time.
    /// </summary>
    public class FuelEfficiencyEventArgs : EventArgs
    {
        public FuelEfficiencyEventArgs(double instantMPG, double totalMPG, DateTime time)
        {
        }

        /// <summary>
        /// Initializing marks updates sent while the calculation is still starting up.
        /// </summary>
        public FuelEfficiencyEventArgs(double instantMPG, double totalMPG, DateTime time, bool initializing)
        {
            Initializing = initializing;
        }

        public bool Initializing { get; private set; }
    }
}

using System;

namespace WelmeBex.Utilities.Fuel
{
    public class FuelCalculatorEventArgs : EventArgs
    {
		/// <summary>
		/// Raised when the fuel calculator produces a new value.
		/// </summary>
		public FuelCalculatorEventArgs(double newValue)
        {
        }
    }
}

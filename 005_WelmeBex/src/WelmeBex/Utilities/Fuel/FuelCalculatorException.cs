using System;

namespace WelmeBex.Utilities.Fuel
{
    /// <summary>
    /// An error of the fuel calculator: what failed, the details, and what the user can do.
    /// </summary>
    public class FuelCalculatorException : Exception
    {
        public FuelCalculatorException(string message, string details, string resolution, Exception innerException)
            : base(message, innerException)
        {
            Details = details;
            Resolution = resolution;
        }

        public string Details { get; private set; }

        public string Resolution { get; private set; }
    }
}

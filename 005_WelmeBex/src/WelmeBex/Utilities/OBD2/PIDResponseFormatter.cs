/*
 * Wraps one PID response and hands out its number with prefix, its value text and its unit,
 * reading them from the response again on each get.
 */
using WelmeBex.OBD2;

namespace WelmeBex.Utilities.OBD2
{
    public class PIDResponseFormatter
    {
        private GenericPIDResponse pidResponse;
        private string description;

        public PIDResponseFormatter(GenericPIDResponse pidResponse)
        {
            this.pidResponse = pidResponse;
        }

        public string Description
        {
            get { return description; }
        }

        public string PIDNumber
        {
            get { return pidResponse.PIDNumberHexWithPrefix; }
        }

        public string Value
        {
            get { return pidResponse.ValueAsString; }
        }

        public string Units
        {
            get { return pidResponse.Unit; }
        }
    }
}

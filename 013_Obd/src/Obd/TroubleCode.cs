using System.Text;

namespace Obd
{
    public partial class TroubleCode
    {
        private readonly string _Code;
        private readonly string _RawCode;
        private readonly string _Description;
        private readonly PidCode _Pid;
        private bool _IsSelected;

        public TroubleCode(string code, string rawCode, string description, PidCode pid)
        {
            _Code = code;
            _RawCode = rawCode;
            // When only code is given, the raw code is built from its ASCII bytes.
            if (string.IsNullOrEmpty(rawCode) && !string.IsNullOrEmpty(code))
            {
                _RawCode = Encode(Encoding.ASCII.GetBytes(code));
            }

            _Description = description;
            _Pid = pid;
        }

        /// <summary>
        /// Checks if the passed in object is considered equal to this object.
        /// </summary>
        /// <param name="obj">The object to evaluate.</param>
        /// <returns>True if the object is an equal object.</returns>
        public override bool Equals(object obj)
        {
            var other = obj as TroubleCode;

            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;

            // Codes that match count as equal even when the descriptions differ.
            if (!string.IsNullOrEmpty(Code) && Code == other.Code)
                return true;

            // Falls back to the PID codes only when neither has a code.
            if (string.IsNullOrEmpty(Code) && string.IsNullOrEmpty(other.Code) &&
                Pid != null && other.Pid != null && !string.IsNullOrEmpty(Pid.Code) && Pid.Code == other.Pid.Code)
                return true;

            return false;
        }

        public override int GetHashCode()
        {
            // Follows the same order as Equals: code first, then PID code, then identity.
            if (!string.IsNullOrEmpty(Code))
                return Code.GetHashCode();

            if (Pid != null && !string.IsNullOrEmpty(Pid.Code))
                return Pid.Code.GetHashCode();

            return base.GetHashCode();
        }
    }
}

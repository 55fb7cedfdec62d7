/*
 * Vehicle profile defined by three strings, six option flags and a count, and enabled when it is
 * created. The constructor derives a key from the three strings through BuildKey, and ToString
 * returns DisplayName.
 */
namespace Obd
{
    public partial class VehicleProfile
    {
        /// <summary>
        /// MaxRetries is a public constant, so its value is compiled into callers in other
        /// assemblies.
        /// </summary>
        public const int MaxRetries = 3;
        private const string AllText = "All";
        private readonly string _Key;
        private readonly string _First;
        private readonly string _Second;
        private readonly string _Third;
        private readonly bool _Option1;
        private readonly bool _Option2;
        private readonly bool _Option3;
        private readonly bool _Option4;
        private readonly bool _Option5;
        private readonly bool _Option6;
        private readonly int _Count;
        private bool _IsEnabled;
        private bool _IsChanged;

        public VehicleProfile(
            string first,
            string second,
            string third,
            bool option1,
            bool option2,
            bool option3,
            bool option4,
            bool option5,
            bool option6,
            int count)
        {
            _First = first;
            _Second = second;
            _Third = third;
            _Option1 = option1;
            _Option2 = option2;
            _Option3 = option3;
            _Option4 = option4;
            _Option5 = option5;
            _Option6 = option6;
            _Count = count;
            // The key is computed once; because the three strings are readonly, it stays
            // consistent with them.
            _Key = BuildKey(first, second, third);
            // This goes through the property rather than the field, so any logic in the setter
            // runs during construction.
            IsEnabled = true;
        }

        public override string ToString()
        {
            return DisplayName;
        }

        /// <summary>
        /// As a ref struct it lives only on the stack, so it cannot be boxed or stored in a field
        /// of a class.
        /// </summary>
        internal ref struct ProfileKey
        {
            private readonly string _First;
            private readonly string _Second;
            private readonly string _Third;

            internal ProfileKey(string first, string second, string third)
            {
                _First = first;
                _Second = second;
                _Third = third;
            }
        }
    }
}

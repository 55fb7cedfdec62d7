/*
 * A single readiness monitor with a name and flags for supported, complete and continuous.
 * ToString gives it as localized status text.
 */
using WelmeBex.Resources.General;

namespace Obd
{
    public partial class ReadinessMonitor
    {
        private readonly bool _IsSupported;
        private readonly bool _IsComplete;
        private readonly string _Name;
        private readonly bool _IsContinuous;

        internal ReadinessMonitor(string name, bool isSupported, bool isComplete, bool isContinuous)
        {
            _Name = name;
            _IsSupported = isSupported;
            // Completion counts only when the monitor is supported, so an unsupported monitor
            // never reports complete.
            _IsComplete = isComplete & isSupported;
            _IsContinuous = isContinuous;
        }

        public string Name
        {
            get { return _Name; }
        }

        public override string ToString()
        {
            // Support is checked first, so an unsupported monitor reads as not available.
            // Otherwise the result is complete or incomplete.
            if (!_IsSupported)
            {
                return Strings.NotAvailableText;
            }

            if (_IsComplete)
            {
                return Strings.CompleteText;
            }

            return Strings.IncompleteText;
        }

        /// <summary>
        /// The values order not available, incomplete and complete as 0, 1 and 2; each carries a
        /// resource key for its description.
        /// </summary>
        public enum StatusValue
        {
            [GeneralResourcefulDescription("EcuDoesNotSupportTestText")]
            NotAvailable = 0,
            [GeneralResourcefulDescription("EcuHasNotYetCompletedTestText")]
            Incomplete = 1,
            [GeneralResourcefulDescription("EcuHasCompletedTestText")]
            Complete = 2,
        }
    }
}

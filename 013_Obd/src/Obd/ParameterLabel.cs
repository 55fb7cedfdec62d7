/*
 * Names a parameter by numeric ID and title, with an ignition cycle monitor flag that the shorter
 * constructor sets to true.
 */
namespace Obd
{
    public partial class ParameterLabel
    {
        public ParameterLabel(int id, string title) : this(id, title, true) { }

        public ParameterLabel(int id, string title, bool ignitionCycleMonitor)
        {
            this.id					        = id;
            this.title		                = title;
            this.ignitionCycleMonitor       = ignitionCycleMonitor;
        }

        /// <summary>
        /// Uses the text description rather than the raw title.
        /// </summary>
        public override string ToString() { return TextDescription; }

        #region Fields
        private readonly int id;
        private readonly string title;
        private readonly bool ignitionCycleMonitor;
        #endregion
    }
}

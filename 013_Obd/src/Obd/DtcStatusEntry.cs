/*
 * A trouble code entry with an ordinal, readiness data, an ECU and a description, shown as two
 * lines of text.
 */
namespace Obd
{
    public partial class DtcStatusEntry
    {
        private string _Description;
        private readonly int _Ordinal;
        private EcuAddress _Ecu;
        private readonly bool _SaveData;
        private readonly ReadinessData _Readiness;

        internal DtcStatusEntry(bool saveData, int ordinal, ReadinessData readiness)
        {
            _SaveData = saveData;
            _Ordinal = ordinal;
            _Readiness = readiness;
        }

        /// <summary>
        /// Returns a text describing the trouble code entry.
        /// </summary>
        /// <returns>The text describing the trouble code entry.</returns>
        public override string ToString()
        {
            // The save-data flag picks the localized on or off text for the start of the first
            // line.
            string saveData = _SaveData ? WelmeBex.Resources.General.Strings.OnText : WelmeBex.Resources.General.Strings.OffText;

            // For example, with saveData true and ordinal 3, the result is "<on text>: <trouble
            // codes text>: 3", then a newline, then the description. A null description leaves the
            // second line empty.
            return string.Format(
                "{0}: {1}: {2}{3}{4}",
                saveData,
                WelmeBex.Resources.General.Strings.TroubleCodesText,
                _Ordinal,
                System.Environment.NewLine,
                _Description);
        }
    }
}

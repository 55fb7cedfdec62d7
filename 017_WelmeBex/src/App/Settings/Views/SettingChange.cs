using ConfigurationStore;

namespace App.Settings.Views
{
    /// <summary>
    ///     Record of a setting change written to a module
    /// </summary>
    public class SettingChange
    {
        /// <summary>
        /// The wrapped record is kept as given and read on every property access, so the values
        /// always reflect the record's current state.
        /// </summary>
        private readonly ChangeRecord record;

        /// <summary>
        /// Internal so that only this assembly wraps change records for display.
        /// </summary>
        internal SettingChange(ChangeRecord record)
        {
            this.record = record;
        }

        /// <summary>
        ///     Written time
        /// </summary>
        public string Time => record.GetTime().ToString();

        /// <summary>
        ///     Module name for the object that was written
        /// </summary>
        public string Module => record.GetModule();

        /// <summary>
        ///     Name of the object that was written
        /// </summary>
        public string Name => record.GetName();

        /// <summary>
        ///     Previous setting for the object
        /// </summary>
        public string PreviousSetting => record.GetPreviousSetting();

        /// <summary>
        ///     Updated setting for the object
        /// </summary>
        public string UpdatedSetting => record.GetUpdatedSetting();
    }
}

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
        public string Time => record.__n488dd18b3472bf98987028cf().ToString();

        /// <summary>
        ///     Module name for the object that was written
        /// </summary>
        public string Module => record.__n19d2caac5b173e21e7f0e6a7();

        /// <summary>
        ///     Name of the object that was written
        /// </summary>
        public string Name => record.__n7ca19a2994e0f667ba5e504e();

        /// <summary>
        ///     Previous setting for the object
        /// </summary>
        public string PreviousSetting => record.__n4c307d97e2a3bb9675a8d72c();

        /// <summary>
        ///     Updated setting for the object
        /// </summary>
        public string UpdatedSetting => record.__n3a5a0a8d4f2711d2929c0d39();
    }
}

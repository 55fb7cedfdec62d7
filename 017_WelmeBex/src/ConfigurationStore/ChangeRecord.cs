/*
 * One setting change written to a vehicle module, as the customisation history keeps it.
 * The member names are the ones App.Settings.Views (SettingChange, CustomizationPage) call.
 */
using System;

namespace ConfigurationStore
{
    public class ChangeRecord
    {
        private readonly DateTime time;
        private readonly string module;
        private readonly string name;
        private readonly string previousSetting;
        private readonly string updatedSetting;

        public ChangeRecord(DateTime time, string module, string name, string previousSetting, string updatedSetting)
        {
            this.time = time;
            this.module = module;
            this.name = name;
            this.previousSetting = previousSetting;
            this.updatedSetting = updatedSetting;
        }

        /// <summary>
        ///     When the change was written (the history lists the newest first).
        /// </summary>
        public DateTime __n2bb3be4633c56244e206f700 => time;

        /// <summary>
        ///     When the change was written.
        /// </summary>
        public DateTime __n488dd18b3472bf98987028cf()
        {
            return time;
        }

        /// <summary>
        ///     Name of the module that was written.
        /// </summary>
        public string __n19d2caac5b173e21e7f0e6a7()
        {
            return module;
        }

        /// <summary>
        ///     Name of the item that was written.
        /// </summary>
        public string __n7ca19a2994e0f667ba5e504e()
        {
            return name;
        }

        /// <summary>
        ///     The setting before the change.
        /// </summary>
        public string __n4c307d97e2a3bb9675a8d72c()
        {
            return previousSetting;
        }

        /// <summary>
        ///     The setting after the change.
        /// </summary>
        public string __n3a5a0a8d4f2711d2929c0d39()
        {
            return updatedSetting;
        }
    }
}

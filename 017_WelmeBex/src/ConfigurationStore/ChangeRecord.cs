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
        public DateTime Time => time;

        /// <summary>
        ///     When the change was written.
        /// </summary>
        public DateTime GetTime()
        {
            return time;
        }

        /// <summary>
        ///     Name of the module that was written.
        /// </summary>
        public string GetModule()
        {
            return module;
        }

        /// <summary>
        ///     Name of the item that was written.
        /// </summary>
        public string GetName()
        {
            return name;
        }

        /// <summary>
        ///     The setting before the change.
        /// </summary>
        public string GetPreviousSetting()
        {
            return previousSetting;
        }

        /// <summary>
        ///     The setting after the change.
        /// </summary>
        public string GetUpdatedSetting()
        {
            return updatedSetting;
        }
    }
}

/*
 * One customisable item of a vehicle module: its name and description, the settings it can take
 * (in the order they are shown) and the setting the module holds now. The member names are the
 * ones App.Settings.Views.SettingPickerControl calls.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Customizations
{
    public class SettingGroup
    {
        private readonly string displayName;
        private readonly string description;
        private readonly string category;
        private readonly ReadOnlyCollection<ISetting> settings;
        private readonly ISetting activeSetting;

        public SettingGroup(string displayName, string description, string category, IList<ISetting> settings, ISetting activeSetting)
        {
            this.displayName = displayName;
            this.description = description;
            this.category = category;
            this.settings = new ReadOnlyCollection<ISetting>(settings);
            this.activeSetting = activeSetting;
        }

        /// <summary>
        ///     Name of the item as shown to the user.
        /// </summary>
        public string GetDisplayName()
        {
            return displayName;
        }

        /// <summary>
        ///     Description of the item.
        /// </summary>
        public string GetDescription()
        {
            return description;
        }

        /// <summary>
        ///     Category of the item, by which the page filters the items.
        /// </summary>
        public string GetCategory()
        {
            return category;
        }

        /// <summary>
        ///     The settings the item can take, in display order.
        /// </summary>
        public ReadOnlyCollection<ISetting> GetSettings()
        {
            return settings;
        }

        /// <summary>
        ///     The setting the module holds now, or null when it is not known.
        /// </summary>
        public ISetting GetActiveSetting()
        {
            return activeSetting;
        }

        /// <summary>
        ///     Index of the active setting among the settings, or -1 when there is none.
        /// </summary>
        public int GetActiveIndex()
        {
            for (var index = 0; index < settings.Count; index++)
            {
                if (activeSetting != null && activeSetting.IsSameAs(settings[index]))
                    return index;
            }

            return -1;
        }
    }
}

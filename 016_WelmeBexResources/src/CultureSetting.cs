/*
 * Represents one selectable language choice around an optional CultureInfo, where a null
 * CultureInfo stands for following the system setting and the text shown for it comes from the
 * Strings resources. The static helpers turn an array of choices into same-ordered arrays of
 * native or display names.
 */
using System;
using System.Globalization;
using WelmeBex.Resources.General;

namespace WelmeBex.Resources
{
    public class CultureSetting
    {
        internal CultureSetting()
        {
        }

        public CultureSetting(string cultureName)
        {
            CultureInfo = new CultureInfo(cultureName);
        }

        public CultureInfo CultureInfo { get; }

        public string CultureName => CultureInfo?.Name;

        public string DisplayName => CultureInfo?.DisplayName ?? Strings.UseSystemSettingText;

        /// <summary>
        /// Case-sensitive ordinal compare, so "en-US" matches but "en-us" does not; a null name
        /// matches only the entry whose CultureInfo is null.
        /// </summary>
        public bool IsMatch(string cultureName)
        {
            return string.Equals(cultureName, CultureName, StringComparison.Ordinal);
        }

        public override string ToString()
        {
            return CultureInfo?.NativeName ?? Strings.AutomaticText;
        }

        public static string[] GetNativeNames(CultureSetting[] cultureSettings)
        {
            if (cultureSettings == null)
            {
                return null;
            }

            var cultureNames = new string[cultureSettings.Length];
            for (var index = 0; index < cultureSettings.Length; index++)
            {
                // Element i of the result is the text for cultureSettings[i], using ToString's
                // native-name fallback.
                cultureNames[index] = cultureSettings[index].ToString();
            }

            return cultureNames;
        }

        public static string[] GetDisplayNames(CultureSetting[] cultureSettings)
        {
            if (cultureSettings == null)
            {
                return null;
            }

            var cultureNames = new string[cultureSettings.Length];
            for (var index = 0; index < cultureSettings.Length; index++)
            {
                cultureNames[index] = cultureSettings[index].DisplayName;
            }

            return cultureNames;
        }
    }
}

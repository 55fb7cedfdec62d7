/*
 * Decides which interface languages are offered and switches threads between them. The static
 * constructor builds the list once: a blank entry, English (United States), and each further
 * language whose folder sits under the startup folder, some with partner credits and links.
 * SetCulture stores the chosen culture and applies it to the calling thread, and the parameterless
 * overload reapplies the stored choice, so another thread can be given the same language later.
 * The Get methods look up a culture's entry by equality and return an empty string when none
 * matches.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Collections.ObjectModel;
using System.Globalization;

namespace WelmeBex.Common
{
    /// <summary>
    /// Utilities for localized applications
    /// </summary>
    public static class Localization
    {
        #region private members
        /// <summary>
        /// Cached value for manually overridden culture.
        /// </summary>
        private static CultureInfo _cultureOverride;

        /// <summary>
        /// List of supported culture settings.
        /// </summary>
        private static ReadOnlyCollection<CultureSetting> _cultureSettings;

        /// <summary>
        /// Class constructor
        /// </summary>
        static Localization()
        {
            // Holds full subfolder paths, so each check below builds a full path with
            // Path.Combine; List.Contains compares exactly and case-sensitively, so a folder named
            // cs-cz would not match.
            List<string> cultures = new List<string>(Directory.GetDirectories(Application.StartupPath));
            List<CultureSetting> settings = new List<CultureSetting>();
            // These first two entries are added whether or not any folder exists for them.
            settings.Add(new CultureSetting(string.Empty));
            settings.Add(new CultureSetting("en-US"));
            if (cultures.Contains(Path.Combine(Application.StartupPath, "cs-CZ"))) settings.Add(new CultureSetting("cs-CZ", "www.czech-partner.example", null));
            if (cultures.Contains(Path.Combine(Application.StartupPath, "it-IT"))) settings.Add(new CultureSetting("it-IT"));
            if (cultures.Contains(Path.Combine(Application.StartupPath, "fr-FR"))) settings.Add(new CultureSetting("fr-FR", "www.french-partner.example", null, null, "Traduction Partenaire Exemple", "www.french-partner.example"));
            if (cultures.Contains(Path.Combine(Application.StartupPath, "el"))) settings.Add(new CultureSetting("el", null, null, null, "Μεταφράστηκε από greek-partner.example", "www.greek-partner.example"));

            // Wrapped read-only so callers cannot change the list after startup.
            _cultureSettings = new ReadOnlyCollection<CultureSetting>(settings);
        }
        #endregion

        /// <summary>
        /// Culture Settings
        /// </summary>
        public static ReadOnlyCollection<CultureSetting> CultureSettings
        {
            get
            {
                return _cultureSettings;
            }
        }

        /// <summary>
        /// Change the language in use by the application
        /// </summary>
        /// <param name="culture">The new culture to use</param>
        public static void SetCulture(CultureInfo culture)
        {
            // Always cache this value so it can be reapplied later if the thread is changed
            _cultureOverride = culture;

            // Assign to Current thread
            SetThreadCulture(Thread.CurrentThread, culture);
        }

        /// <summary>
        /// Change the culture on the thread.
        /// </summary>
        /// <param name="thread">Thread.</param>
        /// <param name="culture">The new culture to use.</param>
        private static void SetThreadCulture(Thread thread, CultureInfo culture)
        {
            // The UI culture picks resource strings and may be neutral, such as el.
            thread.CurrentUICulture = culture;

            // CurrentCulture can't be neutral so don't change it to a neutral culture
            if (culture.IsNeutralCulture == false)
            {
                thread.CurrentCulture = culture;
            }
        }

        public static void SetCulture()
        {
            // Does nothing until SetCulture(CultureInfo) has been called once; calling it on a new
            // thread gives that thread the chosen language.
            if ( _cultureOverride != null ) SetCulture(_cultureOverride);
        }

        /// <summary>
        /// Linear search over the entries; the first match wins and an unmatched culture gives an
        /// empty string.
        /// </summary>
        public static string GetStatusBarBanner(CultureInfo culture)
        {
            string statusBarBanner = string.Empty;
            foreach ( CultureSetting cs in _cultureSettings ) {
                // Equality needs the very same culture, so el-GR does not match the neutral el
                // entry.
                if ( cs.CultureInfo.Equals(culture) ) {
                    statusBarBanner = cs.StatusBarBanner;
                    break;
                }
            }
            return statusBarBanner;
        }

        /// <summary>
        /// Same lookup as GetStatusBarBanner, returning the entry's UpdateLink.
        /// </summary>
        public static string GetUpdateLink(CultureInfo culture)
        {
            string updateLink = string.Empty;
            foreach ( CultureSetting cs in _cultureSettings ) {
                if ( cs.CultureInfo.Equals(culture) ) {
                    updateLink = cs.UpdateLink;
                    break;
                }
            }
            return updateLink;
        }

        /// <summary>
        /// Same lookup, returning the entry's TitleBarCompany.
        /// </summary>
        public static string GetTitleBarCompany(CultureInfo culture)
        {
            string titleBarCompany = string.Empty;
            foreach ( CultureSetting cs in _cultureSettings ) {
                if ( cs.CultureInfo.Equals(culture) ) {
                    titleBarCompany = cs.TitleBarCompany;
                    break;
                }
            }
            return titleBarCompany;
        }

        /// <summary>
        /// Same lookup, returning the entry's AboutPageCredits.
        /// </summary>
        public static string GetAboutPageCredits(CultureInfo culture)
        {
            string aboutPageCredits = string.Empty;
            foreach ( CultureSetting cs in _cultureSettings ) {
                if ( cs.CultureInfo.Equals(culture) ) {
                    aboutPageCredits = cs.AboutPageCredits;
                    break;
                }
            }
            return aboutPageCredits;
        }

        /// <summary>
        /// Same lookup, returning the entry's AboutPageCreditsLink.
        /// </summary>
        public static string GetAboutPageCreditsLink(CultureInfo culture)
        {
            string aboutPageCreditsLink = string.Empty;
            foreach ( CultureSetting cs in _cultureSettings ) {
                if ( cs.CultureInfo.Equals(culture) ) {
                    aboutPageCreditsLink = cs.AboutPageCreditsLink;
                    break;
                }
            }
            return aboutPageCreditsLink;
        }
    }
}

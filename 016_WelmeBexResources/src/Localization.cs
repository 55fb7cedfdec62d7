/*
 * Holds the chosen culture and the languages the application offers, and applies a culture to
 * threads. Initialize lists en-US plus each supported code that has a same-named folder in the
 * base directory; before it runs, CultureSettings builds a fixed list with a system-setting entry
 * first. SetCulture records the culture and applies it to a thread and the thread defaults;
 * TrySetCulture reports failure as false.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using WelmeBex.Resources.General;

namespace WelmeBex.Resources
{
    public static class Localization
    {
        public static readonly string EnglishUnitedStatesCultureName = "en-US";

        public static CultureInfo Culture { get; private set; }

        private static string[] SupportedCultureCodes => new[]
        {
            "es",
            "fr",
            "it",
            "de",
            "el",
            "cs",
            "zh-Hans",
            "pt",
        };

        /// <summary>
        /// Null until Initialize assigns it; the getter below does not store its fallback, so each
        /// read before then builds a new array.
        /// </summary>
        private static CultureSetting[] cultureSettings = null;

        public static CultureSetting[] CultureSettings
        {
            get { return cultureSettings ?? GetCultureSettings(); }
        }

        private static CultureSetting[] GetCultureSettings()
        {
            var cultures = SupportedCultureCodes;

            // Two fixed slots come first: index 0 is the system-setting entry and index 1 is
            // en-US, so eight codes give a length of 10.
            var results = new CultureSetting[cultures.Length + 2];
            results[0] = new CultureSetting();
            results[1] = new CultureSetting(EnglishUnitedStatesCultureName);

            for (int i = 0; i < cultures.Length; i++)
            {
                results[i+2] = new CultureSetting(cultures[i]);
            }

            return results;
        }

        public static CultureSetting FindMatch(CultureSetting[] cultures, string cultureName)
        {
            if (cultures == null || cultures.Length == 0)
            {
                throw new ArgumentException(nameof(cultures));
            }

            foreach (var setting in cultures)
            {
                if (setting.IsMatch(cultureName))
                {
                    return setting;
                }
            }

            // Unmatched names return cultures[0], which is the system-setting entry in the
            // fallback list and en-US in the list from Initialize.
            return cultures[0];
        }

        public static bool TrySetCulture(string cultureName)
        {
            // A bad name is caught here and returns false.
            CultureInfo culture;
            try
            {
                culture = new CultureInfo(cultureName);
            }
            catch
            {
                return false;
            }

            return TrySetCulture(culture);
        }

        public static bool TrySetCulture(CultureInfo culture)
        {
            try
            {
                SetCulture(culture);
                return true;
            }
            catch { }

            return false;
        }

        public static void SetCulture(CultureInfo culture)
        {
            Culture = culture;
            SetCulture(Thread.CurrentThread, culture);
        }

        public static void SetCulture(Thread thread, CultureInfo culture)
        {
            thread.CurrentUICulture = culture;
            // Also the default for threads created later, so work started after this call sees the
            // same UI culture.
            CultureInfo.DefaultThreadCurrentUICulture = culture;

            // The formatting culture is set separately so that if it throws, the UI culture
            // already applied stays and the error is swallowed.
            try
            {
                thread.CurrentCulture = culture;
                CultureInfo.DefaultThreadCurrentCulture = culture;
            }
            catch { }
        }

        public static void SetCurrentThreadCulture(CultureInfo culture)
        {
            var current = Thread.CurrentThread;
            current.CurrentUICulture = culture;
            current.CurrentCulture = culture;
        }

        public static bool DoesCurrentCultureUseDecimalPointNumberSeparator
        {
            get
            {
                return DoesCultureUseDecimalPointNumberSeparator(Thread.CurrentThread.CurrentCulture);
            }
        }

        public static bool DoesCultureUseDecimalPointNumberSeparator(CultureInfo culture)
        {
            // Exact ordinal compare: en-US gives true here and de gives false; other separators
            // fail both tests.
            return string.Equals(".", culture.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);
        }

        public static bool DoesCurrentCultureUseDecimalCommaNumberSeparator
        {
            get
            {
                return DoesCultureUseDecimalCommaNumberSeparator(Thread.CurrentThread.CurrentCulture);
            }
        }

        public static bool DoesCultureUseDecimalCommaNumberSeparator(CultureInfo culture)
        {
            return string.Equals(",", culture.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);
        }

        public static void Initialize()
        {
            var list = new List<CultureSetting>();
            list.Add(new CultureSetting(EnglishUnitedStatesCultureName));

            var path = ExecutingAssemblyDirectory;
            if (!string.IsNullOrEmpty(path))
            {
                var directories = new List<string>(Directory.GetDirectories(path));
                foreach (var code in SupportedCultureCodes)
                {
                       // The candidate is built like the entries from Directory.GetDirectories,
                       // normalised, then matched case-sensitively; with fr and de folders the
                       // result is en-US, fr, de.
                       if (directories.Contains(Path.GetFullPath(Path.Combine(path, code))))
                    {
                        list.Add(new CultureSetting(code));
                    }
                }
            }

            // Replaces any earlier list; later reads of CultureSettings return this array itself.
            cultureSettings = list.ToArray();
        }

        private static string ExecutingAssemblyDirectory
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }
    }
}

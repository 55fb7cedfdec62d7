/*
 * Holds one language choice: a CultureInfo built from a culture name, plus optional branding
 * strings for the status bar, update link, title bar and about page, all fixed at construction.
 * The shorter constructors chain into the six-argument one and fill the strings they don't take
 * with null. The exception is the name-only form, which sets the banner to an empty string.
 * ToString gives the culture's native name, so a list of these settings shows each language named
 * in that language.
 */
using System;
using System.Globalization;

namespace WelmeBex.Common
{
    public class CultureSetting
    {
        /// <summary>
        /// This leaves StatusBarBanner as String.Empty and UpdateLink, TitleBarCompany and both
        /// credit strings as null.
        /// </summary>
        public CultureSetting(String cultureName) : this(cultureName, String.Empty, null)
        { 
        }

        public CultureSetting(String cultureName, String statusBarBanner, String updateLink) : 
            this(cultureName, statusBarBanner, updateLink, null, null, null)
        {
        }

        public CultureSetting(String cultureName, String statusBarBanner, String updateLink, String titleBarCompany) :
            this(cultureName, statusBarBanner, updateLink, titleBarCompany, null, null)
        {
        }

        public CultureSetting(String cultureName, String statusBarBanner, String updateLink, String titleBarCompany, String aboutPageCredits, String aboutPageCreditsLink)
        {
            // An unrecognised culture name throws CultureNotFoundException here, and nothing in
            // this class catches it.
            CultureInfo = new System.Globalization.CultureInfo(cultureName);
            StatusBarBanner = statusBarBanner;
            UpdateLink = updateLink;
            TitleBarCompany = titleBarCompany;
            AboutPageCredits = aboutPageCredits;
            AboutPageCreditsLink = aboutPageCreditsLink;
        }

        public System.Globalization.CultureInfo CultureInfo { get; private set; }
        public String StatusBarBanner { get; private set; }
        public String TitleBarCompany { get; private set; }
        public String AboutPageCredits { get; private set; }
        public String AboutPageCreditsLink { get; private set; }
        public String UpdateLink { get; private set; }

        public override string ToString()
        {
            // CultureInfo is always set by the constructor, so this never reads a null.
            return CultureInfo.NativeName;
        }
    }
}

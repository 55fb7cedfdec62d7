/*
 * Carries a changed colour theme to event handlers; the value is set once in the constructor and
 * is only read after that.
 */
using System;

namespace WelmeBex.OBD2.Applications
{
    public class ColorThemeChangedEventArgs : EventArgs
    {
        private ColorTheme colorTheme = null;

        public ColorThemeChangedEventArgs(ColorTheme colorTheme)
        {
            this.colorTheme = colorTheme;
        }

        public ColorTheme ColorTheme
        {
            get { return colorTheme; }
        }
    }
}

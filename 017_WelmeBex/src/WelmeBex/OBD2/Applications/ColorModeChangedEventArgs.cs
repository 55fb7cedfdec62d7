/*
 * Carries the new colour mode to handlers of a colour mode change; it is set once at construction
 * and never changed.
 */
using System;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
    public class ColorModeChangedEventArgs : EventArgs
    {
        private ThemeMode colorMode;

        public ColorModeChangedEventArgs(ThemeMode colorMode)
        {
            this.colorMode = colorMode;
        }

        public ThemeMode ColorMode
        {
            get { return colorMode; }
        }
    }
}

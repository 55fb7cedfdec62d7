/*
 * Carries the new colour mode to handlers of a colour mode change; it is set once at construction
 * and never changed.
 */
using System;

namespace WelmeBex.OBD2.Applications
{
    public class ColorModeChangedEventArgs : EventArgs
    {
        private ColorMode colorMode;

        public ColorModeChangedEventArgs(ColorMode colorMode)
        {
            this.colorMode = colorMode;
        }

        public ColorMode ColorMode
        {
            get { return colorMode; }
        }
    }
}

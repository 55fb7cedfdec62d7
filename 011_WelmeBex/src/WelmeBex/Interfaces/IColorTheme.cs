/*
 * Contract for applying a colour theme to one control or recursively down a control tree, with an
 * event raised when the theme changes.
 */
using System;
using System.Windows.Forms;

namespace WelmeBex.Interfaces
{
    public interface IColorTheme
    {
        event EventHandler<EventArgs> ColorThemeChanged;

        void SetControlColorTheme(Control control);

        void RecurseControlColorTheme(Control control);
    }
}

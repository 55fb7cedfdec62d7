using System.Windows.Forms;

namespace WelmeBex
{
    public interface IProvideButtons
    {
        /// <summary>
        /// Returns non-NULL if Control returns buttons to place on the form housing the control
        /// </summary>
        /// <returns>A new instance of the control buttons, or NULL.</returns>
        Button[] GetButtons();
    }
}

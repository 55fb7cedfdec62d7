using System;

namespace WelmeBex
{
    /// <summary>
    /// Interface that enables a button on the form housing the control
    /// </summary>
    public interface IEnablesButton
    {
        /// <summary>
        /// Triggers when the button state changes
        /// </summary>
        event EventHandler<SetButtonStateEventArgs> SetButtonState;

        /// <summary>
        /// Flag... true if the button can be enabled
        /// </summary>
        bool ButtonEnabled { get; }
    }
}

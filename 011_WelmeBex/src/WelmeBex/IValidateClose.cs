namespace WelmeBex
{
    /// <summary>
    /// Interface that performs validation when closing a form using the Cancel and/or OK buttons on
    /// a form
    /// </summary>
    public interface IValidateClose
    {
        /// <summary>
        /// Returning false keeps the form open when OK is pressed.
        /// </summary>
        bool ValidateCloseOnOK();

        /// <summary>
        /// Returning false keeps the form open when Cancel is pressed.
        /// </summary>
        bool ValidateCloseOnCancel();
    }
}

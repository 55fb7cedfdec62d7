/*
 * Lists the button sets a dialog can show; None means no buttons.
 */
namespace Dialogs
{
    public enum DialogButtons
    {
        None,
        OK,
        Cancel,
        OKCancel
    }
}

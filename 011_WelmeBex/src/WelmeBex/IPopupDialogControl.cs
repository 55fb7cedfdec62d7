namespace WelmeBex
{
    /// <summary>
    /// Marks a control that PopupDialogForm hosts with room for a second control height.
    /// </summary>
    public interface IPopupDialogControl
    {
    }
}

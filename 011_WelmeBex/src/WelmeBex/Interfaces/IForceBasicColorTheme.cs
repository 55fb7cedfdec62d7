namespace WelmeBex.Interfaces
{
    /// <summary>
    /// Marks a control that takes only the theme's plain fore and back colours (Themer.SetControlColorTheme).
    /// </summary>
    public interface IForceBasicColorTheme
    {
    }
}

namespace WelmeBex.OBD2.Applications
{
	/// <summary>
	/// A control that colours itself, and its parts, from a colour theme; Themer hands it the
	/// theme instead of colouring it like a plain control.
	/// </summary>
	public interface ISupportColorThemes
	{
		void SetColorMode(ColorTheme colorTheme);
	}
}

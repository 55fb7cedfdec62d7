namespace App.Options
{
	/// <summary>
	/// Anything that can redraw itself on request through Redraw.
	/// </summary>
	public interface IRedrawable
	{
		void Redraw();
	}
}

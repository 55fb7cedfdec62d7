namespace App.Options
{
	/// <summary>
	/// Anything that returns to its initial state through Reset.
	/// </summary>
	public interface IResettable
	{
		void Reset();
	}
}

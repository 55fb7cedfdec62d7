using WelmeBex.Interfaces;

namespace App.Options
{
	/// <summary>
	/// An error display whose message text can be set but not read.
	/// </summary>
	public interface IErrorNotifier : IErrorDisplay
	{
		string ErrorMessage { set; }
	}
}

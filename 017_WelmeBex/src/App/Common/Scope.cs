namespace App.Common
{
	/// <summary>
	/// Two-valued scope.
	/// </summary>
	public enum Scope
	{
		First = 0,
		Second = 1
	}
}

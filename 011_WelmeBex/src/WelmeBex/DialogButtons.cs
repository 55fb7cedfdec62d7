/*
 * Lists dialog button sets; OKCancel is OK and Cancel as bits (1 | 2 = 3).
 */
namespace WelmeBex
{
	public enum DialogButtons
	{
		None = 0,
		OK = 1,
		Cancel = 2,
		OKCancel = 3,
	}
}

/*
 * Contract for items that render to HTML text and supply styles.
 */
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.Html
{
	public interface IHTMLElement
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		string ToHTML();

		[MethodImpl(MethodImplOptions.NoInlining)]
		string GetStyles();
	}
}

/*
 * Kinds of marker in log data; a note is the only kind.
 */
using System.Reflection;
using WelmeBex.Utilities.Logging.Data;

namespace WelmeBex.Utilities.Logging.Data
{
	[ObfuscationAttribute(Exclude = false)]
	public enum MarkerType
	{
		Note
	}
}

/*
 * Declares a private string hash set, so each key can appear at most once.
 */
using System.Collections.Generic;

namespace Commands
{
	public class KeyRegistry
	{
		private HashSet<string> _keys;
	}
}

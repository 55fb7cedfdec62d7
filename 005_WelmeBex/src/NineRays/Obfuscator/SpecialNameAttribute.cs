/*
 * An attribute carrying one name string, fixed at construction and exposed read-only through Name.
 */
using System;

namespace NineRays.Obfuscator
{
	internal class SpecialNameAttribute : Attribute
	{
		public SpecialNameAttribute(string Name)
		{
			name = Name;
		}

		public string Name
		{
			get { return name; }
		}

		#region Fields

		private string name;

		#endregion
	}
}

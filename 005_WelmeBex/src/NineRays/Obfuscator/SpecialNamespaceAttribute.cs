/*
 * An attribute that can be applied only to types (classes, structs, enums, interfaces and
 * delegates). It carries one name string, read back through Name.
 */
using System;

namespace NineRays.Obfuscator
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate)]
	internal class SpecialNamespaceAttribute : Attribute
	{
		public SpecialNamespaceAttribute(string Name)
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

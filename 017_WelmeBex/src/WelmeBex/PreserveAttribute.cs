/*
 * Marker attribute with two public flags, AllMembers and Conditional, both false unless set.
 */
using System;

namespace WelmeBex
{
	internal sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers;

		public bool Conditional;
	}
}

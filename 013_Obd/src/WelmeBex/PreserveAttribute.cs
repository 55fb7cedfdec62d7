/*
 * An attribute with two public flags, AllMembers and Conditional, and no behavior.
 */
#nullable disable
using System;

namespace WelmeBex
{
  internal sealed class PreserveAttribute : Attribute
  {
    public bool AllMembers;
    public bool Conditional;
  }
}

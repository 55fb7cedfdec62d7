/*
 * Lets any enum value call GetDescription directly, handing the lookup to ResourceUtilities.
 */
using System;

namespace WelmeBex.Resources
{
    public static class EnumResourceExtensions
    {
        public static string GetDescription(this Enum value)
        {
            return ResourceUtilities.GetDescription(value);
        }
    }
}

/*
 * Declares an internal attribute with no members, usable only as a marker.
 */
namespace NineRays.Decompiler
{
    using System;

    internal class NotDecompile : Attribute
    {
    }
}

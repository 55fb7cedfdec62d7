/*
 * Declares an empty attribute type with no members, usable as a marker.
 */
using System;

namespace NineRays.Decompiler
{
    class NotDecompile : Attribute
    {
    }
}

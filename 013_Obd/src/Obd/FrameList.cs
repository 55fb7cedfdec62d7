/*
 * A named list type for frame counters that adds no members of its own.
 */
using System.Collections.Generic;

namespace Obd
{
    internal class FrameList : List<FrameCounter>
    {
    }
}

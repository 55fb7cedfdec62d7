/*
 * Entry metadata made of a ReadingKind, a name, and an int start and count.
 */
using App.Caching;

namespace Protocol
{
    public interface IEntryInfo
    {
        ReadingKind Kind { get; }

        string Name { get; }

        int Start { get; }

        int Count { get; }
    }
}

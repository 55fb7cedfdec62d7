/*
 * Items with a string identifier and an int index, compared through Matches.
 */
namespace Channels
{
    public interface IIdentified
    {
        string Identifier { get; }

        int Index { get; }

        bool Matches(IIdentified other);
    }
}

/*
 * Read-only record: a 16-bit code, byte priority, label, validity flag, int offset, text and unit.
 */
namespace Protocol
{
    public interface IMessageRecord
    {
        ushort Code { get; }

        byte Priority { get; }

        string Label { get; }

        bool IsValid { get; }

        int Offset { get; }

        string Text { get; }

        string Unit { get; }
    }
}

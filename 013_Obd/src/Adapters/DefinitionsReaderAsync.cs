/*
 * Declares internal data holders for the adapter layer. A message header carries a scan mode, an
 * address with a flag for whether it was set, retry and delay counts, and optional request and
 * response messages. A packet frame keeps a protocol, a fuel grade and message bytes, and prints
 * itself as its output message. A span-based text reader starts from either a string or a byte
 * span.
 */
using System;
using Obd;
using Packets;

namespace Adapters;

internal partial class MessageHeader
{
    private ScanMode _scanMode;
    private byte _address;
    private bool _addressSet;
    private int _retries;
    private int _delay;
    private PayloadMessage? _request;
    private PayloadMessage? _response;

    /// <summary>
    /// Chains to the other constructor with default(ScanMode), so a header built without arguments
    /// gets that type's default mode.
    /// </summary>
    internal MessageHeader()
        : this(default(ScanMode))
    {
    }

    internal MessageHeader(ScanMode mode)
    {
        Mode = mode;
    }
}

internal struct ChunkData
{
    private readonly bool _completed;
    private readonly byte[]? _partialResult;

    /// <summary>
    /// partialResult may be left out, so a chunk can be marked completed while carrying no bytes.
    /// </summary>
    internal ChunkData(bool completed, byte[]? partialResult = null)
    {
        _completed = completed;
        _partialResult = partialResult;
    }
}


internal partial class PacketFrame : IFrameEncoder
{
    private readonly FuelGrade _grade;
    private readonly byte[] _message;
    private byte _elmHeader;
    private bool _elmHeaderUpdated;
    private uint _id;
    private BinaryPair? _context;
    private string? _headerMessage;
    private bool _isIdUpdated;
    /// <summary>
    /// With params, an array passed directly by the caller is stored as that same array, so later
    /// changes the caller makes to it show up in this frame.
    /// </summary>
    internal PacketFrame(ModuleCommands.ProtocolType protocol, FuelGrade grade, params byte[] message)
    {
        _protocol = protocol;
        _grade = grade;
        _message = message;
    }

    public override string ToString()
    {
        return OutputMessage;
    }
}

internal ref partial struct SpanText
{
    private string? _input;
    private string? _localString;
    private readonly ReadOnlySpan<byte> _span;
    private byte _startHex;

    /// <summary>
    /// Clears the local string and the span so only the text input is in use.
    /// </summary>
    internal SpanText(string text)
    {
        Input = text;
        LocalString = null;
        _span = default;
        _currentLength = 0;
    }

    /// <summary>
    /// Mirrors the string constructor: the span is kept and both string inputs are null, so exactly
    /// one source is populated.
    /// </summary>
    internal SpanText(ReadOnlySpan<byte> span)
    {
        _span = span;
        LocalString = null;
        Input = null;
        _currentLength = 0;
    }
}

public class ProtocolDefaults
{
    public static readonly ConnectionType Defaults;
}

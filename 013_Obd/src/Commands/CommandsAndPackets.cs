/*
 * Declares the command, packet, protocol-state and report types of the OBD layer. Most of it is
 * data holders wired together by constructors. The command classes each forward an id to
 * SizedBase, RecordSizeBase or SourcedBase. Several abstract command bases require subclasses to
 * supply model elements. Most packet types build a byte payload from a leading byte fixed per
 * type, followed by the constructor's arguments, and pass it with a PacketFrame to Packet or
 * FlaggedPacket. The protocol types hold client, session, channel and group state, and the two
 * report classes turn a response's per-index flags into text.
 */
using Adapters;
using App.Caching;
using App.StringDecoding;
using Catalog;
using Channels;
using Commands;
using Connections;
using Events;
using Identity;
using Obd;
using Packets;
using Protocol;
using Readiness;
using Reports;
using Requests;
using Sessions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading;
using Units;

namespace Commands
{
    /// <summary>
    /// ShortReplyA through ShortReplyE add nothing to SizedBase beyond a constructor that forwards
    /// the id unchanged, so they differ only by their type.
    /// </summary>
    internal class ShortReplyA : SizedBase
    {
        public ShortReplyA(int id) : base(id) { }
    }

    internal class ShortReplyB : SizedBase
    {
        public ShortReplyB(int id) : base(id) { }
    }

    internal class ShortReplyC : SizedBase
    {
        public ShortReplyC(int id) : base(id) { }
    }

    internal class ShortReplyD : SizedBase
    {
        public ShortReplyD(int id) : base(id) { }
    }

    internal class ShortReplyE : SizedBase
    {
        public ShortReplyE(int id) : base(id) { }
    }

    /// <summary>
    /// Concrete subclasses must supply one element and an array of elements. The id goes straight
    /// to SizedBase. Both members are protected abstract, so only the class hierarchy can read
    /// them.
    /// </summary>
    internal abstract class ArrayPairCommand : SizedBase
    {
        protected abstract ModelElement Element { get; }

        protected abstract ModelElement[] Elements { get; }

        protected ArrayPairCommand(int id) : base(id) { }
    }

    internal partial class ArrayPairCommandA : ArrayPairCommand
    {
        public ArrayPairCommandA(int id) : base(id) { }
    }

    internal partial class ArrayPairCommandB : ArrayPairCommand
    {
        public ArrayPairCommandB(int id) : base(id) { }
    }

    internal partial class ArrayPairCommandC : ArrayPairCommand
    {
        public ArrayPairCommandC(int id) : base(id) { }
    }

    internal partial class ArrayPairCommandD : ArrayPairCommand
    {
        public ArrayPairCommandD(int id) : base(id) { }
    }

    /// <summary>
    /// SizedCommand01 and the other numbered SizedCommand classes that follow derive from
    /// SizedBase. Unless a class passes a second integer, its constructor forwards only the id.
    /// </summary>
    internal class SizedCommand01 : SizedBase
    {
        public SizedCommand01(int id) : base(id) { }
    }

    internal class SizedCommand02 : SizedBase
    {
        public SizedCommand02(int id) : base(id) { }
    }

    internal class SizedCommand03 : SizedBase
    {
        public SizedCommand03(int id) : base(id) { }
    }

    /// <summary>
    /// The RecordCommand classes have the same shape as the SizedCommand classes, but they forward
    /// the id to RecordSizeBase instead of SizedBase.
    /// </summary>
    internal class RecordCommand01 : RecordSizeBase
    {
        public RecordCommand01(int id) : base(id) { }
    }

    internal class RecordCommand02 : RecordSizeBase
    {
        public RecordCommand02(int id) : base(id) { }
    }

    internal class SizedCommand04 : SizedBase
    {
        public SizedCommand04(int id) : base(id) { }
    }

    /// <summary>
    /// Has the same contract as ArrayPairCommand, one element plus an element array on top of
    /// SizedBase, but it is a separate hierarchy, so its subclasses cannot be used where an
    /// ArrayPairCommand is expected.
    /// </summary>
    internal abstract class ElementPairCommand : SizedBase
    {
        protected abstract ModelElement Element { get; }

        protected abstract ModelElement[] Elements { get; }

        protected ElementPairCommand(int id) : base(id) { }
    }

    internal partial class ElementPairCommandA : ElementPairCommand
    {
        public ElementPairCommandA(int id) : base(id) { }
    }

    internal partial class ElementPairCommandB : ElementPairCommand
    {
        public ElementPairCommandB(int id) : base(id) { }
    }

    internal partial class ElementPairCommandC : ElementPairCommand
    {
        public ElementPairCommandC(int id) : base(id) { }
    }

    internal partial class ElementPairCommandD : ElementPairCommand
    {
        public ElementPairCommandD(int id) : base(id) { }
    }

    internal class SizedCommand05 : SizedBase
    {
        public SizedCommand05(int id) : base(id) { }
    }

    internal partial class SingleElementCommandA : SingleElementCommand
    {
        /// <summary>
        /// The base class SingleElementCommand is declared lower in this namespace. It derives from
        /// RecordSizeBase, not SizedBase, so this command gets record-based sizing, unlike the pair
        /// commands.
        /// </summary>
        public SingleElementCommandA(int id) : base(id) { }
    }

    internal class SizedCommand06 : SizedBase
    {
        public SizedCommand06(int id) : base(id) { }
    }

    internal class SizedCommand07 : SizedBase
    {
        public SizedCommand07(int id) : base(id) { }
    }

    internal class SizedCommand08 : SizedBase
    {
        public SizedCommand08(int id) : base(id) { }
    }

    internal class RecordCommand03 : RecordSizeBase
    {
        public RecordCommand03(int id) : base(id) { }
    }

    internal class SizedCommand09 : SizedBase
    {
        public SizedCommand09(int id) : base(id) { }
    }

    /// <summary>
    /// Subclasses supply one element and two separate element arrays, primary and secondary, on top
    /// of SizedBase.
    /// </summary>
    internal abstract class ElementTripleCommand : SizedBase
    {
        protected abstract ModelElement Element { get; }

        protected abstract ModelElement[] PrimaryElements { get; }

        protected abstract ModelElement[] SecondaryElements { get; }

        protected ElementTripleCommand(int id) : base(id) { }
    }

    internal partial class ElementTripleCommandA : ElementTripleCommand
    {
        public ElementTripleCommandA(int id) : base(id) { }
    }

    internal partial class ElementTripleCommandB : ElementTripleCommand
    {
        public ElementTripleCommandB(int id) : base(id) { }
    }

    /// <summary>
    /// SourcedCommand1 and SourcedCommand2 are the only commands here built on SourcedBase. Both
    /// forward just the id.
    /// </summary>
    internal class SourcedCommand1 : SourcedBase
    {
        public SourcedCommand1(int id) : base(id) { }
    }

    internal class RecordCommand04 : RecordSizeBase
    {
        public RecordCommand04(int id) : base(id) { }
    }

    internal class SizedCommand10 : SizedBase
    {
        public SizedCommand10(int id) : base(id) { }
    }

    internal class RecordCommand05 : RecordSizeBase
    {
        public RecordCommand05(int id) : base(id) { }
    }

    internal class RecordCommand06 : RecordSizeBase
    {
        public RecordCommand06(int id) : base(id) { }
    }

    internal class SizedCommand11 : SizedBase
    {
        public SizedCommand11(int id) : base(id) { }
    }

    internal class SizedCommand12 : SizedBase
    {
        public SizedCommand12(int id) : base(id) { }
    }

    internal class SizedCommand13 : SizedBase
    {
        public SizedCommand13(int id) : base(id) { }
    }

    internal class SizedCommand14 : SizedBase
    {
        public SizedCommand14(int id) : base(id) { }
    }

    internal class SizedCommand15 : SizedBase
    {
        public SizedCommand15(int id) : base(id) { }
    }

    internal class SizedCommand16 : SizedBase
    {
        public SizedCommand16(int id) : base(id) { }
    }

    internal class SizedCommand17 : SizedBase
    {
        public SizedCommand17(int id) : base(id) { }
    }

    internal class SizedCommand18 : SizedBase
    {
        public SizedCommand18(int id) : base(id) { }
    }

    internal class RecordCommand07 : RecordSizeBase
    {
        public RecordCommand07(int id) : base(id) { }
    }

    internal class RecordCommand08 : RecordSizeBase
    {
        public RecordCommand08(int id) : base(id) { }
    }

    internal class SizedCommand19 : SizedBase
    {
        public SizedCommand19(int id) : base(id) { }
    }

    internal class SizedCommand20 : SizedBase
    {
        public SizedCommand20(int id) : base(id) { }
    }

    internal class RecordCommand09 : RecordSizeBase
    {
        public RecordCommand09(int id) : base(id) { }
    }

    internal class SizedCommand21 : SizedBase
    {
        public SizedCommand21(int id) : base(id) { }
    }

    internal class SizedCommand22 : SizedBase
    {
        public SizedCommand22(int id) : base(id) { }
    }

    internal class SizedCommand23 : SizedBase
    {
        public SizedCommand23(int id) : base(id) { }
    }

    internal class RecordCommand10 : RecordSizeBase
    {
        public RecordCommand10(int id) : base(id) { }
    }

    internal class SizedCommand24 : SizedBase
    {
        public SizedCommand24(int id) : base(id) { }
    }

    internal class SizedCommand25 : SizedBase
    {
        public SizedCommand25(int id) : base(id) { }
    }

    internal class SizedCommand26 : SizedBase
    {
        public SizedCommand26(int id) : base(id) { }
    }

    internal class RecordCommand11 : RecordSizeBase
    {
        public RecordCommand11(int id) : base(id) { }
    }

    internal class SizedCommand27 : SizedBase
    {
        public SizedCommand27(int id) : base(id) { }
    }

    internal class SizedCommand28 : SizedBase
    {
        public SizedCommand28(int id) : base(id) { }
    }

    internal class SizedCommand29 : SizedBase
    {
        public SizedCommand29(int id) : base(id) { }
    }

    internal class SizedCommand30 : SizedBase
    {
        public SizedCommand30(int id) : base(id) { }
    }

    internal class RecordCommand12 : RecordSizeBase
    {
        public RecordCommand12(int id) : base(id) { }
    }

    internal class SizedCommand31 : SizedBase
    {
        public SizedCommand31(int id) : base(id) { }
    }

    internal class SizedCommand32 : SizedBase
    {
        public SizedCommand32(int id) : base(id) { }
    }

    internal class SourcedCommand2 : SourcedBase
    {
        public SourcedCommand2(int id) : base(id) { }
    }

    /// <summary>
    /// Uses the two-argument base constructor with 3. Commands 33 to 36 and 38 to 44 pass an
    /// integer between 2 and 5, for example 2 for 34 and 41, 4 for 44 and 5 for 38 to 40. Every
    /// other sized command uses the id-only overload.
    /// </summary>
    internal class SizedCommand33 : SizedBase
    {
        public SizedCommand33(int id) : base(id, 3) { }
    }

    internal class SizedCommand34 : SizedBase
    {
        public SizedCommand34(int id) : base(id, 2) { }
    }

    internal class SizedCommand35 : SizedBase
    {
        public SizedCommand35(int id) : base(id, 3) { }
    }

    internal class SizedCommand36 : SizedBase
    {
        public SizedCommand36(int id) : base(id, 3) { }
    }

    internal class SizedCommand37 : SizedBase
    {
        public SizedCommand37(int id) : base(id) { }
    }

    internal class RecordCommand13 : RecordSizeBase
    {
        public RecordCommand13(int id) : base(id) { }
    }

    internal class RecordCommand14 : RecordSizeBase
    {
        public RecordCommand14(int id) : base(id) { }
    }

    internal class RecordCommand15 : RecordSizeBase
    {
        public RecordCommand15(int id) : base(id) { }
    }

    internal class SizedCommand38 : SizedBase
    {
        public SizedCommand38(int id) : base(id, 5) { }
    }

    internal class SizedCommand39 : SizedBase
    {
        public SizedCommand39(int id) : base(id, 5) { }
    }

    internal class SizedCommand40 : SizedBase
    {
        public SizedCommand40(int id) : base(id, 5) { }
    }

    internal class SizedCommand41 : SizedBase
    {
        public SizedCommand41(int id) : base(id, 2) { }
    }

    internal class SizedCommand42 : SizedBase
    {
        public SizedCommand42(int id) : base(id, 3) { }
    }

    internal class SizedCommand43 : SizedBase
    {
        public SizedCommand43(int id) : base(id, 3) { }
    }

    internal class SizedCommand44 : SizedBase
    {
        public SizedCommand44(int id) : base(id, 4) { }
    }

    internal class SizedCommand45 : SizedBase
    {
        public SizedCommand45(int id) : base(id) { }
    }

    internal class RecordCommand16 : RecordSizeBase
    {
        public RecordCommand16(int id) : base(id) { }
    }

    internal class SizedCommand46 : SizedBase
    {
        public SizedCommand46(int id) : base(id) { }
    }

    internal class SizedCommand47 : SizedBase
    {
        public SizedCommand47(int id) : base(id) { }
    }

    internal class RecordCommand17 : RecordSizeBase
    {
        public RecordCommand17(int id) : base(id) { }
    }

    internal class RecordCommand18 : RecordSizeBase
    {
        public RecordCommand18(int id) : base(id) { }
    }

    internal class SizedCommand48 : SizedBase
    {
        public SizedCommand48(int id) : base(id) { }
    }

    internal class SizedCommand49 : SizedBase
    {
        public SizedCommand49(int id) : base(id) { }
    }

    internal class SizedCommand50 : SizedBase
    {
        public SizedCommand50(int id) : base(id) { }
    }

    internal class SizedCommand51 : SizedBase
    {
        public SizedCommand51(int id) : base(id) { }
    }

    internal class SizedCommand52 : SizedBase
    {
        public SizedCommand52(int id) : base(id) { }
    }

    internal class SizedCommand53 : SizedBase
    {
        public SizedCommand53(int id) : base(id) { }
    }

    internal class SizedCommand54 : SizedBase
    {
        public SizedCommand54(int id) : base(id) { }
    }

    internal class SizedCommand55 : SizedBase
    {
        public SizedCommand55(int id) : base(id) { }
    }

    internal class RecordCommand19 : RecordSizeBase
    {
        public RecordCommand19(int id) : base(id) { }
    }

    internal class SizedCommand56 : SizedBase
    {
        public SizedCommand56(int id) : base(id) { }
    }

    internal class RecordCommand20 : RecordSizeBase
    {
        public RecordCommand20(int id) : base(id) { }
    }

    internal class RecordCommand21 : RecordSizeBase
    {
        public RecordCommand21(int id) : base(id) { }
    }

    internal class SizedCommand57 : SizedBase
    {
        public SizedCommand57(int id) : base(id) { }
    }

    internal class RecordCommand22 : RecordSizeBase
    {
        public RecordCommand22(int id) : base(id) { }
    }

    internal class SizedCommand58 : SizedBase
    {
        public SizedCommand58(int id) : base(id) { }
    }

    internal class RecordCommand23 : RecordSizeBase
    {
        public RecordCommand23(int id) : base(id) { }
    }

    internal class RecordCommand24 : RecordSizeBase
    {
        public RecordCommand24(int id) : base(id) { }
    }

    internal class RecordCommand25 : RecordSizeBase
    {
        public RecordCommand25(int id) : base(id) { }
    }

    /// <summary>
    /// Unlike the other abstract command bases, this one exposes its Element and its RecordParser
    /// as internal rather than protected, so any code in the assembly can read them from a
    /// ParsedRecordCommand reference.
    /// </summary>
    internal abstract class ParsedRecordCommand : RecordSizeBase
    {
        internal abstract ModelElement Element { get; }

        internal abstract RecordParser Parser { get; }

        protected ParsedRecordCommand(int id) : base(id) { }
    }

    internal partial class ParsedRecordCommandA : ParsedRecordCommand
    {
        public ParsedRecordCommandA(int id) : base(id) { }
    }

    internal partial class ParsedRecordCommandB : ParsedRecordCommand
    {
        public ParsedRecordCommandB(int id) : base(id) { }
    }

    internal partial class ParsedRecordCommandC : ParsedRecordCommand
    {
        public ParsedRecordCommandC(int id) : base(id) { }
    }

    internal partial class ParsedRecordCommandD : ParsedRecordCommand
    {
        public ParsedRecordCommandD(int id) : base(id) { }
    }

    internal partial class ParsedRecordCommandE : ParsedRecordCommand
    {
        public ParsedRecordCommandE(int id) : base(id) { }
    }

    internal partial class ParsedRecordCommandF : ParsedRecordCommand
    {
        public ParsedRecordCommandF(int id) : base(id) { }
    }

    internal partial class ParsedRecordCommandG : ParsedRecordCommand
    {
        public ParsedRecordCommandG(int id) : base(id) { }
    }

    internal partial class ParsedRecordCommandH : ParsedRecordCommand
    {
        public ParsedRecordCommandH(int id) : base(id) { }
    }

    internal partial class ParsedRecordCommandI : ParsedRecordCommand
    {
        public ParsedRecordCommandI(int id) : base(id) { }
    }

    /// <summary>
    /// The smallest element contract: a single protected element on top of RecordSizeBase,
    /// implemented by SingleElementCommandA above.
    /// </summary>
    internal abstract class SingleElementCommand : RecordSizeBase
    {
        protected abstract ModelElement Element { get; }

        protected SingleElementCommand(int id) : base(id) { }
    }
}
namespace Packets
{
    /// <summary>
    /// Holds an integer command and a byte payload. Because the constructor is internal, only this
    /// assembly can create one.
    /// </summary>
    public class PayloadMessage
    {
        private readonly int command;
        private readonly byte[] payload;

        /// <summary>
        /// Because the payload is a params array, callers can list bytes inline, and a new array is
        /// built for them. If a byte[] is passed directly, that same array is stored, so later
        /// changes by the caller show through.
        /// </summary>
        internal PayloadMessage(int command, params byte[] payload)
        {
            this.command = command;
            this.payload = payload;
        }
    }

    /// <summary>
    /// The protected constructor, together with abstract, means a PacketBase exists only as an
    /// instance of a derived packet type.
    /// </summary>
    internal abstract class PacketBase
    {
        protected PacketBase()
        {
        }
    }

    internal class LoginPacket : FlaggedPacket
    {
        private readonly bool isExtended;

        /// <summary>
        /// Chains to the byte overload first, so the payload is already built from element.achz
        /// before isExtended is set.
        /// </summary>
        internal LoginPacket(PacketFrame frame, ArrayElement element) : this(frame, (byte)element.achz)
        {
            // The null check keeps an element without acid from throwing. isExtended stays at its
            // default false unless acow is 5 or more.
            if (element.acid != null && element.acid.acow > 4)
            {
                isExtended = true;
            }
        }

        /// <summary>
        /// The payload is always two bytes: the fixed leading 1, then the value, so a value of 0x20
        /// gives {1, 0x20}.
        /// </summary>
        internal LoginPacket(PacketFrame frame, byte value) : base(frame, new byte[2]
        {
            1,
            value
        })
        {
        }
    }

    /// <summary>
    /// Builds a three-byte payload. The element overload takes the code from element.achz and
    /// chains to the byte overload.
    /// </summary>
    internal class StatusPacket : Packet
    {
        internal StatusPacket(PacketFrame frame, ArrayElement element, int value) : this(frame, (byte)element.achz, value)
        {
        }

        /// <summary>
        /// The int value is cast to byte, which in the default unchecked context keeps only the low
        /// eight bits. For example, 300 becomes 44 (300 − 256), so values above 255 are sent
        /// wrapped.
        /// </summary>
        internal StatusPacket(PacketFrame frame, byte code, int value) : base(frame, new byte[3]
        {
            2,
            code,
            (byte)value
        })
        {
        }
    }

    /// <summary>
    /// Its payload is the single fixed byte 3 with no arguments.
    /// </summary>
    internal class PingPacket : Packet
    {
        internal PingPacket(PacketFrame frame) : base(frame, new byte[1]
        {
            3
        })
        {
        }
    }

    internal class RangePacket : Packet
    {
        /// <summary>
        /// The payload is the fixed byte 5 followed by first and last in that order, so swapping
        /// the arguments changes what is sent.
        /// </summary>
        internal RangePacket(PacketFrame frame, byte first, byte last) : base(frame, new byte[3]
        {
            5,
            first,
            last
        })
        {
        }
    }

    internal class ModePacket : Packet
    {
        /// <summary>
        /// Two-byte payload: the fixed byte 6, then the mode.
        /// </summary>
        internal ModePacket(PacketFrame frame, byte mode) : base(frame, new byte[2]
        {
            6,
            mode
        })
        {
        }
    }

    internal class ResetPacket : Packet
    {
        /// <summary>
        /// Its payload is the single fixed byte 7.
        /// </summary>
        internal ResetPacket(PacketFrame frame) : base(frame, new byte[1]
        {
            7
        })
        {
        }
    }

    internal partial class FlagPacket : Packet
    {
        /// <summary>
        /// The enum flag is cast to byte and handed to the byte overload. Both constructors end up
        /// in BuildPayload, which turns the flag and the enabled state into the payload passed to
        /// Packet.
        /// </summary>
        internal FlagPacket(PacketFrame frame, ModuleCommands.CommandFlag flag, bool enabled) : this(frame, (byte)flag, enabled)
        {
        }

        internal FlagPacket(PacketFrame frame, byte flag, bool enabled) : base(frame, BuildPayload(flag, enabled))
        {
        }
    }

    internal class VolumePacket : Packet
    {
        /// <summary>
        /// Two-byte payload: the fixed byte 9, then the level.
        /// </summary>
        internal VolumePacket(PacketFrame frame, byte level) : base(frame, new byte[2]
        {
            9,
            level
        })
        {
        }
    }

    internal class ClosePacket : Packet
    {
        /// <summary>
        /// Its payload is the single fixed byte 10.
        /// </summary>
        internal ClosePacket(PacketFrame frame) : base(frame, new byte[1]
        {
            10
        })
        {
        }
    }

    /// <summary>
    /// Each of the three constructors sends a three-byte payload that starts with 34, followed by a
    /// high and a low byte taken from their source. As a FlaggedPacket, it starts out flagged.
    /// </summary>
    internal class ReplyPacket : FlaggedPacket
    {
        private readonly bool isExtended;

        internal ReplyPacket(PacketFrame frame, ArrayElement element) : base(frame, new byte[3]
        {
            34,
            element.acjl,
            element.acjm
        })
        {
            // Only the element overload makes isExtended conditional: it is set when acid exists
            // and acid.acow is greater than 4. The other two overloads always set it.
            if (element.acid != null && element.acid.acow > 4)
            {
                isExtended = true;
            }
        }

        /// <summary>
        /// Takes the two trailing bytes from the group's ablu and ablv fields.
        /// </summary>
        internal ReplyPacket(PacketFrame frame, SignalGroup group) : base(frame, new byte[3]
        {
            34,
            group.ablu,
            group.ablv
        })
        {
            isExtended = true;
        }

        /// <summary>
        /// Sends high then low as given, so high 0x12 and low 0x34 produce {34, 0x12, 0x34}.
        /// </summary>
        internal ReplyPacket(PacketFrame frame, byte high, byte low) : base(frame, new byte[3]
        {
            34,
            high,
            low
        })
        {
            isExtended = true;
        }
    }

    /// <summary>
    /// Derives from PacketBase directly instead of Packet, so it carries a frame and a name string
    /// but no byte payload and none of Packet's members.
    /// </summary>
    internal class NamePacket : PacketBase
    {
        private readonly PacketFrame frame;

        private readonly string name;

        internal NamePacket(PacketFrame frame, string name)
        {
            this.frame = frame;
            this.name = name;
        }
    }

    /// <summary>
    /// The only packet shown that adds no leading byte: the caller's data array becomes the payload
    /// as it is, and the UniqueId is kept beside it.
    /// </summary>
    internal class WrapperPacket : Packet
    {
        private readonly UniqueId id;

        /// <summary>
        /// Takes the id from the element's acii field and forwards the data unchanged.
        /// </summary>
        internal WrapperPacket(PacketFrame frame, XmlSerializableElement element, byte[] data) : this(frame, element.acii, data)
        {
        }

        internal WrapperPacket(PacketFrame frame, UniqueId id, byte[] data) : base(frame, data)
        {
            this.id = id;
        }
    }

    internal partial class Packet : PacketBase
    {
        private PacketFrame frame;

        private byte[] data;

        /// <summary>
        /// Assigns through the Frame and Data properties rather than the backing fields, so
        /// whatever those properties do on assignment also happens during construction.
        /// </summary>
        internal Packet(PacketFrame frame, params byte[] data)
        {
            Frame = frame;
            Data = data;
        }

        /// <summary>
        /// Returns the Text property, so debugger views and string formatting of a packet show the
        /// same text.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }

    internal partial class FlaggedPacket : Packet
    {
        private bool state;

        /// <summary>
        /// The count starts at 1, not 0, for every FlaggedPacket.
        /// </summary>
        private byte count = 1;

        /// <summary>
        /// The base constructor stores the frame and payload first, and only then is IsFlagged set
        /// to true. So every LoginPacket and ReplyPacket starts flagged without setting it itself.
        /// </summary>
        internal FlaggedPacket(PacketFrame frame, params byte[] data)
            : base(frame, data)
        {
            IsFlagged = true;
        }
    }
}
namespace Requests
{
    public partial class FilterSet : IProtocolCapabilities
    {
        /// <summary>
        /// Wraps another IProtocolCapabilities given at construction. The nullable supported field
        /// can hold true, false or null, and it stays null until something assigns it.
        /// </summary>
        private readonly IProtocolCapabilities inner;

        private bool? supported;

        private IEnumerable<ModelElement> elements;

        private IEnumerable<ModelElement> extraElements;

        public FilterSet(IProtocolCapabilities inner)
        {
            this.inner = inner;
        }
    }
}
namespace Protocol
{
    /// <summary>
    /// The class is public but its constructor is internal, so code outside this assembly can read
    /// and use instances but cannot derive new channel-info types.
    /// </summary>
    public abstract class ChannelInfoBase
    {
        private readonly ChannelEntry entry;

        private IIdentified channel;

        public abstract string Name { get; }

        public abstract string Description { get; }

        public abstract string Category { get; }

        public abstract string Path { get; }

        public abstract IIdentified[] Children { get; }

        internal ChannelInfoBase(ChannelEntry entry)
        {
            this.entry = entry;
        }
    }

    public class ChannelDirectory
    {
        /// <summary>
        /// The cache is keyed by ChannelEntry instance using that type's Equals and GetHashCode.
        /// Each value is a ReadOnlyCollection, so holders of a cached list cannot add or remove
        /// entries through it.
        /// </summary>
        private readonly Dictionary<ChannelEntry, ReadOnlyCollection<ChannelInfoBase>> cache = new Dictionary<ChannelEntry, ReadOnlyCollection<ChannelInfoBase>>();
    }

    public partial class SessionContext
    {
        private readonly SessionHandlerBase handler;

        private readonly EntryInfo info;

        private List<ChannelMember> members;

        private IList<ChannelEntry> channels;

        private IList<ChannelGroup> groups;

        /// <summary>
        /// A per-session store of arbitrary values keyed by string. It is created with the context,
        /// so it starts empty rather than null.
        /// </summary>
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>
        /// Channels and members are assigned through the ChannelEntries and ChannelMembers
        /// properties, not the fields. The lists are stored as given, not copied.
        /// </summary>
        internal SessionContext(EntryInfo info, SessionHandlerBase handler, IList<ChannelEntry> channels, List<ChannelMember> members)
        {
            this.info = info;
            this.handler = handler;
            ChannelEntries = channels;
            ChannelMembers = members;
        }
    }

    public class NoticeEventArgs : EventArgs
    {
        private readonly string message;

        public NoticeEventArgs(string message)
        {
            this.message = message;
        }
    }

    /// <summary>
    /// Tracks progress through a channel list with a position, a count and a completion flag. All
    /// fields start at their defaults: null list, zero index, zero count and false.
    /// </summary>
    public class ChannelState
    {
        private IList<ChannelEntry> channels;

        private int index;

        private int count;

        private bool completed;
    }

    public partial class NameList
    {
        private readonly List<INamed> items;

        private INamed selected;

        internal NameList(List<INamed> items)
        {
            this.items = items;
        }

        /// <summary>
        /// Builds a display string from the item titles. A null or empty list gives string.Empty, a
        /// single item gives its title as it is, and several items are joined with commas and no
        /// spaces, so titles A, B and C give "A,B,C".
        /// </summary>
        public override string ToString()
        {
            if (Items == null || Items.Count == 0)
            {
                return string.Empty;
            }
            // A single item skips the StringBuilder and returns its Title directly, so a null
            // title comes back as null here rather than as an empty string.
            if (Items.Count == 1)
            {
                return Items[0].Title;
            }
            StringBuilder stringBuilder = new StringBuilder();
            foreach (INamed item in Items)
            {
                // The comma goes in only once something has been written. If the first title is
                // empty, no comma precedes the second, so titles "" and "B" give "B".
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append(',');
                }
                stringBuilder.Append(item.Title);
            }
            return stringBuilder.ToString();
        }
    }

    public class NameListSet
    {
        private List<NameList> lists;

        private bool loaded;

        private string[] keys;
    }

    public partial class ConnectionClient : IProtocolClient
    {
        /// <summary>
        /// One handler per ReadingKind. It keeps a reference back to the owning client and a list
        /// of element factories, which starts empty.
        /// </summary>
        private class KindHandler
        {
            private readonly ConnectionClient owner;

            private readonly ReadingKind kind;

            private readonly List<ModelElement.ElementFactory> factories = new List<ModelElement.ElementFactory>();

            internal KindHandler(ConnectionClient owner, ReadingKind kind)
            {
                this.owner = owner;
                this.kind = kind;
            }
        }

        /// <summary>
        /// These seven static strings are filled once by the static constructor below and are
        /// read-only afterwards.
        /// </summary>
        private static readonly string textA;

        private static readonly string textB;

        private static readonly string textC;

        private static readonly string textD;

        private static readonly string textE;

        private static readonly string textF;

        private static readonly string textG;

        private SessionHandlerBase[] handlers;

        private readonly string address;

        private readonly IModuleLookup moduleLookup;

        /// <summary>
        /// Maps each ReadingKind to its KindHandler. It is not created in the constructor, so it is
        /// null until it is assigned elsewhere in the class.
        /// </summary>
        private Dictionary<ReadingKind, KindHandler> handlersByKind;

        private readonly Action<ResponseWaiter> waiterCallback;

        private readonly EventSource events;

        private SessionContext context;

        private bool connected;

        /// <summary>
        /// address, moduleLookup and events are required, and a null for any of them throws
        /// ArgumentNullException with a decoded parameter name. waiterCallback is stored without a
        /// check and may be null.
        /// </summary>
        public ConnectionClient(string address, IModuleLookup moduleLookup, Action<ResponseWaiter> waiterCallback, EventSource events)
        {
            // The listener set is created before the argument checks. If a check throws, the
            // half-built object is simply discarded.
            listeners = new ConcurrentWeakHashSet<MessageEventArgs>();
            this.address = address ?? throw new ArgumentNullException((string)StringDecoder.akic());
            this.moduleLookup = moduleLookup ?? throw new ArgumentNullException((string)StringDecoder.akid());
            this.waiterCallback = waiterCallback;
            this.events = events ?? throw new ArgumentNullException((string)StringDecoder.akie());
        }

        /// <summary>
        /// The runtime runs this once, before the type is first used, so every instance sees the
        /// same decoded texts.
        /// </summary>
        static ConnectionClient()
        {
            textA = (string)StringDecoder.akia();
            textB = (string)StringDecoder.akfq();
            textC = (string)StringDecoder.akge();
            textD = (string)StringDecoder.akgr();
            textE = (string)StringDecoder.akgq();
            textF = (string)StringDecoder.akcs();
            textG = (string)StringDecoder.DecodeAt3444Len20();
        }
    }

    /// <summary>
    /// Pairs a command string with an expected reply string and a timeout. The ManualResetEvent
    /// starts unsignaled, so a wait blocks until something sets it or the timeout passes.
    /// </summary>
    public class ResponseWaiter : IDisposable
    {
        private readonly int timeout;

        private readonly string command;

        private readonly string expected;

        private bool completed;

        private ManualResetEvent signal = new ManualResetEvent(initialState: false);

        /// <summary>
        /// When no timeout is given, it defaults to 20000.
        /// </summary>
        internal ResponseWaiter(string command, string expected, int timeout = 20000)
        {
            this.command = command;
            this.expected = expected;
            this.timeout = timeout;
        }

        /// <summary>
        /// Moves the event into a local variable and clears the field before disposing it. A second
        /// Dispose call finds null, and the null-conditional call then does nothing.
        /// </summary>
        public void Dispose()
        {
            ManualResetEvent manualResetEvent = signal;
            signal = null;
            manualResetEvent?.Dispose();
        }
    }

    public class ModuleSelection
    {
        private bool selected;

        private IModuleInfo module;
    }

    internal abstract partial class SessionHandlerBase
    {
        protected readonly IRecordStore store;

        internal abstract string[] Keys { get; }

        internal abstract ReadingKind Target { get; }

        protected readonly EventSource events;

        private readonly ConnectionBase connection;

        private readonly int[] ids;

        private readonly string name;

        /// <summary>
        /// Declared volatile, so every thread reads the current value from memory instead of a
        /// cached copy. This does not make compound updates such as increments atomic.
        /// </summary>
        private volatile int state;

        private IModuleInfo module;

        private Action<ResponseWaiter> waiterCallback;

        internal abstract List<ChannelMember> BuildGroups(EntryInfo entry, IList<ChannelEntry> channels);

        internal abstract List<ChannelEntry> GetMembers(EntryInfo entry);

        internal abstract bool IsReady(EntryInfo entry);

        internal abstract Packet CreateStartPacket(Session session, ChannelEntry channel);

        internal abstract bool HasFlag(ChannelEntry channel);

        internal abstract IList<ReadinessMonitor> ReadMonitors(Session session, ChatSession chat, ChannelEntry channel, ReadOptions options, IDiagnosticSession diagnostics);

        internal abstract Packet CreateStopPacket(Session session, ChannelEntry channel);

        protected abstract ModelElement FindElement(UniqueId id);

        /// <summary>
        /// The two weak handler sets are created before any field is assigned. The ids array and
        /// the other arguments are stored as passed, not copied.
        /// </summary>
        internal SessionHandlerBase(int[] ids, string name, ConnectionBase connection, IRecordStore store, EventSource events)
        {
            noticeHandlers = new ConcurrentWeakHashSet<NoticeEventArgs>();
            messageHandlers = new ConcurrentWeakHashSet<MessageEventArgs>();
            this.ids = ids;
            this.name = name;
            this.connection = connection;
            this.store = store;
            this.events = events;
        }

        /// <summary>
        /// Maps integer keys to single bytes. The dictionary is created with the map, so it starts
        /// empty, not null.
        /// </summary>
        protected class IdByteMap
        {
            private readonly Dictionary<int, byte> values = new Dictionary<int, byte>();
        }
    }

    /// <summary>
    /// Carries, beside the message, whether the failure was marked transient. That flag is fixed at
    /// construction.
    /// </summary>
    public class ProtocolException : Exception
    {
        private readonly bool isTransient;

        public ProtocolException(string message, bool isTransient)
            : base(message)
        {
            this.isTransient = isTransient;
        }
    }

    public partial class ChannelEntry : IVehicleDescriptor
    {
        private string name;

        private string description;

        private EcuAddress address;

        private string protocol;

        private ResultState result;

        private bool selected;

        /// <summary>
        /// isVirtual and isPriority are readonly, so they keep whatever value the constructor gives
        /// them. ChannelGroup.CompareTo depends on the priority state staying stable.
        /// </summary>
        private readonly bool isVirtual;

        private readonly bool isPriority;

        /// <summary>
        /// Shows the DisplayName property wherever the entry is turned into a string, such as in
        /// bound lists or debug output.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }
    }

    /// <summary>
    /// Groups a counter, a received flag, a status, a message header, a code byte and a length.
    /// None are initialised, so they start at zero, false and null.
    /// </summary>
    public class ResultState
    {
        private int count;

        private bool received;

        private ChannelStatus status;

        private MessageHeader header;

        private byte code;

        private int length;
    }

    /// <summary>
    /// A ProfileRecord subclass that adds an active flag, a code byte and an integer value.
    /// </summary>
    public class ChannelStatus : ProfileRecord
    {
        private bool active;

        private byte code;

        private int value;
    }

    public partial class ChannelGroup : IComparable<ChannelGroup>
    {
        private readonly SessionHandlerBase handler;

        private readonly EntryInfo entry;

        private int priority;

        private readonly string name;

        private readonly List<ChannelEntry> channels;

        private readonly SessionContext context;

        private Session session;

        internal ChannelGroup(EntryInfo entry, List<ChannelEntry> channels, SessionContext context, SessionHandlerBase handler, string name)
        {
            this.entry = entry;
            // Sorts the incoming channels by SortKey into a new list. Later changes to the
            // caller's list do not affect the group, and because OrderBy is stable, channels with
            // equal keys keep their input order.
            this.channels = (from channel in channels
                             orderby channel.SortKey
                             select channel).ToList();
            this.context = context;
            this.handler = handler;
            this.name = name;
        }

        /// <summary>
        /// Any group holding a priority channel sorts ahead of a group that holds none. If both
        /// groups hold one, they compare equal. Groups with no priority channel compare
        /// equal.
        /// </summary>
        public int CompareTo(ChannelGroup other)
        {
            // Each branch rescans both channel lists with Any, so one comparison can walk a list
            // up to four times. With only two tiers, a List.Sort, which is unstable, may reorder
            // groups within the same tier.
            if (ChannelEntries.Any(IsPriority) && !other.ChannelEntries.Any(IsPriority))
            {
                return -1;
            }
            if (other.ChannelEntries.Any(IsPriority) && !ChannelEntries.Any(IsPriority))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Returns the group name, so the group shows by name when converted to a string.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        private partial class ChannelFrameEncoder : IFrameEncoder
        {
            /// <summary>
            /// Keeps the handler, channel and address target it was built with. All three are
            /// readonly and fixed for the encoder's lifetime.
            /// </summary>
            private readonly SessionHandlerBase handler;

            private readonly ChannelEntry channel;

            private readonly IHasAddress target;

            internal ChannelFrameEncoder(SessionHandlerBase handler, ChannelEntry channel, IHasAddress target)
            {
                this.handler = handler;
                this.channel = channel;
                this.target = target;
            }
        }
    }

    public class GroupCollection
    {
        /// <summary>
        /// Stores the array reference it was given, so later changes to that array's elements show
        /// through the collection.
        /// </summary>
        private readonly ChannelGroup[] groups;

        internal GroupCollection(ChannelGroup[] groups)
        {
            this.groups = groups;
        }
    }

    public partial class GroupSet
    {
        private List<ChannelGroup> groups;

        /// <summary>
        /// Holds the group list and a separate sorted array. Nothing here keeps the two in step, so
        /// both start null.
        /// </summary>
        private ChannelGroup[] sortedGroups;

        /// <summary>
        /// Only the listener set is created here, and the group fields stay null until assigned.
        /// </summary>
        public GroupSet()
        {
            listeners = new ConcurrentWeakHashSet<NameListSet>();
        }
    }

    /// <summary>
    /// An element bound to a ChannelEntry, with a 16-bit code and a short name. Subclasses must
    /// report how many bytes they occupy through ByteCount.
    /// </summary>
    public abstract class ChannelMember : ModelElement
    {
        private readonly ushort code;

        private readonly ChannelEntry entry;

        private readonly string shortName;

        private string displayText;

        internal abstract byte ByteCount { get; }

        /// <summary>
        /// The two constructors differ only in taking a single MeasurementUnit or a UnitCatalog,
        /// which goes to the matching ModelElement overload. Both write the description into the
        /// inherited acib field.
        /// </summary>
        internal ChannelMember(string name, string description, string shortName, int id, bool enabled, RecordSizeBase size, FuelQuality quality, MeasurementUnit unit, Scale scale, UniqueId uniqueId, ushort code, ChannelEntry entry)
            : base(name, id, enabled, size, quality, unit, scale, uniqueId)
        {
            this.shortName = shortName;
            acib = description;
            this.code = code;
            this.entry = entry;
        }

        internal ChannelMember(string name, string description, string shortName, int id, bool enabled, RecordSizeBase size, FuelQuality quality, UnitCatalog units, Scale scale, UniqueId uniqueId, ushort code, ChannelEntry entry)
            : base(name, id, enabled, size, quality, units, scale, uniqueId)
        {
            this.shortName = shortName;
            acib = description;
            this.code = code;
            this.entry = entry;
        }
    }

    internal class ReadOptions
    {
        /// <summary>
        /// forceRead starts false, while the three read flags start true, so a default ReadOptions
        /// enables stored, pending and permanent reads without forcing.
        /// </summary>
        private bool forceRead;

        private bool readStored = true;

        private bool readPending = true;

        private bool readPermanent = true;
    }

    public class ChannelReply
    {
        private bool handled;

        private string text;

        private readonly ChannelInfoBase info;

        private IIdentified source;

        private IIdentified target;

        /// <summary>
        /// Only the ChannelInfoBase is fixed at construction. The handled flag, text, source and
        /// target start at false and null.
        /// </summary>
        internal ChannelReply(ChannelInfoBase info)
        {
            this.info = info;
        }
    }
}
namespace Reports
{
    internal abstract partial class ResponseBase
    {
        protected readonly int count;

        protected readonly byte[] data;

        private readonly int address;

        private readonly ushort code;

        internal abstract bool IsSet(int index);

        internal ResponseBase(int address, ushort code, int count, byte[] data)
        {
            this.address = address;
            this.code = code;
            this.count = count;
            this.data = data;
        }
    }

    internal partial class BitmaskReport : ResponseBase
    {
        internal BitmaskReport(int address, ushort code, int count, byte[] data)
            : base(address, code, count, data)
        {
        }

        /// <summary>
        /// The header is the formatted Address and ResponseCode, followed by one formatted entry
        /// per index. Each set index also lists its set bit numbers 0 to 7 in ascending order
        /// between an opening and a closing string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(string.Format((string)StringDecoder.akhk(), Address));
            stringBuilder.Append(string.Format((string)StringDecoder.akhl(), ResponseCode));
            for (int i = 0; i < count; i++)
            {
                bool flag = IsSet(i);
                stringBuilder.Append(string.Format((string)StringDecoder.akhm(), i, flag));
                if (flag)
                {
                    // flag2 marks the first bit written, so the bit separator goes only between
                    // numbers. Bits 1 and 3 set give "1", separator, "3", with no leading
                    // separator.
                    bool flag2 = true;
                    stringBuilder.Append((string)StringDecoder.agty());
                    for (int j = 0; j < 8; j++)
                    {
                        if (IsBitSet(i, j))
                        {
                            if (!flag2)
                            {
                                stringBuilder.Append((string)StringDecoder.aiwv());
                            }
                            stringBuilder.Append(j.ToString());
                            flag2 = false;
                        }
                    }
                    stringBuilder.Append((string)StringDecoder.agtz());
                }
                // The entry separator is added after every index except the last. A count of 0
                // writes only the header, and a count of 1 writes one entry with no separator.
                if (i != count - 1)
                {
                    stringBuilder.Append((string)StringDecoder.agvb());
                }
            }
            return stringBuilder.ToString();
        }
    }

    internal partial class ListReport : ResponseBase
    {
        internal ListReport(int address, ushort code, int count, byte[] data)
            : base(address, code, count, data)
        {
        }

        /// <summary>
        /// Formats like BitmaskReport, with the same header, per-index entries and separators, but
        /// without listing the individual bits of set indices.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(string.Format((string)StringDecoder.akhk(), Address));
            stringBuilder.Append(string.Format((string)StringDecoder.akhl(), ResponseCode));
            for (int i = 0; i < count; i++)
            {
                stringBuilder.Append(string.Format((string)StringDecoder.akhm(), i, IsSet(i)));
                if (i != count - 1)
                {
                    stringBuilder.Append((string)StringDecoder.agvb());
                }
            }
            return stringBuilder.ToString();
        }
    }
}

/*
 * Builds a hierarchy of record types keyed by a declared byte length. RecordSizeBase stores that
 * length and a minimum length, and every concrete type must implement CreateRecord, which turns a
 * span of bytes plus a timestamp, unit options and a ConfigurationHolder into a ReportGroup.
 * Intermediate abstract bases add required ModelElement source properties (one, two or nine) or
 * choose the minimum: the one-argument RecordSizeBase constructor makes the minimum equal the
 * length, while SizedBase and a few variants set it to 1. Each Variant constructor only forwards
 * its length up this chain.
 */
using System;
using App.Caching;
using Records;
using Units;

namespace Commands
{
    internal partial class SizedRecord : SizedRecordBase
    {
        /// <summary>
        /// Goes through SizedRecordBase to RecordSizeBase(int), so minimumLength ends up equal to
        /// length.
        /// </summary>
        public SizedRecord(int length)
            : base(length)
        {
        }
    }

    /// <summary>
    /// Adds a string-input CreateRecord beside the inherited span-input one; a concrete subclass
    /// must implement both, and its length rule is the fixed one of RecordSizeBase(int).
    /// </summary>
    internal abstract class SizedRecordBase : RecordSizeBase
    {
        /// <summary>
        /// Takes the record as text instead of bytes and has no ConfigurationHolder parameter,
        /// unlike the base overload.
        /// </summary>
        protected abstract ReportGroup CreateRecord(string data, DateTime timestamp, UnitOptions unitOptions);

        protected SizedRecordBase(int length)
            : base(length)
        {
        }
    }

    /// <summary>
    /// Holds an enabled flag and a ScaleSettings instance, both private; the static Default
    /// supplies one instance built with the parameterless constructor.
    /// </summary>
    public class ConfigurationHolder
    {
        /// <summary>
        /// Starts false, the bool default.
        /// </summary>
        private bool enabled;
        /// <summary>
        /// Created together with the holder, so it is never null; readonly fixes the reference but
        /// not the values inside it.
        /// </summary>
        private readonly ScaleSettings scales = new ScaleSettings();

        /// <summary>
        /// A single static instance created once when the type is initialised; every reader of
        /// Default gets the same object.
        /// </summary>
        internal static readonly ConfigurationHolder Default = new ConfigurationHolder();

        /// <summary>
        /// Nested type with five double scale factors, all starting at 1 and none of them readonly.
        /// </summary>
        internal class ScaleSettings
        {
            private double scale1 = 1d;
            private double scale2 = 1d;
            private double scale3 = 1d;
            private double scale4 = 1d;
            private double scale5 = 1d;
        }
    }

    /// <summary>
    /// Base whose one-argument constructor sets the minimum length to 1 instead of the full length.
    /// </summary>
    internal abstract class SizedBase : RecordSizeBase
    {
        /// <summary>
        /// Example: length 8 gives length 8 and minimumLength 1.
        /// </summary>
        protected SizedBase(int length)
            : base(length, 1)
        {
        }

        /// <summary>
        /// Passes both values on to RecordSizeBase as given.
        /// </summary>
        protected SizedBase(int length, int minimumLength)
            : base(length, minimumLength)
        {
        }
    }

    /// <summary>
    /// Adds one required PrimarySource element to the fixed-length base; each concrete subclass
    /// must return it.
    /// </summary>
    internal abstract class SourcedBase : RecordSizeBase
    {
        /// <summary>
        /// Abstract, so every non-abstract subclass such as VariantWz must provide this element.
        /// </summary>
        protected abstract ModelElement PrimarySource { get; }

        protected SourcedBase(int length)
            : base(length)
        {
        }
    }

    /// <summary>
    /// Both fields are readonly and set only through its two constructors, so a record type's size
    /// rules are fixed when the instance is created.
    /// </summary>
    internal abstract class RecordSizeBase
    {
        private readonly int length;
        private readonly int minimumLength;

        /// <summary>
        /// Every concrete subclass must implement this conversion from raw bytes to a ReportGroup;
        /// the span lets a caller pass a slice of a larger buffer without copying it.
        /// </summary>
        protected abstract ReportGroup CreateRecord(ReadOnlySpan<byte> data, DateTime timestamp, UnitOptions unitOptions, ConfigurationHolder configuration);

        /// <summary>
        /// Chains to the two-argument constructor with the same value twice, e.g. length 4 gives
        /// length 4 and minimumLength 4.
        /// </summary>
        internal RecordSizeBase(int length)
            : this(length, length)
        {
        }

        /// <summary>
        /// Stores both values exactly as given; with (5, 1) a type records length 5 and minimum 1.
        /// </summary>
        internal RecordSizeBase(int length, int minimumLength)
        {
            this.length = length;
            this.minimumLength = minimumLength;
        }
    }

    internal partial class VariantWx : RecordSizeBase
    {
        /// <summary>
        /// Calls the two-argument base directly with minimum 1, the same rule SizedBase applies.
        /// </summary>
        public VariantWx(int length)
            : base(length, 1)
        {
        }
    }

    internal partial class VariantWy : RecordSizeBase
    {
        /// <summary>
        /// Fixed-length rule: minimumLength equals length.
        /// </summary>
        public VariantWy(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantWz : SourcedBase
    {
        /// <summary>
        /// Built on SourcedBase, so it must provide PrimarySource, and its length is also its
        /// minimum.
        /// </summary>
        public VariantWz(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXa : aga
    {
        /// <summary>
        /// The length goes straight to aga's constructor.
        /// </summary>
        public VariantXa(int length)
            : base(length)
        {
        }
    }

    /// <summary>
    /// Fixed-length base that requires two ModelElement sources; DualSourceSlot, DualSourceGroup,
    /// DualSourceSet and DualSourceItem have the same shape but are distinct types, so each
    /// two-source variant sits under exactly one of them.
    /// </summary>
    internal abstract class DualSourceStage : RecordSizeBase
    {
        protected abstract ModelElement LeadingSource { get; }

        /// <summary>
        /// Read-only abstract property; each subclass decides what it returns.
        /// </summary>
        protected abstract ModelElement TrailingSource { get; }

        protected DualSourceStage(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXc : DualSourceStage
    {
        /// <summary>
        /// Length flows through DualSourceStage unchanged, giving minimumLength equal to length.
        /// </summary>
        public VariantXc(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXd : DualSourceStage
    {
        /// <summary>
        /// Same construction path as VariantXc.
        /// </summary>
        public VariantXd(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXe : DualSourceStage
    {
        /// <summary>
        /// Also under DualSourceStage; it must implement both sources and CreateRecord.
        /// </summary>
        public VariantXe(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXf : DualSourceStage
    {
        public VariantXf(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXg : RecordSizeBase
    {
        /// <summary>
        /// Direct RecordSizeBase child; with length 2 both length and minimumLength are 2.
        /// </summary>
        public VariantXg(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXh : RecordSizeBase
    {
        public VariantXh(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXi : RecordSizeBase
    {
        public VariantXi(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXj : RecordSizeBase
    {
        /// <summary>
        /// Another direct child with the fixed-length rule.
        /// </summary>
        public VariantXj(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXk : RecordSizeBase
    {
        public VariantXk(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXl : aga
    {
        /// <summary>
        /// Second variant built on aga; the length is forwarded unchanged.
        /// </summary>
        public VariantXl(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXm : RecordSizeBase
    {
        public VariantXm(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXn : SourcedBase
    {
        /// <summary>
        /// Built on SourcedBase, so one PrimarySource is required.
        /// </summary>
        public VariantXn(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXo : RecordSizeBase
    {
        public VariantXo(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXp : RecordSizeBase
    {
        /// <summary>
        /// Direct child; a different length changes both stored values together.
        /// </summary>
        public VariantXp(int length)
            : base(length)
        {
        }
    }

    /// <summary>
    /// Same two-source contract as DualSourceStage under a separate abstract type; its eight
    /// subclasses below all use the fixed-length rule.
    /// </summary>
    internal abstract class DualSourceSlot : RecordSizeBase
    {
        protected abstract ModelElement LeadingSource { get; }

        protected abstract ModelElement TrailingSource { get; }

        protected DualSourceSlot(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXr : DualSourceSlot
    {
        /// <summary>
        /// Fixed length through DualSourceSlot; it must supply LeadingSource and TrailingSource.
        /// </summary>
        public VariantXr(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXs : DualSourceSlot
    {
        public VariantXs(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXt : DualSourceSlot
    {
        public VariantXt(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXu : DualSourceSlot
    {
        /// <summary>
        /// Same constructor path as VariantXr.
        /// </summary>
        public VariantXu(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXv : DualSourceSlot
    {
        public VariantXv(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXw : DualSourceSlot
    {
        public VariantXw(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXx : DualSourceSlot
    {
        public VariantXx(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXy : DualSourceSlot
    {
        public VariantXy(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantXz : RecordSizeBase
    {
        /// <summary>
        /// Direct RecordSizeBase child whose minimumLength equals its length.
        /// </summary>
        public VariantXz(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYa : RecordSizeBase
    {
        public VariantYa(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYb : RecordSizeBase
    {
        public VariantYb(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYc : RecordSizeBase
    {
        public VariantYc(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYd : RecordSizeBase
    {
        public VariantYd(int length)
            : base(length)
        {
        }
    }

    /// <summary>
    /// Requires nine ModelElement sources and, through SizedBase's one-argument constructor, keeps
    /// a minimum length of 1 whatever the declared length.
    /// </summary>
    internal abstract class NineSourceStage : SizedBase
    {
        /// <summary>
        /// First of nine abstract getters; each concrete subclass must return all nine.
        /// </summary>
        protected abstract ModelElement FirstSource { get; }

        protected abstract ModelElement SecondSource { get; }

        protected abstract ModelElement ThirdSource { get; }

        protected abstract ModelElement FourthSource { get; }

        protected abstract ModelElement FifthSource { get; }

        protected abstract ModelElement SixthSource { get; }

        protected abstract ModelElement SeventhSource { get; }

        protected abstract ModelElement EighthSource { get; }

        protected abstract ModelElement NinthSource { get; }

        /// <summary>
        /// Example: length 9 gives length 9 and minimumLength 1.
        /// </summary>
        protected NineSourceStage(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYf : NineSourceStage
    {
        /// <summary>
        /// Length passes through NineSourceStage and SizedBase, so the minimum is 1.
        /// </summary>
        public VariantYf(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYg : NineSourceStage
    {
        public VariantYg(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYh : NineSourceStage
    {
        public VariantYh(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYi : NineSourceStage
    {
        /// <summary>
        /// Last of the four NineSourceStage variants; same length rule as VariantYf.
        /// </summary>
        public VariantYi(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYj : RecordSizeBase
    {
        /// <summary>
        /// Back to the fixed-length rule of RecordSizeBase(int).
        /// </summary>
        public VariantYj(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYk : RecordSizeBase
    {
        public VariantYk(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYl : RecordSizeBase
    {
        public VariantYl(int length)
            : base(length)
        {
        }
    }

    /// <summary>
    /// A further two-source base with the same members and length rule as DualSourceStage; eight
    /// variants derive from it.
    /// </summary>
    internal abstract class DualSourceGroup : RecordSizeBase
    {
        protected abstract ModelElement LeadingSource { get; }

        protected abstract ModelElement TrailingSource { get; }

        protected DualSourceGroup(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYn : DualSourceGroup
    {
        /// <summary>
        /// Fixed length through DualSourceGroup; both sources must be implemented.
        /// </summary>
        public VariantYn(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYo : DualSourceGroup
    {
        public VariantYo(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYp : DualSourceGroup
    {
        public VariantYp(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYq : DualSourceGroup
    {
        public VariantYq(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYr : DualSourceGroup
    {
        public VariantYr(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYs : DualSourceGroup
    {
        public VariantYs(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYt : DualSourceGroup
    {
        public VariantYt(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYu : DualSourceGroup
    {
        /// <summary>
        /// Last DualSourceGroup variant here; same constructor path as VariantYn.
        /// </summary>
        public VariantYu(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYv : SourcedBase
    {
        /// <summary>
        /// Switches to SourcedBase: one source and a fixed length.
        /// </summary>
        public VariantYv(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYw : RecordSizeBase
    {
        public VariantYw(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYx : SourcedBase
    {
        public VariantYx(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYy : SourcedBase
    {
        /// <summary>
        /// Like VariantYx, a single-source fixed-length type.
        /// </summary>
        public VariantYy(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantYz : RecordSizeBase
    {
        /// <summary>
        /// Direct child; minimumLength equals length.
        /// </summary>
        public VariantYz(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZa : RecordSizeBase
    {
        public VariantZa(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZb : RecordSizeBase
    {
        public VariantZb(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZc : RecordSizeBase
    {
        public VariantZc(int length)
            : base(length)
        {
        }
    }

    /// <summary>
    /// Fourth two-source base, identical in shape to DualSourceStage; VariantZe to VariantZl derive
    /// from it.
    /// </summary>
    internal abstract class DualSourceSet : RecordSizeBase
    {
        protected abstract ModelElement LeadingSource { get; }

        protected abstract ModelElement TrailingSource { get; }

        protected DualSourceSet(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZe : DualSourceSet
    {
        /// <summary>
        /// Length passes unchanged through DualSourceSet to RecordSizeBase(int).
        /// </summary>
        public VariantZe(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZf : DualSourceSet
    {
        public VariantZf(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZg : DualSourceSet
    {
        public VariantZg(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZh : DualSourceSet
    {
        public VariantZh(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZi : DualSourceSet
    {
        public VariantZi(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZj : DualSourceSet
    {
        public VariantZj(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZk : DualSourceSet
    {
        public VariantZk(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZl : DualSourceSet
    {
        /// <summary>
        /// Last DualSourceSet variant; same rules as VariantZe.
        /// </summary>
        public VariantZl(int length)
            : base(length)
        {
        }
    }

    /// <summary>
    /// Same contract as SourcedBase, one abstract PrimarySource and a fixed length, but a separate
    /// type, so its four subclasses are not SourcedBase instances.
    /// </summary>
    internal abstract class SingleSourceStage : RecordSizeBase
    {
        protected abstract ModelElement PrimarySource { get; }

        protected SingleSourceStage(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZn : SingleSourceStage
    {
        /// <summary>
        /// Fixed length through SingleSourceStage; it must return PrimarySource.
        /// </summary>
        public VariantZn(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZo : SingleSourceStage
    {
        public VariantZo(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZp : SingleSourceStage
    {
        public VariantZp(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZq : SingleSourceStage
    {
        public VariantZq(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZr : RecordSizeBase
    {
        /// <summary>
        /// Like VariantWx, it passes minimum 1 directly instead of going through SizedBase.
        /// </summary>
        public VariantZr(int length)
            : base(length, 1)
        {
        }
    }

    internal partial class VariantZs : RecordSizeBase
    {
        /// <summary>
        /// Fixed-length rule again.
        /// </summary>
        public VariantZs(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZt : RecordSizeBase
    {
        public VariantZt(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZu : RecordSizeBase
    {
        public VariantZu(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZv : SourcedBase
    {
        /// <summary>
        /// SourcedBase subclass with a fixed length and one required source.
        /// </summary>
        public VariantZv(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZw : aga
    {
        /// <summary>
        /// Third variant built on aga.
        /// </summary>
        public VariantZw(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZx : SourcedBase
    {
        public VariantZx(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZy : SourcedBase
    {
        public VariantZy(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantZz : SourcedBase
    {
        public VariantZz(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAaa : SourcedBase
    {
        public VariantAaa(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAab : SourcedBase
    {
        public VariantAab(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAac : SourcedBase
    {
        /// <summary>
        /// Last of this run of SourcedBase variants; same length rule as VariantZx.
        /// </summary>
        public VariantAac(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAad : RecordSizeBase
    {
        /// <summary>
        /// Direct RecordSizeBase child; e.g. length 3 stores 3 as both length and minimum.
        /// </summary>
        public VariantAad(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAae : RecordSizeBase
    {
        public VariantAae(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAaf : RecordSizeBase
    {
        public VariantAaf(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAag : RecordSizeBase
    {
        public VariantAag(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAah : RecordSizeBase
    {
        public VariantAah(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAai : SourcedBase
    {
        /// <summary>
        /// Single-source fixed-length type through SourcedBase.
        /// </summary>
        public VariantAai(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAaj : RecordSizeBase
    {
        public VariantAaj(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAak : RecordSizeBase
    {
        public VariantAak(int length)
            : base(length)
        {
        }
    }

    /// <summary>
    /// Fifth two-source base with the same shape as DualSourceStage; VariantAam to VariantAap
    /// derive from it.
    /// </summary>
    internal abstract class DualSourceItem : RecordSizeBase
    {
        protected abstract ModelElement LeadingSource { get; }

        protected abstract ModelElement TrailingSource { get; }

        protected DualSourceItem(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAam : DualSourceItem
    {
        /// <summary>
        /// Fixed length through DualSourceItem; both sources are required.
        /// </summary>
        public VariantAam(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAan : DualSourceItem
    {
        public VariantAan(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAao : DualSourceItem
    {
        public VariantAao(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAap : DualSourceItem
    {
        public VariantAap(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAaq : RecordSizeBase
    {
        public VariantAaq(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAar : SourcedBase
    {
        /// <summary>
        /// SourcedBase subclass with the fixed-length rule.
        /// </summary>
        public VariantAar(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAas : SourcedBase
    {
        public VariantAas(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAat : aga
    {
        /// <summary>
        /// Fourth variant built on aga; the length is forwarded unchanged.
        /// </summary>
        public VariantAat(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAau : RecordSizeBase
    {
        public VariantAau(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAav : RecordSizeBase
    {
        public VariantAav(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAaw : RecordSizeBase
    {
        /// <summary>
        /// Direct child whose minimumLength equals its length.
        /// </summary>
        public VariantAaw(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAax : RecordSizeBase
    {
        public VariantAax(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAay : RecordSizeBase
    {
        public VariantAay(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAaz : RecordSizeBase
    {
        public VariantAaz(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAba : RecordSizeBase
    {
        public VariantAba(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAbb : SizedBase
    {
        /// <summary>
        /// SizedBase subclass, so minimumLength is 1 whatever length is given; no source properties
        /// are required.
        /// </summary>
        public VariantAbb(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAbc : SizedBase
    {
        /// <summary>
        /// Same as VariantAbb: length 12 would give minimum 1.
        /// </summary>
        public VariantAbc(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAbd : SizedBase
    {
        public VariantAbd(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAbe : SizedBase
    {
        public VariantAbe(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAbf : SizedBase
    {
        public VariantAbf(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAbg : SizedBase
    {
        public VariantAbg(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAbh : RecordSizeBase
    {
        /// <summary>
        /// Unlike its SizedBase neighbours, a direct child whose minimum equals its length.
        /// </summary>
        public VariantAbh(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAbi : SizedBase
    {
        /// <summary>
        /// SizedBase again, with minimum 1.
        /// </summary>
        public VariantAbi(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAbj : SizedBase
    {
        public VariantAbj(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAbk : SizedBase
    {
        public VariantAbk(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAbl : RecordSizeBase
    {
        /// <summary>
        /// Direct RecordSizeBase child, so minimumLength equals length, unlike VariantAbk and
        /// VariantAbm around it.
        /// </summary>
        public VariantAbl(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAbm : SizedBase
    {
        public VariantAbm(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAbn : SizedBase
    {
        public VariantAbn(int length)
            : base(length)
        {
        }
    }

    internal partial class VariantAbo : SizedBase
    {
        /// <summary>
        /// Last SizedBase variant; minimum length 1.
        /// </summary>
        public VariantAbo(int length)
            : base(length)
        {
        }
    }
}

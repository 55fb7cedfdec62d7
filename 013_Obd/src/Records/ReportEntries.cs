/*
 * Defines report entries that pair a ModelElement with a timestamp, a numeric value and unit
 * options, and ReportGroup, which bundles entries. Building a group links each entry back to it,
 * and for several entries also calls maw on each later entry with the first one. Subclasses store
 * extra detail such as statuses, sensor or bank flags, readings or element lists, and most
 * override ToString to render that detail or aclh. Records built from status or type values cast
 * them to int for the numeric value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using App.Caching;
using App.StringDecoding;
using Obd;
using WelmeBex.Resources.General;
using Units;

namespace Records
{
    public class TimedRecord : ReportEntry
    {
        /// <summary>
        /// Keeps the original byte; the base receives the same value widened to double.
        /// </summary>
        private readonly byte rawValue;

        public TimedRecord(ModelElement element, DateTime timestamp, byte value, UnitOptions unitOptions)
            : base(element, timestamp, value, unitOptions)
        {
            rawValue = value;
        }
    }

    public class DefaultDatedRecord : ReportEntry
    {
        /// <summary>
        /// Uses Clock.abxp as the timestamp, then defers to the full constructor.
        /// </summary>
        public DefaultDatedRecord(ModelElement element, double value, UnitOptions unitOptions)
            : this(element, Clock.abxp, value, unitOptions)
        {
        }

        public DefaultDatedRecord(ModelElement element, DateTime timestamp, double value, UnitOptions unitOptions)
            : base(element, timestamp, value, unitOptions)
        {
        }
    }

    public partial class ReportEntry
    {
        private readonly ModelElement element;
        private DateTime timestamp;
        private ReportGroup group;
        private string text;
        private double value;
        private readonly UnitOptions unitOptions;

        public ReportEntry(ModelElement element, DateTime timestamp, double value, UnitOptions unitOptions)
        {
            this.element = element;
            // The timestamp and value go to aclf and aclm rather than straight to the fields
            // above.
            aclf = timestamp;
            aclm = value;
            this.unitOptions = unitOptions;
        }

        /// <summary>
        /// Picks one of three forms: when acli is true, aclk and aclh through the akql pattern;
        /// otherwise aclk alone if acll is null, empty or whitespace; otherwise aclk with acll
        /// through the ajxe pattern.
        /// </summary>
        public override string ToString()
        {
            if (acli)
                return string.Format((string)StringDecoder.akql(), aclk, aclh);
            if (string.IsNullOrWhiteSpace(acll))
                return aclk.ToString();
            return string.Format((string)StringDecoder.ajxe(), aclk, acll);
        }
    }

    public partial class ReportGroup
    {
        private readonly ReportEntry[] entries;

        /// <summary>
        /// Fast path for one entry: wraps it in a one-element array and links it to this group; a
        /// null entry throws NullReferenceException here.
        /// </summary>
        internal ReportGroup(ReportEntry entry)
        {
            entries = new ReportEntry[] { entry };
            entry.aclg = this;
        }

        internal ReportGroup(params ReportEntry[] items)
        {
            // Nulls are removed only when mbe(items) is true, producing a new array; otherwise the
            // caller's array is stored as is.
            if (mbe(items))
                entries = items.Where(item => item != null).ToArray();
            else
                entries = items;

            // With an empty array neither branch runs, so the group simply holds no entries.
            if (entries.Length == 1)
            {
                entries[0].aclg = this;
                return;
            }
            // Every entry gets this group, and each entry after the first is passed the first
            // through maw; e.g. entries A, B, C give B.maw(A) and C.maw(A).
            if (entries.Length > 1)
            {
                ReportEntry first = entries[0];
                first.aclg = this;
                for (int i = 1; i < entries.Length; i++)
                {
                    entries[i].aclg = this;
                    entries[i].maw(first);
                }
            }
        }

        /// <summary>
        /// When acls is 1 the first entry's own text is returned; otherwise entries are joined with
        /// a line break before each one after the first, so A, B, C give A, newline, B, newline, C
        /// with no trailing break.
        /// </summary>
        public override string ToString()
        {
            if (acls == 1)
                return entries[0].ToString();
            var builder = new StringBuilder();
            for (int i = 0; i < entries.Length; i++)
            {
                if (builder.Length > 0)
                    builder.AppendLine();
                builder.Append(entries[i]);
            }
            return builder.ToString();
        }
    }

    /// <summary>
    /// A plain List of ReportGroup with the three usual List constructors passed through.
    /// </summary>
    public class ReportGroupList : List<ReportGroup>
    {
        public ReportGroupList()
        {
        }

        public ReportGroupList(int capacity)
            : base(capacity)
        {
        }

        public ReportGroupList(IEnumerable<ReportGroup> groups)
            : base(groups)
        {
        }
    }

    public class ChannelRecord : ReportEntry
    {
        private readonly AuxiliaryInputStatus status;

        /// <summary>
        /// The status's integer value becomes the numeric value, and the element is always
        /// ModelElement.acik.kla.
        /// </summary>
        internal ChannelRecord(AuxiliaryInputStatus status, DateTime timestamp, UnitOptions unitOptions)
            : base(ModelElement.acik.kla, timestamp, (int)status, unitOptions)
        {
            this.status = status;
        }

        /// <summary>
        /// Shows aclh rather than the number.
        /// </summary>
        public override string ToString()
        {
            return aclh;
        }
    }

    public class ModeRecord : ReportEntry
    {
        private readonly EuroStandard standard;

        /// <summary>
        /// Same pattern as ChannelRecord, with a EuroStandard and the element
        /// ModelElement.acik.koh.
        /// </summary>
        internal ModeRecord(EuroStandard standard, DateTime timestamp, UnitOptions unitOptions)
            : base(ModelElement.acik.koh, timestamp, (int)standard, unitOptions)
        {
            this.standard = standard;
        }

        public override string ToString()
        {
            return aclh;
        }
    }

    public class SeverityRecord : ReportEntry
    {
        private readonly FuelSystemStatus status;

        /// <summary>
        /// Unlike ChannelRecord, the caller supplies the element, an ArrayElement, while the fuel
        /// system status is stored as its integer value.
        /// </summary>
        internal SeverityRecord(ArrayElement element, FuelSystemStatus status, DateTime timestamp, UnitOptions unitOptions)
            : base(element, timestamp, (int)status, unitOptions)
        {
            this.status = status;
        }

        public override string ToString()
        {
            return aclh;
        }
    }

    public class LevelRecord : ReportEntry
    {
        private readonly FuelType fuelType;

        /// <summary>
        /// The caller chooses the element; the fuel type's integer value becomes the entry value.
        /// </summary>
        internal LevelRecord(ModelElement element, FuelType fuelType, DateTime timestamp, UnitOptions unitOptions)
            : base(element, timestamp, (int)fuelType, unitOptions)
        {
            this.fuelType = fuelType;
        }

        public override string ToString()
        {
            return aclh;
        }
    }

    public partial class MeasureRecord : ReportEntry
    {
        private readonly DtcStatusEntry status;

        /// <summary>
        /// Keeps the DTC status entry alongside a separate numeric value.
        /// </summary>
        internal MeasureRecord(ModelElement element, DateTime timestamp, DtcStatusEntry status, double value, UnitOptions unitOptions)
            : base(element, timestamp, value, unitOptions)
        {
            this.status = status;
        }

        /// <summary>
        /// Text comes from acmg, not from the value.
        /// </summary>
        public override string ToString()
        {
            return acmg.ToString();
        }
    }

    public partial class MeasurementRecord : ReportEntry
    {
        private readonly ReadinessData readiness;

        /// <summary>
        /// The element is fixed to ModelElement.acik.kmz; the readiness data is kept beside the
        /// value.
        /// </summary>
        internal MeasurementRecord(ReadinessData readiness, DateTime timestamp, double value, UnitOptions unitOptions)
            : base(ModelElement.acik.kmz, timestamp, value, unitOptions)
        {
            this.readiness = readiness;
        }

        public override string ToString()
        {
            return acmi.ToString();
        }
    }

    public partial class SensorFlags
    {
        private readonly bool sensor1;
        private readonly bool sensor2;
        private readonly bool sensor3;
        private readonly bool sensor4;

        /// <summary>
        /// Four independent flags; any combination, including none, is allowed.
        /// </summary>
        internal SensorFlags(bool sensor1, bool sensor2, bool sensor3, bool sensor4)
        {
            this.sensor1 = sensor1;
            this.sensor2 = sensor2;
            this.sensor3 = sensor3;
            this.sensor4 = sensor4;
        }

        /// <summary>
        /// Appends Strings.SensorText plus a per-flag suffix for each set flag in order acmm to
        /// acmp, then trims trailing whitespace and then trailing commas; with no flag set the
        /// result is empty.
        /// </summary>
        public override string ToString()
        {
            string result = string.Empty;
            if (acmm)
                result = string.Concat(result, Strings.SensorText, StringDecoder.akpz());
            if (acmn)
                result = string.Concat(result, Strings.SensorText, StringDecoder.akqb());
            if (acmo)
                result = string.Concat(result, Strings.SensorText, StringDecoder.akqc());
            if (acmp)
                result = string.Concat(result, Strings.SensorText, StringDecoder.akqd());
            return result.TrimEnd().TrimEnd(',');
        }
    }

    public partial class ChargeFlags
    {
        private readonly bool sensor1;
        private readonly bool sensor2;

        internal ChargeFlags(bool sensor1, bool sensor2)
        {
            this.sensor1 = sensor1;
            this.sensor2 = sensor2;
        }

        /// <summary>
        /// Same scheme as SensorFlags for two flags, using the akpz and akqa suffixes.
        /// </summary>
        public override string ToString()
        {
            string result = string.Empty;
            if (acmq)
                result = string.Concat(result, Strings.SensorText, StringDecoder.akpz());
            if (acmr)
                result = string.Concat(result, Strings.SensorText, StringDecoder.akqa());
            return result.TrimEnd().TrimEnd(',');
        }
    }

    /// <summary>
    /// Adds two abstract label-list getters that each subclass must implement; the value passed to
    /// the base is a byte.
    /// </summary>
    public abstract class TimedListRecord : ReportEntry
    {
        public abstract List<ParameterLabel> GetPrimaryItems();

        public abstract List<ParameterLabel> GetSecondaryItems();

        protected TimedListRecord(ModelElement element, DateTime timestamp, byte value, UnitOptions unitOptions)
            : base(element, timestamp, value, unitOptions)
        {
        }
    }

    public partial class BankPairRecord : TimedListRecord
    {
        private readonly SensorFlags bank1;
        private readonly SensorFlags bank2;

        internal BankPairRecord(ModelElement element, DateTime timestamp, SensorFlags bank1, SensorFlags bank2, byte value, UnitOptions unitOptions)
            : base(element, timestamp, value, unitOptions)
        {
            this.bank1 = bank1;
            this.bank2 = bank2;
        }

        /// <summary>
        /// Renders both banks as BankText plus a bank suffix and either the flags' text or NoneText
        /// when that text is empty, then joins them with agvb.
        /// </summary>
        public override string ToString()
        {
            string bank1Text = acmu.ToString();
            string bank2Text = acmv.ToString();
            if (string.IsNullOrEmpty(bank1Text))
                bank1Text = string.Concat(Strings.BankText, StringDecoder.akpu(), Strings.NoneText);
            else
                bank1Text = string.Concat(Strings.BankText, StringDecoder.akpu(), bank1Text);
            if (string.IsNullOrEmpty(bank2Text))
                bank2Text = string.Concat(Strings.BankText, StringDecoder.akpv(), Strings.NoneText);
            else
                bank2Text = string.Concat(Strings.BankText, StringDecoder.akpv(), bank2Text);
            return string.Concat(bank1Text, StringDecoder.agvb(), bank2Text);
        }
    }

    public partial class FourBankRecord : TimedListRecord
    {
        private readonly ChargeFlags bank1;
        private readonly ChargeFlags bank2;
        private readonly ChargeFlags bank3;
        private readonly ChargeFlags bank4;

        internal FourBankRecord(ModelElement element, DateTime timestamp, ChargeFlags bank1, ChargeFlags bank2, ChargeFlags bank3, ChargeFlags bank4, byte value, UnitOptions unitOptions)
            : base(element, timestamp, value, unitOptions)
        {
            this.bank1 = bank1;
            this.bank2 = bank2;
            this.bank3 = bank3;
            this.bank4 = bank4;
        }

        /// <summary>
        /// Same per-bank rule as BankPairRecord for four banks, but each line is added with
        /// AppendLine, so the result ends with a line break.
        /// </summary>
        public override string ToString()
        {
            string bank1Text = acmw.ToString();
            string bank2Text = acmx.ToString();
            string bank3Text = acmy.ToString();
            string bank4Text = acmz.ToString();
            var builder = new StringBuilder();
            if (string.IsNullOrEmpty(bank1Text))
                builder.AppendLine(string.Concat(Strings.BankText, StringDecoder.akpu(), Strings.NoneText));
            else
                builder.AppendLine(string.Concat(Strings.BankText, StringDecoder.akpu(), bank1Text));
            if (string.IsNullOrEmpty(bank2Text))
                builder.AppendLine(string.Concat(Strings.BankText, StringDecoder.akpv(), Strings.NoneText));
            else
                builder.AppendLine(string.Concat(Strings.BankText, StringDecoder.akpv(), bank2Text));
            if (string.IsNullOrEmpty(bank3Text))
                builder.AppendLine(string.Concat(Strings.BankText, StringDecoder.akpw(), Strings.NoneText));
            else
                builder.AppendLine(string.Concat(Strings.BankText, StringDecoder.akpw(), bank3Text));
            if (string.IsNullOrEmpty(bank4Text))
                builder.AppendLine(string.Concat(Strings.BankText, StringDecoder.akpx(), Strings.NoneText));
            else
                builder.AppendLine(string.Concat(Strings.BankText, StringDecoder.akpx(), bank4Text));
            return builder.ToString();
        }
    }

    public sealed partial class PlainRecord : ReportEntry
    {
        internal PlainRecord(ModelElement element, DateTime timestamp, byte value, UnitOptions unitOptions)
            : base(element, timestamp, value, unitOptions)
        {
            // Runs after the base constructor has stored the value.
            mdb(value);
        }
    }

    public class ModeTypeRecord : ReportEntry
    {
        private readonly SecondaryAirStatus status;

        /// <summary>
        /// The element is fixed to ModelElement.acik.kkg, and the secondary air status is kept as
        /// its integer value.
        /// </summary>
        internal ModeTypeRecord(DateTime timestamp, SecondaryAirStatus status, UnitOptions unitOptions)
            : base(ModelElement.acik.kkg, timestamp, (int)status, unitOptions)
        {
            this.status = status;
        }

        public override string ToString()
        {
            return aclh;
        }
    }

    public partial class ChainedRecord : ReportEntry
    {
        private readonly ModelElement[] elements;

        internal ChainedRecord(ModelElement element, DateTime timestamp, List<ModelElement> elements, double value, UnitOptions unitOptions)
            : base(element, timestamp, value, unitOptions)
        {
            // ToArray copies the list, so later changes to the caller's list do not reach this
            // record.
            this.elements = elements.ToArray();
        }

        /// <summary>
        /// Joins the ToString of each acne element with agvb between neighbours, so one element
        /// gives its own text and none gives an empty string.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            for (int i = 0; i < acne.Length; i++)
            {
                if (i > 0)
                    builder.Append(StringDecoder.agvb());
                builder.Append(acne[i].ToString());
            }
            return builder.ToString();
        }
    }

    public partial class QuadReadingRecord : ReportEntry
    {
        private readonly double reading1;
        private readonly double reading2;
        private readonly double reading3;
        private readonly double reading4;

        internal QuadReadingRecord(DateTime timestamp, double reading1, double reading2, double reading3, double reading4, double value, UnitOptions unitOptions)
            : base(ModelElement.acik.knn, timestamp, value, unitOptions)
        {
            // Each reading is passed through mdo before it is stored; the base still receives
            // value unchanged.
            this.reading1 = mdo(reading1);
            this.reading2 = mdo(reading2);
            this.reading3 = mdo(reading3);
            this.reading4 = mdo(reading4);
        }

        /// <summary>
        /// Fills the akpo pattern with acng to acnj in that order.
        /// </summary>
        public override string ToString()
        {
            return string.Format((string)StringDecoder.akpo(), acng, acnh, acni, acnj);
        }
    }

    public partial class SingleReadingRecord : ReportEntry
    {
        private readonly double reading;

        internal SingleReadingRecord(DateTime timestamp, double value, UnitOptions unitOptions)
            : base(ModelElement.acik.kno, timestamp, value, unitOptions)
        {
            // Stores mdr(value) while the base keeps the raw value.
            reading = mdr(value);
        }

        public override string ToString()
        {
            return string.Format((string)StringDecoder.akpn(), acnl);
        }
    }

    public sealed class ChoiceRecord : ReportEntry
    {
        /// <summary>
        /// true maps to 1 and false to 0, and aclh is set to trueText or falseText to match.
        /// </summary>
        internal ChoiceRecord(ModelElement element, DateTime timestamp, bool state, string trueText, string falseText, UnitOptions unitOptions)
            : base(element, timestamp, state ? 1 : 0, unitOptions)
        {
            aclh = state ? trueText : falseText;
        }
    }
}

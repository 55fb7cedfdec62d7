using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using WelmeBex.Resources.General;
using App.Caching;
using UniqueId = App.Caching.UniqueId;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// The two kinds of user-defined PID.
    /// </summary>
    public enum UserPidType
    {
        [GeneralResourcefulDescription("AdvancedUserPidText")]
        AdvancedUserPid = 1,

        CombinationPid = 2
    }

    /// <summary>
    /// How often an advanced user PID is read: every frame (High), every second frame or every
    /// fifth.
    /// </summary>
    public enum UpdatePriority
    {
        [GeneralResourcefulDescription("HighText")]
        High = 1,

        [GeneralResourcefulDescription("NormalText")]
        Normal = 2,

        [GeneralResourcefulDescription("LowText")]
        Low = 5
    }

    /// <summary>
    /// A PID the user defined: a raw request to the vehicle (AdvancedUserPID) or a formula over
    /// other PIDs (CombinationUserPID). UserPIDManager keeps and saves them.
    /// </summary>
    public abstract class UserPID : PID
    {
        protected UserPID(string name, string description, string mode, string identifier, string module, Units units,
            double minimumValue, double maximumValue, double scaleFactor, double valueOffset, UniqueId uniqueId)
            : base(name, description, mode, identifier, module, units, minimumValue, maximumValue, scaleFactor, 0, 0, 0, valueOffset)
        {
            UniqueId = uniqueId ?? UniqueId.CreateId();
            Category = string.Empty;
            IsActive = true;
        }

        public UniqueId UniqueId { get; protected set; }
        public string Category { get; set; }
        public bool IsActive { get; set; }

        public abstract UserPidType UserPidType { get; }

        public virtual void SetName(string name)
        {
            Name = name;
            IdName = name;
        }

        public void SetUnits(Units units)
        {
            Units = units;
        }

        /// <summary>
        /// Takes every setting of another user PID of the same kind; the identity (UniqueId) and
        /// number stay.
        /// </summary>
        public virtual void Apply(UserPID other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }
            Name = other.Name;
            IdName = other.IdName;
            Description = other.Description;
            Category = other.Category;
            IsActive = other.IsActive;
            Units = other.Units;
            MinimumValue = other.MinimumValue;
            MaximumValue = other.MaximumValue;
        }

        /// <summary>
        /// Writes the whole definition (the PID file UserPIDManager saves and loads).
        /// </summary>
        internal virtual void WriteDefinition(XmlWriter writer)
        {
            writer.WriteAttributeString("Type", Type);
            writer.WriteAttributeString("Name", Name);
            writer.WriteAttributeString("Description", Description ?? string.Empty);
            writer.WriteAttributeString("Category", Category);
            writer.WriteAttributeString("Number", XmlConvert.ToString(Number));
            writer.WriteAttributeString("UniqueId", UniqueId.ToString());
            writer.WriteAttributeString("IsActive", XmlConvert.ToString(IsActive));
            writer.WriteAttributeString("MetricUnits", Units.MetricName);
            writer.WriteAttributeString("EnglishUnits", Units.EnglishName);
            writer.WriteAttributeString("Minimum", XmlConvert.ToString(MinimumValue));
            writer.WriteAttributeString("Maximum", XmlConvert.ToString(MaximumValue));
        }

        internal static UserPID ReadDefinition(XmlNode node)
        {
            Func<string, string> text = name => node.Attributes[name] == null ? string.Empty : node.Attributes[name].Value;
            Func<string, double> number = name => text(name).Length == 0 ? 0.0 : XmlConvert.ToDouble(text(name));
            Units units = new Units(text("MetricUnits"), text("EnglishUnits"));
            UniqueId uniqueId = text("UniqueId").Length == 0 ? null : new UniqueId(text("UniqueId"));
            int pidNumber = (int)number("Number");
            UserPID pid;
            if (text("Type") == typeof(CombinationUserPID).Name)
            {
                CombinationUserPID combination = new CombinationUserPID(text("Name"), pidNumber, units, uniqueId);
                foreach (XmlNode child in node.ChildNodes)
                {
                    UserDefinedOperation operation = UserDefinedOperation.FromXml(child);
                    if (operation != null)
                    {
                        combination.AddOperation(operation);
                    }
                }
                pid = combination;
            }
            else if (text("Type") == typeof(AdvancedUserPID).Name)
            {
                UpdatePriority priority;
                if (!Enum.TryParse(text("UpdatePriority"), out priority))
                {
                    priority = UpdatePriority.Normal;
                }
                pid = new AdvancedUserPID(text("Name"), text("Description"), text("Category"), text("Manufacturer"), pidNumber, units,
                    new ValueRange(number("Minimum"), number("Maximum")), number("ScaleFactor"), number("Offset"),
                    text("Header"), text("Mode"), text("PIDNumber"), OBDFormula.Parse(text("Formula")),
                    (int)number("ReceiveDataOffset"), text("Notes"), uniqueId, priority);
            }
            else
            {
                return null;
            }
            pid.Category = text("Category");
            pid.IsActive = text("IsActive").Length == 0 || XmlConvert.ToBoolean(text("IsActive"));
            pid.MinimumValue = number("Minimum");
            pid.MaximumValue = number("Maximum");
            return pid;
        }
    }

    /// <summary>
    /// A user PID read from the vehicle with a raw request: the header (module) it goes to, the
    /// mode and the PID number as hex text. The value is the formula over the data bytes after
    /// ReceiveDataOffset (or, without a formula, those bytes read as one big-endian number),
    /// times the scale factor plus the offset.
    /// </summary>
    public class AdvancedUserPID : UserPID
    {
        public AdvancedUserPID(string name, string description, string category, string manufacturer, int number, Units units,
            ValueRange bounds, double scaleFactor, double offset, string header, string mode, string pidNumber,
            OBDFormula formula, int receiveDataOffset, string notes, UniqueId uniqueId, UpdatePriority updatePriority)
            : base(name, description, CleanHex(mode), CleanHex(pidNumber), CleanHex(header), units,
                   bounds == null ? 0 : bounds.Minimum, bounds == null ? 0 : bounds.Maximum, scaleFactor, offset, uniqueId)
        {
            Category = category ?? string.Empty;
            Manufacturer = manufacturer ?? string.Empty;
            UserNumber = number;
            Formula = formula ?? OBDFormula.Parse(string.Empty);
            ReceiveDataOffset = receiveDataOffset;
            Notes = notes ?? string.Empty;
            UpdatePriority = updatePriority;
            DataLength = 4;
        }

        public string Manufacturer { get; private set; }

        /// <summary>
        /// The number UserPIDManager gave the PID (GetNextAvailableUserPIDNumber).
        /// </summary>
        public int UserNumber { get; private set; }

        public string Header
        {
            get { return Module; }
        }

        public OBDFormula Formula { get; private set; }
        public int ReceiveDataOffset { get; private set; }
        public string Notes { get; private set; }
        public UpdatePriority UpdatePriority { get; private set; }

        public double ScaleFactor
        {
            get { return Byte0ScaleFactor; }
        }

        public override UserPidType UserPidType
        {
            get { return UserPidType.AdvancedUserPid; }
        }

        /// <summary>
        /// A header is empty (the default functional address) or 3, 6 or 8 hex digits (11-bit CAN
        /// identifier, 3-byte header, 29-bit CAN identifier).
        /// </summary>
        public static bool IsValidOBDHeader(string header)
        {
            string text = CleanHex(header);
            if (text.Length != (header ?? string.Empty).Replace(" ", string.Empty).Length)
            {
                return false;
            }
            return text.Length == 0 || text.Length == 3 || text.Length == 6 || text.Length == 8;
        }

        public override double CalculateValue(byte[] data)
        {
            byte[] bytes = (data ?? new byte[0]).Skip(ReceiveDataOffset).ToArray();
            double raw;
            if (Formula.IsEmpty)
            {
                raw = 0;
                foreach (byte b in bytes.Take(4))
                {
                    raw = raw * 256 + b;
                }
            }
            else
            {
                raw = Formula.Evaluate(bytes);
            }
            return raw * Byte0ScaleFactor + ValueOffset;
        }

        public override void Apply(UserPID other)
        {
            base.Apply(other);
            AdvancedUserPID advanced = other as AdvancedUserPID;
            if (advanced != null)
            {
                Manufacturer = advanced.Manufacturer;
                Mode = advanced.Mode;
                Identifier = advanced.Identifier;
                RequestData = advanced.RequestData;
                Module = advanced.Module;
                Formula = advanced.Formula;
                ReceiveDataOffset = advanced.ReceiveDataOffset;
                Notes = advanced.Notes;
                UpdatePriority = advanced.UpdatePriority;
                Byte0ScaleFactor = advanced.Byte0ScaleFactor;
                ValueOffset = advanced.ValueOffset;
            }
        }

        internal override void WriteDefinition(XmlWriter writer)
        {
            base.WriteDefinition(writer);
            writer.WriteAttributeString("Manufacturer", Manufacturer);
            writer.WriteAttributeString("Header", Header);
            writer.WriteAttributeString("Mode", Mode);
            writer.WriteAttributeString("PIDNumber", Identifier);
            writer.WriteAttributeString("Formula", Formula.ToString());
            writer.WriteAttributeString("ReceiveDataOffset", XmlConvert.ToString(ReceiveDataOffset));
            writer.WriteAttributeString("ScaleFactor", XmlConvert.ToString(Byte0ScaleFactor));
            writer.WriteAttributeString("Offset", XmlConvert.ToString(ValueOffset));
            writer.WriteAttributeString("Notes", Notes);
            writer.WriteAttributeString("UpdatePriority", UpdatePriority.ToString());
        }

        private static string CleanHex(string text)
        {
            return new string((text ?? string.Empty).Where(Uri.IsHexDigit).ToArray()).ToUpperInvariant();
        }
    }

    /// <summary>
    /// The four steps of a combination PID's formula. Assignment adds the operand (on the first
    /// step, to 0).
    /// </summary>
    public enum MathOperation
    {
        Assignment,
        Subtraction,
        Multiplication,
        Division
    }

    /// <summary>
    /// One step of a combination PID's formula: an operation and its operand.
    /// </summary>
    public abstract class UserDefinedOperation
    {
        protected UserDefinedOperation(MathOperation mathOperation)
        {
            MathOperation = mathOperation;
        }

        public MathOperation MathOperation { get; private set; }

        /// <summary>
        /// The operand as shown in the formula grid.
        /// </summary>
        public abstract string Value { get; }

        public abstract string Units { get; }

        public double Apply(double current, double operand)
        {
            switch (MathOperation)
            {
                case MathOperation.Subtraction: return current - operand;
                case MathOperation.Multiplication: return current * operand;
                case MathOperation.Division: return current / operand;
                default: return current + operand;
            }
        }

        public string OperatorText
        {
            get
            {
                switch (MathOperation)
                {
                    case MathOperation.Subtraction: return "-";
                    case MathOperation.Multiplication: return "*";
                    case MathOperation.Division: return "/";
                    default: return "+";
                }
            }
        }

        internal abstract void ToXml(XmlWriter writer);

        internal static UserDefinedOperation FromXml(XmlNode node)
        {
            if (node.NodeType != XmlNodeType.Element || node.Attributes["Operation"] == null)
            {
                return null;
            }
            MathOperation operation = (MathOperation)Enum.Parse(typeof(MathOperation), node.Attributes["Operation"].Value);
            if (node.Name == "Constant")
            {
                return new UserDefinedConstantOperation(operation, XmlConvert.ToDouble(node.Attributes["Value"].Value));
            }
            PID pid = PID.FromXml(node, CultureInfo.InvariantCulture);
            return pid == null ? null : new UserDefinedPIDOperation(operation, pid);
        }
    }

    public class UserDefinedConstantOperation : UserDefinedOperation
    {
        public UserDefinedConstantOperation(MathOperation mathOperation, double constant)
            : base(mathOperation)
        {
            Constant = constant;
        }

        public double Constant { get; private set; }

        public override string Value
        {
            get { return Constant.ToString(CultureInfo.CurrentCulture); }
        }

        public override string Units
        {
            get { return string.Empty; }
        }

        internal override void ToXml(XmlWriter writer)
        {
            writer.WriteStartElement("Constant");
            writer.WriteAttributeString("Operation", MathOperation.ToString());
            writer.WriteAttributeString("Value", XmlConvert.ToString(Constant));
            writer.WriteEndElement();
        }
    }

    public class UserDefinedPIDOperation : UserDefinedOperation
    {
        public UserDefinedPIDOperation(MathOperation mathOperation, PID pid)
            : base(mathOperation)
        {
            if (pid == null)
            {
                throw new ArgumentNullException("pid");
            }
            PID = pid;
        }

        public PID PID { get; private set; }

        public override string Value
        {
            get { return PID.Description; }
        }

        public override string Units
        {
            get { return PID.Units.MetricName; }
        }

        internal override void ToXml(XmlWriter writer)
        {
            writer.WriteStartElement("PID");
            writer.WriteAttributeString("Operation", MathOperation.ToString());
            PID.ToXmlShort(writer, CultureInfo.InvariantCulture);
            writer.WriteEndElement();
        }
    }

    /// <summary>
    /// A user PID calculated from other PIDs and constants, step by step from left to right:
    /// ((0 + first) op second) op third ... Its value is recalculated whenever one of its PIDs
    /// gets a new value, once all of them have one.
    /// </summary>
    public class CombinationUserPID : UserPID, IEnumerable<UserDefinedOperation>
    {
        private readonly List<UserDefinedOperation> operations = new List<UserDefinedOperation>();
        private readonly Dictionary<PID, double> latestValues = new Dictionary<PID, double>();
        private readonly object valuesLock = new object();

        public CombinationUserPID(string name, int number, Units units, UniqueId uniqueId)
            : base(name, name, string.Empty, number.ToString("X4", CultureInfo.InvariantCulture), string.Empty, units, 0, 0, 1, 0, uniqueId)
        {
        }

        /// <summary>
        /// A combination's description is its name, as when it is created or read.
        /// </summary>
        public override void SetName(string name)
        {
            base.SetName(name);
            Description = name;
        }

        public override UserPidType UserPidType
        {
            get { return UserPidType.CombinationPid; }
        }

        public override bool IsCalculated
        {
            get { return true; }
        }

        public void AddOperation(UserDefinedOperation operation)
        {
            operations.Add(operation);
        }

        public void RemoveOperation(UserDefinedOperation operation)
        {
            operations.Remove(operation);
        }

        public void MoveOperationUp(UserDefinedOperation operation)
        {
            int index = operations.IndexOf(operation);
            if (index > 0)
            {
                operations.RemoveAt(index);
                operations.Insert(index - 1, operation);
            }
        }

        public void MoveOperationDown(UserDefinedOperation operation)
        {
            int index = operations.IndexOf(operation);
            if (index >= 0 && index < operations.Count - 1)
            {
                operations.RemoveAt(index);
                operations.Insert(index + 1, operation);
            }
        }

        public CombinationUserPID Clone()
        {
            CombinationUserPID clone = new CombinationUserPID(Name, PID.ParseHex(Identifier), Units, UniqueId);
            clone.Apply(this);
            return clone;
        }

        public override void Apply(UserPID other)
        {
            base.Apply(other);
            CombinationUserPID combination = other as CombinationUserPID;
            if (combination != null && !ReferenceEquals(combination, this))
            {
                operations.Clear();
                operations.AddRange(combination.operations);
            }
        }

        /// <summary>
        /// The formula as text, e.g. "((Vehicle speed) * 3.6) - 5".
        /// </summary>
        public string GetPIDFormula()
        {
            string formula = string.Empty;
            foreach (UserDefinedOperation operation in operations)
            {
                string operand = operation is UserDefinedPIDOperation ? "[" + operation.Value + "]" : operation.Value;
                formula = formula.Length == 0 && operation.MathOperation == MathOperation.Assignment
                    ? operand
                    : "(" + (formula.Length == 0 ? "0" : formula) + " " + operation.OperatorText + " " + operand + ")";
            }
            return formula;
        }

        public override PID[] GetRequiredPIDs()
        {
            return operations.OfType<UserDefinedPIDOperation>().Select(operation => operation.PID).Distinct().ToArray();
        }

        /// <summary>
        /// The formula's value for the given values of its PIDs.
        /// </summary>
        public double Calculate(IDictionary<PID, double> values)
        {
            double value = 0;
            foreach (UserDefinedOperation operation in operations)
            {
                UserDefinedPIDOperation pidOperation = operation as UserDefinedPIDOperation;
                double operand = pidOperation == null ? ((UserDefinedConstantOperation)operation).Constant : values[pidOperation.PID];
                value = operation.Apply(value, operand);
            }
            return value;
        }

        public override GenericPIDResponse AddPIDResponse(GenericPIDResponse response)
        {
            PID[] required = GetRequiredPIDs();
            if (response == null || !required.Contains(response.PID))
            {
                return null;
            }
            Dictionary<PID, double> values;
            lock (valuesLock)
            {
                latestValues[response.PID] = response.Value;
                if (required.Any(pid => !latestValues.ContainsKey(pid)))
                {
                    return null;
                }
                values = new Dictionary<PID, double>(latestValues);
            }
            double value = Calculate(values);
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                return null;
            }
            return new GenericPIDResponse(this, value, response.Time) { Frame = response.Frame, UnitSystem = response.UnitSystem };
        }

        public IEnumerator<UserDefinedOperation> GetEnumerator()
        {
            return operations.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal override void WriteDefinition(XmlWriter writer)
        {
            base.WriteDefinition(writer);
            foreach (UserDefinedOperation operation in operations)
            {
                operation.ToXml(writer);
            }
        }
    }
}

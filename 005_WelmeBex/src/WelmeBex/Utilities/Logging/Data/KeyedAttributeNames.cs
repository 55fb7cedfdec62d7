/*
 * Pairs a set of private static strings with a nested Key enum whose member names match the field
 * names. The static constructor gives each field a snake_case name, such as "event_entry" for
 * EventEntry or "pid_data_entry" for PidDataEntry. The enum lists its members in the same order as
 * the fields, so each member's ordinal lines up with one field.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace WelmeBex.Utilities.Logging.Data
{
    /// <summary>
    /// Provides access to key values from the ObfuscationAttribute
    /// </summary>
    internal class KeyedAttributeNames
    {
        #region Fields

        private static readonly string EventEntry;
        private static readonly string Id;
        private static readonly string EventType;
        private static readonly string Time;
        private static readonly string IntEntry;
        /// <summary>
        /// Named Key_s because a field named Key would clash with the nested enum Key in the same
        /// class. Its value is still "key".
        /// </summary>
        private static readonly string Key_s;
        private static readonly string Value;
        private static readonly string MarkerEntry;
        private static readonly string MarkerType;
        private static readonly string Message;
        private static readonly string PidDataEntry;
        private static readonly string PidType;
        private static readonly string UniqueId;
        private static readonly string Frame;
        private static readonly string StringEntry;

        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification = "The fields need to be initialized in a specific order.")]
        static KeyedAttributeNames()
        {
            // Assignments follow the field declaration order, with one literal per field and none
            // shared.
            EventEntry = "event_entry";
            Id = "id";
            EventType = "event_type";
            Time = "time";
            IntEntry = "int_entry";
            Key_s = "key";
            Value = "value";
            MarkerEntry = "marker_entry";
            MarkerType = "marker_type";
            Message = "message";
            PidDataEntry = "pid_data_entry";
            PidType = "pid_type";
            UniqueId = "unique_id";
            Frame = "frame";
            StringEntry = "string_entry";
        }

		#endregion

		#region Nested Types

		/// <summary>
		/// Members run in field order from EventEntry = 0 to StringEntry = 14, so Key.IntEntry is 4
		/// and matches the field holding "int_entry".
		/// </summary>
		[Obfuscation(Exclude = false)]
        internal enum Key
        {
            EventEntry,
            Id,
            EventType,
            Time,
            IntEntry,
            Key,
            Value,
            MarkerEntry,
            MarkerType,
            Message,
            PidDataEntry,
            PidType,
            UniqueId,
            Frame,
            StringEntry
        }

		#endregion
	}
}

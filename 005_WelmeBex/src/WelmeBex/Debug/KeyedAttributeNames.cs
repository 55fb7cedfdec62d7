/*
 * Lists debug-log table and column names twice: as members of Key and as private string fields,
 * each field holding exactly its own name. Both lists have 27 names in the same order, drawn from
 * the entry classes and their properties.
 */
namespace WelmeBex.Debug
{
    internal class KeyedAttributeNames
    {
        /// <summary>
        /// Members take the values 0 to 26 in declaration order, so inserting one in the middle
        /// renumbers every member after it. Add new names at the end, with a matching string field
        /// below.
        /// </summary>
        [System.Reflection.Obfuscation( Exclude = false )]
        internal enum Key
        {
			CommunicationEntry,
			Time,
			Sent,
			Received,
			Id,
			DatabaseVersion,
			Version,
			Entry,
			LicenseFeatureEntry,
			FeatureIdentifier,
			Purchased,
			Downloaded,
			MessageEntry,
			Message,
			MessageType,
			StringEntry,
			Name,
			Value,
			PreferenceEntry,
			Category,
			VehicleEntry,
			FingerPrint,
			Year,
			Make,
			Model,
			Option,
            Obd2Protocol
        }

        /// <summary>
        /// Each value spells its field name, e.g. Obd2Protocol holds "Obd2Protocol", so renaming an
        /// entry property means changing both this field and the Key member.
        /// </summary>
        private static readonly string CommunicationEntry = "CommunicationEntry";
        private static readonly string Time = "Time";
        private static readonly string Sent = "Sent";
        private static readonly string Received = "Received";
        private static readonly string Id = "Id";
        private static readonly string DatabaseVersion = "DatabaseVersion";
        private static readonly string Version = "Version";
        private static readonly string Entry = "Entry";
        private static readonly string LicenseFeatureEntry = "LicenseFeatureEntry";
        private static readonly string FeatureIdentifier = "FeatureIdentifier";
        private static readonly string Purchased = "Purchased";
        private static readonly string Downloaded = "Downloaded";
        private static readonly string MessageEntry = "MessageEntry";
        private static readonly string Message = "Message";
        private static readonly string MessageType = "MessageType";
        private static readonly string StringEntry = "StringEntry";
        private static readonly string Name = "Name";
        private static readonly string Value = "Value";
        private static readonly string PreferenceEntry = "PreferenceEntry";
        private static readonly string Category = "Category";
        private static readonly string VehicleEntry = "VehicleEntry";
        private static readonly string FingerPrint = "FingerPrint";
        private static readonly string Year = "Year";
        private static readonly string Make = "Make";
        private static readonly string Model = "Model";
        private static readonly string Option = "Option";
        private static readonly string Obd2Protocol = "Obd2Protocol";
    }
}

/*
 * Holds the vehicle owner's name, phone numbers and address and writes or reads them as flat child
 * elements of an enclosing element that the caller opens and closes. The parameterless constructor
 * leaves the owning vehicle unset until SetupVehicle supplies it, while FromXml sets it through
 * the other constructor.
 */
using System.Xml;
using System.Globalization;

namespace WelmeBex.Utilities.VehicleManagement
{
	/// <summary>
	/// Represents general information about the vehicle
	/// </summary>
    public class OwnerInformation
    {
		/// <summary>
		/// Back-reference to the owning vehicle; null after the parameterless constructor until
		/// SetupVehicle runs.
		/// </summary>
		private Vehicle parent;

		#region Constructors

        public OwnerInformation(Vehicle parent)
        {
			this.parent = parent;
        }

		public OwnerInformation()
		{

		}

		#endregion // Constructors

        #region Public Properties

        /// <summary>
        /// Gets or sets the first name of the owner of the vehicle
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name of the owner of the vehicle
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the home phone number of the owner of the vehicle
        /// </summary>
        public string HomePhoneNumber { get; set; }

        /// <summary>
        /// Gets or sets the mobile phone number of the owner of the vehicle
        /// </summary>
        public string MobilePhoneNumber { get; set; }

        /// <summary>
        /// Gets or sets the home address of the owner of the vehicle
        /// </summary>
        public string Address { get; set; }

        #endregion // Public Properties

        #region Vehicle Parent

		/// <summary>
		/// Sets the vehicle for this object only during deserialization
		/// </summary>
		/// <param name="parent"></param>
		internal void SetupVehicle(Vehicle parent)
		{
			this.parent = parent;
		}

		#endregion // Vehicle Parent

		#region XML Serialization

		/// <summary>
		/// Saves this object to the xml file
		/// </summary>
		/// <param name="writer"></param>
		/// <param name="cultureInfo"></param>
		public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
		{
			// Owner Info
			writer.WriteStartElement("FirstName"); writer.WriteString(FirstName); writer.WriteEndElement();
			writer.WriteStartElement("LastName"); writer.WriteString(LastName); writer.WriteEndElement();
			writer.WriteStartElement("HomePhoneNumber"); writer.WriteString(HomePhoneNumber); writer.WriteEndElement();
			writer.WriteStartElement("MobilePhoneNumber"); writer.WriteString(MobilePhoneNumber); writer.WriteEndElement();
			// The address is written as CDATA so that line breaks and markup characters survive
			// unescaped; XmlWriter throws if the text contains the CDATA closing sequence.
			writer.WriteStartElement("Address"); writer.WriteCData(Address); writer.WriteEndElement();
		}

		/// <summary>
		/// Constructs a vehicle object from an Xml node
		/// </summary>
		/// <param name="xmlNode"></param>
		/// <param name="cultureInfo"></param>
		/// <returns></returns>
		public static OwnerInformation FromXml(XmlNode xmlNode, CultureInfo cultureInfo, Vehicle parent)
		{
			// All five elements are required, because the indexer returns null for a missing child
			// and InnerText then throws NullReferenceException; for Address, InnerText returns the
			// CDATA content as plain text.
			return new OwnerInformation(parent)
			{
				// Owner Info
				FirstName = xmlNode["FirstName"].InnerText,
				LastName = xmlNode["LastName"].InnerText,
				HomePhoneNumber = xmlNode["HomePhoneNumber"].InnerText,
				MobilePhoneNumber = xmlNode["MobilePhoneNumber"].InnerText,
				Address = xmlNode["Address"].InnerText,
			};
		}
		#endregion // XML Serialization
	}
}

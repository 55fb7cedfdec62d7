/*
 * Holds the vehicle's identity and description and round-trips them through XML as flat child
 * elements of an enclosing element owned by the caller. Unlike the dimensions class, FromXml here
 * is an instance method that fills an existing object. VIN, make, model, year, type and notes are
 * required on read, while fuel type and the fingerprint flag are optional. Elements are read by
 * name, so their order in the file does not matter.
 */
using System;
using System.Xml;
using System.Globalization;

using WelmeBex.OBD2;

namespace WelmeBex.Utilities.VehicleManagement
{
	/// <summary>
	/// Represents general information about the vehicle
	/// </summary>
    public class VehicleGeneral
    {
		/// <summary>
		/// Back-reference to the owning vehicle; null after the parameterless constructor until
		/// SetupVehicle runs.
		/// </summary>
		private Vehicle parent;

		#region Constructors

        public VehicleGeneral(Vehicle parent)
        {
			this.parent = parent;
        }

		public VehicleGeneral()
		{

		}

		#endregion // Constructors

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

		/// <summary>
		/// Gets or sets the Vehicle Identification Number (VIN) for this vehicle
		/// </summary>
        public string VIN { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the VIN is a finger print, as
		/// indicated by the fact that there are asterisks in the VIN
		/// </summary>
		public bool VINIsFingerPrint { get; set; }

        /// <summary>
        /// Gets or sets the make of this vehicle
        /// </summary>
        public string Make { get; set; }

        /// <summary>
        /// Gets or sets the model of this vehicle
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        /// Gets or sets the year of this vehicle
        /// </summary>
        public string Year { get; set; }

        /// <summary>
        /// Gets or sets the type of vehicle that this is
        /// </summary>
        public VehicleType Type { get; set; }

        /// <summary>
        /// Gets or sets the fuel type of this vehicle
        /// </summary>
		private FuelType fuelType = FuelType.Gasoline;
		/// <summary>
		/// Backed by an explicit field so a new object reports Gasoline until a value is set or
		/// read from XML.
		/// </summary>
		public FuelType FuelType
		{
			get
			{
				return fuelType;
			}
			set
			{
				fuelType = value;
			}
		}

        /// <summary>
        /// Gets or sets a description of the vehicle
        /// </summary>
        public string Notes { get; set; }

        #region XML Serialization

		/// <summary>
		/// Saves this object to the xml file
		/// </summary>
		/// <param name="writer"></param>
		/// <param name="cultureInfo"></param>
		public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
		{
			// General
			writer.WriteStartElement("VIN"); writer.WriteString(VIN); writer.WriteEndElement();
			writer.WriteStartElement("Make"); writer.WriteString(Make); writer.WriteEndElement();
			writer.WriteStartElement("Model"); writer.WriteString(Model); writer.WriteEndElement();
			writer.WriteStartElement("Year"); writer.WriteString(Year); writer.WriteEndElement();
			// Enum and bool values are written with ToString, giving member names and "True" or
			// "False", which the parses in FromXml accept back.
			writer.WriteStartElement("Type"); writer.WriteString(Type.ToString()); writer.WriteEndElement();
			// Notes are written as CDATA so that line breaks and markup characters are kept as
			// entered.
			writer.WriteStartElement("Notes"); writer.WriteCData(Notes); writer.WriteEndElement();
			writer.WriteStartElement("FuelType"); writer.WriteString(FuelType.ToString()); writer.WriteEndElement();
			writer.WriteStartElement("VINIsFingerPrint"); writer.WriteString(VINIsFingerPrint.ToString()); writer.WriteEndElement();
		}

		/// <summary>
		/// Constructs a general genral object from an Xml node
		/// </summary>
		/// <param name="xmlNode"></param>
		/// <param name="cultureInfo"></param>
		/// <returns></returns>
		public void FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
		{
			{
				// General
				VIN = xmlNode["VIN"].InnerText;
				Make = xmlNode["Make"].InnerText;
				Model = xmlNode["Model"].InnerText;
				Year = xmlNode["Year"].InnerText;
				// The parse ignores case and throws ArgumentException for a name that VehicleType
				// does not define.
				Type = (VehicleType)Enum.Parse(typeof(VehicleType), xmlNode["Type"].InnerText, true);
				Notes = xmlNode["Notes"].InnerText;
				// A missing FuelType element keeps the current value, which on a new object is
				// Gasoline.
				if (xmlNode["FuelType"] != null)
				{
					FuelType = (FuelType)Enum.Parse(typeof(FuelType), xmlNode["FuelType"].InnerText, true);
				}
				// Unlike FuelType, a missing fingerprint element resets the flag to false instead
				// of keeping the earlier value.
				if (xmlNode["VINIsFingerPrint"] != null)
				{
					VINIsFingerPrint = bool.Parse(xmlNode["VINIsFingerPrint"].InnerText);
				}
				else
				{
					VINIsFingerPrint = false;
				}
			}
		}
		#endregion // XML Serialization
	}
}

/*
 * Holds a vehicle's mass, height and width as unit-aware values and always stores them in XML in
 * metric units, formatted with the caller's culture. Defaults are given in English units instead.
 * The properties expose the stored instances without setters, so callers change values in place.
 */
using System.Xml;
using System.Globalization;

using WelmeBex.OBD2;

namespace WelmeBex.Utilities.VehicleManagement
{
	/// <summary>
	/// Describes a collection of vehicle dimensions
	/// </summary>
	public class VehicleDimensions
	{
		#region Static Functions

		public static VehicleDimensions GetDefaults()
		{
			// The nested initializers set ValueEnglish on the instances the field initializers
			// already created, since the properties have no setters; by the labels on those
			// fields, height and width are in inches.
			return new VehicleDimensions()
			{
				Mass = { ValueEnglish = 3000d },
				Width = { ValueEnglish = 42d },
				Height = { ValueEnglish = 28.799999999999997 }
			};
		}

		#endregion // Static Functions

        #region Data

		private UnitedMass mass = new UnitedMass();
		/// <summary>
		/// 39.3700788 is the number of inches in a metre, matching the metre and inch labels.
		/// </summary>
		private UnitedDouble height = new UnitedDouble(39.3700788, "m", "inches");
		private UnitedDouble width = new UnitedDouble(39.3700788, "m", "inches");

        #endregion

		/// <summary>
		/// 
		/// </summary>
		public UnitedMass Mass
		{
			get
			{
				return mass;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public UnitedDouble Height
		{
			get
			{
				return height;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public UnitedDouble Width
		{
			get
			{
				return width;
			}
		}

		#region XML Serialization

		/// <summary>
		/// Saves this object to the xml file
		/// </summary>
		/// <param name="writer"></param>
		/// <param name="cultureInfo"></param>
		public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
		{
			// Dimensions
			writer.WriteStartElement("MassKg"); writer.WriteString(Mass.ValueMKS.ToString(cultureInfo)); writer.WriteEndElement();
			writer.WriteStartElement("HeightMeters"); writer.WriteString(Height.ValueMKS.ToString(cultureInfo)); writer.WriteEndElement();
			writer.WriteStartElement("WidthMeters"); writer.WriteString(Width.ValueMKS.ToString(cultureInfo)); writer.WriteEndElement();
		}


		/// <summary>
		/// Constructs a vehicle dimensions object from an Xml node
		/// </summary>
		/// <param name="xmlNode"></param>
		/// <param name="cultureInfo"></param>
		/// <returns></returns>
		public static VehicleDimensions FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
		{
			VehicleDimensions res = new VehicleDimensions();
			{
				// Dimensions
				res.Mass.SetValue(UnitSystem.Metric, double.Parse(xmlNode["MassKg"].InnerText, cultureInfo));
				// Values are parsed with the culture passed in, which must match the one used to
				// write them or the decimal separator can be misread; a missing element throws
				// NullReferenceException.
				res.Height.SetValue(UnitSystem.Metric, double.Parse(xmlNode["HeightMeters"].InnerText, cultureInfo));
				res.Width.SetValue(UnitSystem.Metric, double.Parse(xmlNode["WidthMeters"].InnerText, cultureInfo));
			}

			return res;
		}
		#endregion // XML Serialization
	}
}

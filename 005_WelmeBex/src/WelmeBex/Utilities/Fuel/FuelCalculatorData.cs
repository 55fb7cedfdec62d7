/*
 * Holds lifetime fuel-economy state: total distance and fuel, fuel type, rate calculation method,
 * IMAP settings, trip meters and cost per unit. ToXml writes one FuelCalculator element with these
 * as children, nesting the settings and trip meter output. FromXml reads the same shape back from
 * the node that contains that element.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Xml;
using System.Globalization;
using WelmeBex.OBD2;

#endregion

namespace WelmeBex.Utilities.Fuel
{
	public class FuelCalculatorData
	{
		#region Fields
		
		public const double DefaultFuelCostPerUnit = 4.00;
		
		private double m_totalDistance = 0.0;
		
		private double m_totalFuel = 0.0;
		
		private FuelType m_fuelType = FuelType.Gasoline;
				
		private FuelRateCalculationMethod m_fuelRateCalculationMethod = 
				FuelRateCalculationMethod.MassAirFlow;
				
		private IMAPFuelRateCalculatorSettings m_imapFuelCalcSettings = 
				new IMAPFuelRateCalculatorSettings();
				
		private TripMeterContainer m_tripMeters = new TripMeterContainer();
		
		private double m_fuelCostPerUnit = DefaultFuelCostPerUnit;
				
		#endregion
		
		#region Construction

		/// <summary>
		/// Internal, so only code in this assembly can create instances.
		/// </summary>
		internal FuelCalculatorData()
		{
		}
        
		#endregion
        
		#region Properties
        
		public FuelType FuelType
		{
			get { return m_fuelType; }
			set { m_fuelType = value; }
		}
		
		public double TotalDistance
		{
			get { return m_totalDistance; }
			set { m_totalDistance = value; }
		}
		
		public double TotalFuel
		{
			get { return m_totalFuel; }
			set { m_totalFuel = value; }
		}
		
		public FuelRateCalculationMethod FuelRateCalculationMethod
		{
			get { return m_fuelRateCalculationMethod; }
			set { m_fuelRateCalculationMethod = value; }
		}
		
		[Browsable(true)]
		public IMAPFuelRateCalculatorSettings IMAPFuelRateCalculatorSettings
		{
			get { return m_imapFuelCalcSettings; }
		}
		
		[Browsable(true)]
		public TripMeterContainer TripMeters
		{
			get { return m_tripMeters; }
		}
		
		public double FuelCostPerUnit
		{
			get 
			{
				return m_fuelCostPerUnit;
			}
			set 
			{ 
				// A cost of 0 or below passed here becomes DefaultFuelCostPerUnit.
				if (value <= 0)
					value = DefaultFuelCostPerUnit;
					
				m_fuelCostPerUnit = value;
			}
		}
		
		#endregion
		
		#region Public Methods
		
		/// <summary>
		/// Clears only the lifetime distance and fuel totals; trip meters, settings and cost are
		/// left as they are.
		/// </summary>
		public void ResetTotal()
		{
			m_totalFuel = 0;
			
			m_totalDistance = 0;
		}
		
		public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
		{
			writer.WriteStartElement("FuelCalculator");
			
			writer.WriteStartElement("TotalDistance");
			
			// "N3" rounds to three decimals and adds the culture's group separators, for example
			// 12345.6789 in en-US becomes "12,345.679". Double.Parse accepts those separators by
			// default, so FromXml must use the same culture.
			writer.WriteString(m_totalDistance.ToString("N3", cultureInfo));
			
			writer.WriteEndElement();
			
			writer.WriteStartElement("TotalFuel");
			
			writer.WriteString(m_totalFuel.ToString("N3", cultureInfo));
			
			writer.WriteEndElement();
			
			writer.WriteStartElement("FuelCostPerUnit");
			
			writer.WriteString(m_fuelCostPerUnit.ToString("N3", cultureInfo));
            
            writer.WriteEndElement();
			
			writer.WriteStartElement("FuelRateCalculationMethod");
			
			// Enum values are written by name and read back with Enum.Parse.
			writer.WriteString(m_fuelRateCalculationMethod.ToString());
			
			writer.WriteEndElement();
			
			writer.WriteStartElement("FuelType");
			
			writer.WriteString(m_fuelType.ToString());
			
			writer.WriteEndElement();
			
			writer.WriteStartElement("IMAPCalculatorSettings");
			
			m_imapFuelCalcSettings.ToXml(writer, cultureInfo);
			
			writer.WriteEndElement();
			
			m_tripMeters.ToXml(writer, cultureInfo);
			
			writer.WriteEndElement();
		}
		
		public void FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
		{
			// A missing FuelCalculator element or required child yields a null node, and reading
			// InnerText from it throws.
			XmlNode node = xmlNode["FuelCalculator"];
			
			m_totalDistance = Double.Parse(node["TotalDistance"].InnerText, cultureInfo);
			
			m_totalFuel = Double.Parse(node["TotalFuel"].InnerText, cultureInfo);
			
			// This parse is case-sensitive, while FuelType below ignores case.
			m_fuelRateCalculationMethod = (FuelRateCalculationMethod)Enum.Parse(
					typeof(FuelRateCalculationMethod), 
					node["FuelRateCalculationMethod"].InnerText);
			
			m_fuelType = (FuelType)Enum.Parse(
					typeof(FuelType), 
					node["FuelType"].InnerText, true);
			
			m_imapFuelCalcSettings.FromXml(node["IMAPCalculatorSettings"], cultureInfo);
					
			// FuelCostPerUnit is optional: if it is absent, the current cost is kept, which is the
			// default for a new instance.
			if (node["FuelCostPerUnit"] != null)
				m_fuelCostPerUnit = Double.Parse(node["FuelCostPerUnit"].InnerText, cultureInfo);
			
			m_tripMeters.FromXml(node, cultureInfo);
		}
		#endregion

	}
}

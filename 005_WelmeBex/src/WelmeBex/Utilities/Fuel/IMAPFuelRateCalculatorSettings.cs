/*
 * Holds the engine displacement in liters and the volumetric efficiency that
 * IMAPFuelRateCalculator multiplies into its speed-density air flow, so doubling either one
 * doubles the computed fuel rate. CopyFrom moves both values between the copy FuelCalculator saves
 * and the one the live calculator uses, and ToXml and FromXml write and read them as two child
 * elements.
 */
using System.Globalization;
using System.Xml;

namespace WelmeBex.Utilities.Fuel
{
    public class IMAPFuelRateCalculatorSettings
    {
        /// <summary>
        /// Liters, and the share of the displacement filled each intake stroke.
        /// </summary>
        public static readonly double DefaultEngineDisplacement = 2.0;
        public static readonly double DefaultVolumetricEfficiency = 0.85;

        /// <summary>
        /// The defaults hold until a setter or FromXml replaces them; no range is checked, so a
        /// value of zero makes both the air flow and the fuel rate zero.
        /// </summary>
        double engineDisplacement = DefaultEngineDisplacement;
        double volumetricEfficiency = DefaultVolumetricEfficiency;

        public double EngineDisplacement
        {
            get
            {
                return engineDisplacement;
            }
            set
            {
                engineDisplacement = value;
            }
        }

        public double VolumetricEfficiency
        {
            get
            {
                return volumetricEfficiency;
            }
            set
            {
                volumetricEfficiency = value;
            }
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteElementString("EngineDisplacement", engineDisplacement.ToString(cultureInfo));
            writer.WriteElementString("VolumetricEfficiency", volumetricEfficiency.ToString(cultureInfo));
        }

        /// <summary>
        /// Both elements must be present, because xmlNode[name] is null for a missing one and
        /// reading InnerText then throws. The culture must match the one ToXml used.
        /// </summary>
        public void FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            engineDisplacement = double.Parse(xmlNode["EngineDisplacement"].InnerText, cultureInfo);
            volumetricEfficiency = double.Parse(xmlNode["VolumetricEfficiency"].InnerText, cultureInfo);
        }

        public void CopyFrom(IMAPFuelRateCalculatorSettings settings)
        {
            this.engineDisplacement = settings.engineDisplacement;
            this.volumetricEfficiency = settings.volumetricEfficiency;
        }
    }
}

/*
 * Holds a vehicle's transmission setup: its type, its drive layout, a final drive gear and a list
 * of forward gears. A new instance starts with five default gears and the default final drive, and
 * FromXml replaces all of them with values read from XML. The total ratio for a gear is that
 * gear's ratio multiplied by the final drive ratio.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
namespace WelmeBex.Utilities.VehicleManagement {
  public partial class VehicleTransmission {

    /// <summary>
    /// Callers get this same list through Gears, so changes they make to it change the
    /// transmission's gears.
    /// </summary>
    private List<Gear> gears = new List<Gear>();

    /// <summary>
    /// The defaults are automatic, front wheel drive, final drive 4 and gears First to Fifth. Each
    /// Gear static property builds a new object, so editing one of these gears does not change the
    /// shared defaults.
    /// </summary>
    public VehicleTransmission() {
      this.TransmissionType = TransmissionType.Automatic;
      this.PowerTrainType = PowerTrainType.FrontWheelDrive;
      this.FinalDrive = Gear.FinalDrive;
      this.gears.Add(Gear.First);
      this.gears.Add(Gear.Second);
      this.gears.Add(Gear.Third);
      this.gears.Add(Gear.Fourth);
      this.gears.Add(Gear.Fifth);
    }

    public TransmissionType TransmissionType { get; set; }

    public PowerTrainType PowerTrainType { get; set; }

    public Gear FinalDrive { get; private set; }

    public List<Gear> Gears {
      get { return this.gears; }
    }

    /// <summary>
    /// A gear counts as present when GetGear returns something other than null for that number.
    /// </summary>
    public bool ContainsGear(GearNumber gearNumber) {
      return this.GetGear(gearNumber) != null;
    }

    /// <summary>
    /// With the default gears, First gives 3 * 4 = 12.
    /// </summary>
    public double GetTotalGearRatio(GearNumber gearNumber) {
      Gear gear = this.GetGear(gearNumber);
      if (gear == null)
        throw new System.Exception("Invalid gear number");
      return gear.Ratio * this.FinalDrive.Ratio;
    }

    public Gear GetGear(GearNumber gearNumber) {
      return this.gears.Find(gear => gear.Number == gearNumber);
    }

    public static VehicleTransmission GetDefault() {
      return new VehicleTransmission();
    }

    /// <summary>
    /// Enum.Parse matches names case-sensitively. It throws ArgumentException for an unknown name.
    /// A missing child element gives a null node, so that case fails with NullReferenceException.
    /// </summary>
    internal static VehicleTransmission FromXml(XmlNode xmlNode, CultureInfo cultureInfo) {
      VehicleTransmission transmission = new VehicleTransmission();
      transmission.TransmissionType = (TransmissionType)Enum.Parse(typeof(TransmissionType), xmlNode["TransmissionType"].InnerText);
      transmission.PowerTrainType = (PowerTrainType)Enum.Parse(typeof(PowerTrainType), xmlNode["PowerTrainType"].InnerText);
      transmission.FinalDrive = Gear.FromXml(xmlNode["FinalDriveGear"], cultureInfo);
      // Removes the five default gears from the constructor; without this step the XML gears would
      // be added after them.
      transmission.gears.Clear();
      foreach (XmlNode xmlGearNode in xmlNode["Gears"].SelectNodes("Gear"))
        transmission.gears.Add(Gear.FromXml(xmlGearNode, cultureInfo));
      return transmission;
    }

    internal void ToXml(XmlWriter writer, CultureInfo cultureInfo) {
      writer.WriteElementString("TransmissionType", this.TransmissionType.ToString());
      writer.WriteElementString("PowerTrainType", this.PowerTrainType.ToString());
      writer.WriteStartElement("FinalDriveGear"); this.FinalDrive.ToXml(writer, cultureInfo); writer.WriteEndElement();
      writer.WriteStartElement("Gears");
      foreach (Gear gear in this.gears) {
        writer.WriteStartElement("Gear"); gear.ToXml(writer, cultureInfo); writer.WriteEndElement();
      }
      writer.WriteEndElement();
    }
  }
}

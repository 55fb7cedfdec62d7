/*
 * Describes one gear by its number and ratio, and supplies the default ratio for each gear from
 * first to seventh and for the final drive. Every default is a new object on each access, so
 * callers can change the result without changing later defaults. The class also converts between
 * GearNumber and int and reads one gear from XML.
 */
using System;
using System.Globalization;
using System.Xml;
namespace WelmeBex.Utilities.VehicleManagement {
  public class Gear {

    public Gear(GearNumber number, double ratio) {
      this.Number = number;
      this.Ratio = ratio;
    }

    /// <summary>
    /// FromXml builds gears through this constructor and then overwrites both Number and Ratio.
    /// </summary>
    public Gear() : this(GearNumber.First, 3.5) {
    }

    public GearNumber Number { get; set; }

    public double Ratio { get; set; }

    public static Gear First {
      get { return new Gear(GearNumber.First, 3); }
    }

    public static Gear Second {
      get { return new Gear(GearNumber.Second, 2); }
    }

    public static Gear Third {
      get { return new Gear(GearNumber.Third, 1.5); }
    }

    public static Gear Fourth {
      get { return new Gear(GearNumber.Fourth, 1); }
    }

    public static Gear Fifth {
      get { return new Gear(GearNumber.Fifth, 0.85); }
    }

    public static Gear Sixth {
      get { return new Gear(GearNumber.Sixth, 0.7); }
    }

    public static Gear Seventh {
      get { return new Gear(GearNumber.Seventh, 0.55); }
    }

    public static Gear FinalDrive {
      get { return new Gear(GearNumber.FinalDrive, 4); }
    }

    /// <summary>
    /// A plain cast that does no range check, so an int with no matching GearNumber name still
    /// gives a value. GetDefault then throws for it.
    /// </summary>
    public static GearNumber GetGearNumber(int gearNumber) {
      return (GearNumber)gearNumber;
    }

    public static int GetNumber(GearNumber gearNumber) {
      return (int)gearNumber;
    }

    /// <summary>
    /// Any number outside the eight named cases reaches the throw below and raises
    /// ArgumentException.
    /// </summary>
    public static Gear GetDefault(GearNumber gearNumber) {
      switch (gearNumber) {
        case GearNumber.FinalDrive:
          return Gear.FinalDrive;
        case GearNumber.First:
          return Gear.First;
        case GearNumber.Second:
          return Gear.Second;
        case GearNumber.Third:
          return Gear.Third;
        case GearNumber.Fourth:
          return Gear.Fourth;
        case GearNumber.Fifth:
          return Gear.Fifth;
        case GearNumber.Sixth:
          return Gear.Sixth;
        case GearNumber.Seventh:
          return Gear.Seventh;
      }
      throw new ArgumentException("Invalid gear number");
    }

    /// <summary>
    /// Number is read as an integer and cast with no check, so an undefined number is kept as it
    /// is. A missing Number or Ratio element makes the indexer return null, which causes a
    /// NullReferenceException.
    /// </summary>
    internal static Gear FromXml(XmlNode xmlNode, CultureInfo cultureInfo) {
      return new Gear() {
        Number = (GearNumber)int.Parse(xmlNode["Number"].InnerText, cultureInfo),
        Ratio = double.Parse(xmlNode["Ratio"].InnerText, cultureInfo)
      };
    }

    internal void ToXml(XmlWriter writer, CultureInfo cultureInfo) {
      writer.WriteElementString("Number", ((int)this.Number).ToString(cultureInfo));
      writer.WriteElementString("Ratio", this.Ratio.ToString("R", cultureInfo));
    }
  }
}

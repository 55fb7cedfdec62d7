/*
 * Works out a tyre's total diameter and its circumference from the tyre width in mm, the sidewall
 * ratio as a percent and the rim size in inches. Each setter recomputes the diameter at once, and
 * the circumference is computed again from the diameter every time it is read, so both always
 * follow the latest specs.
 */
using System.Globalization;
using System.Xml;
using WelmeBex.OBD2;
namespace WelmeBex.Utilities.VehicleManagement {
  public class VehicleWheel {

    private double widthMM = 205;
    private double ratio = 55;
    private double rimDiameterInches = 16;

    /// <summary>
    /// The factor equals 1/25.4, the same mm-per-inch value that ApplySpecs uses.
    /// </summary>
    private UnitedDouble totalDiameter = new UnitedDouble(0.03937007874015748, "mm", "inches");
    private UnitedDouble circumference = new UnitedDouble(0.03937007874015748, "mm", "inches");

    /// <summary>
    /// The value of 16 is temporary. Each of the setters after it calls ApplySpecs, so the result
    /// is about 24.88 inches for the default 205/55 R16 specs.
    /// </summary>
    public VehicleWheel() {
      this.TotalDiameter.ValueEnglish = 16;
      this.WidthMM = 205;
      this.Ratio = 55;
      this.RimDiameterInches = 16;
    }

    public double WidthMM {
      get {
        return this.widthMM;
      }
      set {
        this.widthMM = value;
        this.ApplySpecs();
      }
    }

    public double Ratio {
      get {
        return this.ratio;
      }
      set {
        this.ratio = value;
        this.ApplySpecs();
      }
    }

    public double RimDiameterInches {
      get {
        return this.rimDiameterInches;
      }
      set {
        this.rimDiameterInches = value;
        this.ApplySpecs();
      }
    }

    /// <summary>
    /// Returns the live object, so a value written through it is replaced the next time a spec
    /// setter or FromXml runs.
    /// </summary>
    public UnitedDouble TotalDiameter {
      get {
        return this.totalDiameter;
      }
    }

    public UnitedDouble Circumference {
      get {
        this.circumference.SetValue(UnitSystem.Metric, this.totalDiameter.ValueMetric * System.Math.PI);
        return this.circumference;
      }
    }

    /// <summary>
    /// For 205/55 R16: the sidewall is 205 * 55 / 100 = 112.75 mm. Two sidewalls are 225.5 mm,
    /// which is 8.88 inches, and adding the 16 inch rim gives a total of 24.88 inches.
    /// </summary>
    private void ApplySpecs() {
      this.TotalDiameter.SetValue(UnitSystem.English, 2 * (this.WidthMM * this.Ratio / 100) / 25.4 + this.RimDiameterInches);
    }

    public static VehicleWheel GetDefault() {
      return new VehicleWheel();
    }

    /// <summary>
    /// The parsed values go straight into the fields, which skips the setters, so ApplySpecs runs
    /// only once. Without that single call, the diameter would still match the constructor
    /// defaults.
    /// </summary>
    public static VehicleWheel FromXml(XmlNode xmlNode, CultureInfo cultureInfo) {
      VehicleWheel wheel = new VehicleWheel();
      wheel.widthMM = double.Parse(xmlNode["WidthMM"].InnerText, cultureInfo);
      wheel.ratio = double.Parse(xmlNode["Ratio"].InnerText, cultureInfo);
      wheel.rimDiameterInches = double.Parse(xmlNode["RimDiameterInches"].InnerText, cultureInfo);
      wheel.ApplySpecs();
      return wheel;
    }

    public void ToXml(XmlWriter writer, CultureInfo cultureInfo) {
      writer.WriteElementString("WidthMM", this.widthMM.ToString("R", cultureInfo));
      writer.WriteElementString("Ratio", this.ratio.ToString("R", cultureInfo));
      writer.WriteElementString("RimDiameterInches", this.rimDiameterInches.ToString("R", cultureInfo));
    }
  }
}

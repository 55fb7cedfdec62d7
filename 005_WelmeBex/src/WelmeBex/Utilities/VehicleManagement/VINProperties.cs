/*
 * Holds the result of a decode: the input VIN, the maker name and the year string, none of which
 * can change afterwards.
 */
namespace WelmeBex.Utilities.VehicleManagement {
  public class VINProperties {

    internal VINProperties(string vin, string manufacturer, string year) {
      VIN = vin;
      Manufacturer = manufacturer;
      Year = year;
    }

    public string VIN { get; private set; }

    public string Manufacturer { get; private set; }

    public string Year { get; private set; }
  }
}

/*
 * Abstract model element that subclasses read from and write to XML using a given culture; it
 * starts with no scale and no command and stores the key through acib.
 */
using System.Globalization;
using System.Xml;
using Obd;

namespace App.Caching
{
  public abstract class XmlSerializableElement : ModelElement
  {
    private string firstText;
    private string secondText;

    public abstract void ApplyTo(XmlSerializableElement other);

    protected abstract void ReadXml(XmlNode node, CultureInfo culture);

    public abstract void WriteXml(XmlWriter writer, CultureInfo culture);

    protected XmlSerializableElement(string name, string key, int number, FuelQuality quality, UniqueId uniqueId)
      : base(name, number, true, quality, null, uniqueId)
    {
      acib = key;
    }
  }
}

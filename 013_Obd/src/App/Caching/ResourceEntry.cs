/*
 * Resource record with a readonly key, section and text; the value is not readonly and is set
 * through acgy.
 */
namespace App.Caching
{
  public partial class ResourceEntry
  {
    private readonly string key;
    private readonly string section;
    private readonly string text;
    private string value;

    public ResourceEntry(string key, string section, string text, string value)
    {
      this.key = key;
      this.section = section;
      this.text = text;
      acgy = value;
    }
  }
}

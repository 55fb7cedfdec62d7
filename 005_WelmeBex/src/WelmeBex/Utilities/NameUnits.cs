/*
 * A display name paired with its unit name, both fixed once constructed.
 */
namespace WelmeBex.Utilities
{
    public class NameUnits
    {
        public string Name { private set; get; }
        public string UnitName { private set; get; }

        public NameUnits( string name, string unitName )
        {
            this.Name = name;
            this.UnitName = unitName;
        }
    }
}

using System;

namespace Units
{
    /// <summary>
    /// A unit keeps its name, a text provider, a label factory and a converter.
    /// </summary>
    public class Unit
    {
#pragma warning disable IDE1006 // Naming Styles
        private string name;
        private TextProvider textProvider;
        private Func<string> labelFactory;
        private UnitConverter converter;
#pragma warning restore IDE1006 // Naming Styles

        public Unit()
        {
        }

#pragma warning disable IDE1006 // Naming Styles
        /// <summary>Name of the unit; its catalog and the unit options find the unit by it.</summary>
        internal string Name { get => name; set => name = value; }

        /// <summary>Label of the unit.</summary>
        internal TextProvider ShortLabel { get => textProvider; set => textProvider = value; }

        /// <summary>Further label of a unit that shares its label with another.</summary>
        internal Func<string> LongLabel { get => labelFactory; set => labelFactory = value; }

        /// <summary>Converts a value from the catalog's base unit into this unit.</summary>
        internal UnitConverter Converter { get => converter; set => converter = value; }
#pragma warning restore IDE1006 // Naming Styles
    }
}

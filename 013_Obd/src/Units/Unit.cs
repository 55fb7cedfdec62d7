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
    }
}

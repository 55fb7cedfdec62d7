/*
 * Holds a unit's coefficient, name and display name, fixed at construction, plus a mutable current
 * value that starts at 0.0.
 */
namespace Localization
{
    public class UnitDefinition
    {
        /// <summary>
        /// The only constructor overwrites this 1.0 initializer with its argument.
        /// </summary>
        private readonly double _coefficient = 1.0;
        private readonly string _displayName;
        private readonly string _name;
        private          double _currentValue = 0.0;


        public UnitDefinition(double coefficient, string name, string displayName)
        {
            _coefficient = coefficient;
            _name        = name;
            _displayName = displayName;
        }
    }
}

using WelmeBex.OBD2;

namespace WelmeBex.Utilities
{
    public partial class FuelLoggableItem : PIDLoggableItem
    {
        /// <summary>
        /// Overrides the type name so saved items are read back by the fuel loader, not the PID
        /// loader.
        /// </summary>
        private static readonly string ItemTypeNameValue = "FuelLoggableItem";

        public FuelDisplayType FuelDisplayType { private set; get; }
        public override string ItemTypeName { get { return ItemTypeNameValue; } }

        public static new LoggableItemLoader Loader { get; private set; }
    }
}

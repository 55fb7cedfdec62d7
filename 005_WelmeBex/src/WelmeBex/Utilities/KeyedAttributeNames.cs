namespace WelmeBex.Utilities
{
    /// <summary>
    /// XML names of a saved loggable item: the element SaveItem writes with the item type, and
    /// the PID attributes PIDLoggableItem writes (the names PID.FromXml reads).
    /// </summary>
    internal static class KeyedAttributeNames
    {
        internal const string UnitQueryItem = "UnitQueryItem";
        internal const string ItemType = "ItemType";
        internal const string Type = "Type";
        internal const string Name = "Name";
        internal const string Mode = "Mode";
        internal const string Identifier = "Identifier";
        internal const string Request = "Request";
        internal const string Module = "Module";
        internal const string MinimumRequestValue = "MinimumRequestValue";
        internal const string MaximumRequestValue = "MaximumRequestValue";
        internal const string MinimumResponseValue = "MinimumResponseValue";
        internal const string MaximumResponseValue = "MaximumResponseValue";
        internal const string MinimumValue = "MinimumValue";
        internal const string MaximumValue = "MaximumValue";
        internal const string Byte0ScaleFactor = "Byte0ScaleFactor";
        internal const string Byte1ScaleFactor = "Byte1ScaleFactor";
        internal const string Byte2ScaleFactor = "Byte2ScaleFactor";
        internal const string Byte3ScaleFactor = "Byte3ScaleFactor";
        internal const string ValueOffset = "ValueOffset";
        internal const string FuelDisplayType = "FuelDisplayType";
        internal const string PIDElement = "PID";
    }
}

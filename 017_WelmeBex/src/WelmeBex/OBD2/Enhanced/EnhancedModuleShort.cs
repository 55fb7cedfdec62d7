namespace WelmeBex.OBD2.Enhanced
{
    /// <summary>
    /// The short form of an enhanced module kept with a vehicle: its identifier, short name and
    /// the model years the version covers.
    /// </summary>
    public class EnhancedModuleShort
    {
        public EnhancedModuleShort(EnhancedModuleShort module)
        {
            DataIdentifier = module.DataIdentifier;
            ShortName = module.ShortName;
            MinYear = module.MinYear;
            MaxYear = module.MaxYear;
        }

        public string DataIdentifier { get; private set; }

        public string ShortName { get; private set; }

        public int MinYear { get; private set; }

        public int MaxYear { get; private set; }
    }
}

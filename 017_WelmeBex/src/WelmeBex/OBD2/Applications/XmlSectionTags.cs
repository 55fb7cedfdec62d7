namespace WelmeBex.OBD2.Applications
{
    /// <summary>
    /// Element and attribute names of the dashboard file.
    /// </summary>
    internal static class XmlSectionTags
    {
        public const string Dashboard = "Dashboard";
        public const string Item = "Item";
        public const string Type = "Type";
        public const string X = "X";
        public const string Y = "Y";
        public const string Width = "Width";
        public const string Height = "Height";
        public const string AutoScale = "AutoScale";
        public const string MaintainAspectRatio = "MaintainAspectRatio";
        public const string Image = "Image";
        public const string ImageLayout = "ImageLayout";
        public const string ImageStorageFormat = "ImageStorageFormat";
        public const string ImageFileName = "ImageFileName";
    }
}

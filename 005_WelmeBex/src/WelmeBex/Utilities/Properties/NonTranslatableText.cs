namespace WelmeBex.Utilities.Properties {
    
    // The texts of this library that are never translated; none survives, so each is its own
    // key (kept with the other texts in Resources.resx).
    internal static class NonTranslatableText {
        
        internal static string WebsiteUrl {
            get {
                return Resources.ResourceManager.GetString("WebsiteUrl", Resources.Culture);
            }
        }
        
        internal static string ProOptionUrl {
            get {
                return Resources.ResourceManager.GetString("ProOptionUrl", Resources.Culture);
            }
        }
        
        internal static string TouchScanUrl {
            get {
                return Resources.ResourceManager.GetString("TouchScanUrl", Resources.Culture);
            }
        }
    }
}

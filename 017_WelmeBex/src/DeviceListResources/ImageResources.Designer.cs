/*
 * The images of the main window, its pages and dialogs. The first commit holds none of them, so
 * each is a blank placeholder of the size it is shown at (ImageResources.resx, Images/).
 */
namespace DeviceListResources {
    using System.Globalization;
    using System.Resources;

    internal static class ImageResources {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("DeviceListResources.ImageResources", typeof(ImageResources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap Bitmap002 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap002", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap003 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap003", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap009 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap009", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap011 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap011", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap012 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap012", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap013 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap013", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap015 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap015", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap017 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap017", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap018 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap018", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap019 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap019", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap021 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap021", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap025 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap025", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap026 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap026", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap027 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap027", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap028 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap028", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap030 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap030", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap031 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap031", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap038 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap038", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap040 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap040", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap042 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap042", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap044 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap044", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap047 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap047", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap048 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap048", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap050 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap050", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap051 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap051", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap052 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap052", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap053 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap053", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap055 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap055", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap056 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap056", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap059 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap059", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap061 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap061", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap063 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap063", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap067 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap067", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap068 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap068", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap070 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap070", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap071 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap071", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap077 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap077", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap078 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap078", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap080 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap080", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap081 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap081", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap082 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap082", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap084 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap084", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap089 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap089", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap091 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap091", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap092 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap092", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap093 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap093", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap094 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap094", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap095 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap095", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap096 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap096", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap104 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap104", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap107 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap107", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap113 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap113", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap116 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap116", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap117 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap117", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap118 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap118", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap119 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap119", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap121 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap121", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap123 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap123", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap126 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap126", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap130 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap130", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap132 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap132", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap135 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap135", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap136 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap136", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap137 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap137", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap138 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap138", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap139 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap139", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap140 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap140", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap141 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap141", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap142 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap142", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap143 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap143", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap145 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap145", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap147 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap147", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap150 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap150", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap152 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap152", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap158 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap158", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap159 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap159", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap163 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap163", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap164 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap164", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap165 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap165", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap171 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap171", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap173 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap173", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap178 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap178", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap179 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap179", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Bitmap182 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap182", resourceCulture);
            }
        }

        internal static System.Drawing.Icon Icon014 {
            get {
                return (System.Drawing.Icon)ResourceManager.GetObject("Icon014", resourceCulture);
            }
        }

        internal static System.Drawing.Icon Icon120 {
            get {
                return (System.Drawing.Icon)ResourceManager.GetObject("Icon120", resourceCulture);
            }
        }

        internal static System.Drawing.Icon Icon177 {
            get {
                return (System.Drawing.Icon)ResourceManager.GetObject("Icon177", resourceCulture);
            }
        }
    }
}

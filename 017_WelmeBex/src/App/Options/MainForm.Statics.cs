using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App.Text;

namespace App.Options {
    /// <summary>
    /// The main window's static part: the program's title, version and folders, which the rest of
    /// the program reads without a window.
    /// </summary>
    public partial class MainForm : Form {
        private static string title;
        private static Form mainForm;
        private static bool licenseChecked;
        private static string appDataDirectory;
        private static string userDocumentsDirectory;
        private static Version productVersion;
        private static string privacyPolicyUrl;
        private static string companyFolderName;
        private static string editionName;
        private static TimeSpan validationInterval;
        private static string licensingAssemblyName;
        private static byte[] licensingPublicKeyToken;
        private static string licensingFileName;
        private static string tamperNotice;
        private static string pluginFolderName;
        private bool isAppAutomaticallyClosing;

        /// <summary>
        /// Cached after the first read. This assumes the assembly carries an
        /// AssemblyTitleAttribute.
        /// </summary>
        public static string AppTitle {
            get {
                if (string.IsNullOrEmpty(title)) {
                    var asmTitle = (AssemblyTitleAttribute[])Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), true);
                    title = asmTitle[0].Title;
                }

                return title;
            }
        }

        public static string AppCaption {
            get {
                return string.Format((string)StringDecoder.DecodeText773(), AppTitle);
            }
        }

        public static Form MainFormReference {
            get {
                return mainForm;
            }
        }

        internal static bool IsLicenseChecked {
            get {
                return licenseChecked;
            }

            private set {
                licenseChecked = value;
            }
        }

        /// <summary>
        /// Cached after the first call. The folder under CommonApplicationData is created if it is
        /// missing.
        /// </summary>
        public static string AppDataDirectory {
            get {
                if (string.IsNullOrEmpty(appDataDirectory)) {
                    string folderRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), AppTitle);
                    Infrastructure.DirectoryHelper.EnsureDirectory(folderRoot);
                    appDataDirectory = folderRoot;
                }
                return appDataDirectory;
            }
        }

        /// <summary>
        /// Not cached; the folder is ensured on every access.
        /// </summary>
        private static string DefaultUpdateHostRootDataPath {
            get {
                string folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), companyFolderName);
                Infrastructure.DirectoryHelper.EnsureDirectory(folderPath);
                return folderPath;
            }
        }

        public static string UserDocumentsDirectory {
            get {
                if (string.IsNullOrEmpty(userDocumentsDirectory)) {
                    string folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), AppTitle);
                    DirectoryInfo directoryInfo = new DirectoryInfo(folderPath);
                    if (!directoryInfo.Exists)
                        directoryInfo.Create();
                    userDocumentsDirectory = folderPath;
                }
                return userDocumentsDirectory;
            }
        }

        /// <summary>
        /// The help file's name; it lies beside the program.
        /// </summary>
        public static string HelpFileName {
            get {
                return (string)StringDecoder.HelpFileName();
            }
        }

        internal static Version CurrentVersion {
            get {
                return productVersion;
            }
        }

        /// <summary>
        /// Sets the flag first so OnClosing skips the close prompt.
        /// </summary>
        public static void CloseMainForm() {
            ((MainForm)mainForm).isAppAutomaticallyClosing = true;
            mainForm.Close();
        }

        static MainForm() {
            title = null;
            mainForm = null;
            productVersion = Assembly.GetExecutingAssembly().GetName().Version;
            privacyPolicyUrl = (string)StringDecoder.DecodeText682();
            companyFolderName = (string)StringDecoder.DecodeText683();
            editionName = (string)StringDecoder.DecodeText684();
            // 10 minutes between automatic licence revalidations.
            validationInterval = new TimeSpan(0, 10, 0);
            licensingAssemblyName = (string)StringDecoder.DecodeText685();
            licensingPublicKeyToken = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            licensingFileName = (string)StringDecoder.DecodeText686();
            tamperNotice = (string)StringDecoder.DecodeText687();
            pluginFolderName = (string)StringDecoder.DecodeText688();
        }
    }
}

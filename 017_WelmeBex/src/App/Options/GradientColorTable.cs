/*
 * Holds the colors the toolbar is painted with and the update check together with its download and
 * installer state. GradientColorTable feeds a border color and three gradient stops to the
 * WinForms professional renderer and round-trips them through XML using the color text helpers of
 * ColorSchemeBase. UpdateChecker reads a release XML feed, compares its version with the running
 * one, and packs the result into a Downloader. Downloader exposes that result, raises progress
 * events to its subscribers, and starts an external installer process from a path under the temp
 * folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Xml;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Text;
using Licensing;

namespace App.Options
{
    /// <summary>
    /// this class is used to color the toolbar
    /// </summary>
    public class GradientColorTable : ProfessionalColorTable
    {
        private Color borderColor;

        private Color _ToolStripGradientBegin = Color.FromArgb(255, 227, 239, 255);

        private Color _ToolStripGradientMiddle = Color.FromArgb(255, 202, 225, 252);

        private Color _ToolStripGradientEnd = Color.FromArgb(255, 123, 164, 224);

        /// <summary>
        /// All four colors come from the caller, so a table built here never keeps the field
        /// initializer values.
        /// </summary>
        public GradientColorTable(Color _ToolStripBorder, Color ToolStripGradientBegin, Color ToolStripGradientMiddle, Color ToolStripGradientEnd)
        {
            borderColor = _ToolStripBorder;
            _ToolStripGradientBegin = ToolStripGradientBegin;
            _ToolStripGradientMiddle = ToolStripGradientMiddle;
            _ToolStripGradientEnd = ToolStripGradientEnd;
        }

        /// <summary>
        /// BorderColor is not an override of the base table, so the renderer does not read it on
        /// its own; only WriteXml and the caller see it.
        /// </summary>
        public Color BorderColor => borderColor;

        public override Color ToolStripGradientBegin => _ToolStripGradientBegin;

        public override Color ToolStripGradientMiddle => _ToolStripGradientMiddle;

        public override Color ToolStripGradientEnd => _ToolStripGradientEnd;

        /// <summary>
        /// Writes four sibling elements (border, begin, middle, end), each tagged with the same
        /// attribute holding the name of HighlightTarget.Color. FromXml looks up the same four
        /// element names, so the two methods must keep matching keys.
        /// </summary>
        public void WriteXml(XmlWriter xmlwrt, System.Globalization.CultureInfo culture)
        {
            xmlwrt.WriteStartElement((string)StringDecoder.fcs());
            xmlwrt.WriteAttributeString((string)StringDecoder.epv(), HighlightTarget.Color.ToString());
            xmlwrt.WriteString(ColorSchemeBase.ColorToString(borderColor));
            xmlwrt.WriteEndElement();
            xmlwrt.WriteStartElement((string)StringDecoder.fcy());
            xmlwrt.WriteAttributeString((string)StringDecoder.epv(), HighlightTarget.Color.ToString());
            xmlwrt.WriteString(ColorSchemeBase.ColorToString(_ToolStripGradientBegin));
            xmlwrt.WriteEndElement();
            xmlwrt.WriteStartElement((string)StringDecoder.fcz());
            xmlwrt.WriteAttributeString((string)StringDecoder.epv(), HighlightTarget.Color.ToString());
            xmlwrt.WriteString(ColorSchemeBase.ColorToString(_ToolStripGradientMiddle));
            xmlwrt.WriteEndElement();
            xmlwrt.WriteStartElement((string)StringDecoder.fda());
            xmlwrt.WriteAttributeString((string)StringDecoder.epv(), HighlightTarget.Color.ToString());
            xmlwrt.WriteString(ColorSchemeBase.ColorToString(_ToolStripGradientEnd));
            xmlwrt.WriteEndElement();
        }

        /// <summary>
        /// A null node returns the shared DefaultTheme instance rather than a new table. If any of
        /// the four child elements is missing, the indexer yields null and reading InnerText throws
        /// a NullReferenceException.
        /// </summary>
        public static GradientColorTable FromXml(XmlNode element, System.Globalization.CultureInfo culture)
        {
            if (element == null)
            {
                return DefaultTheme;
            }

            return new GradientColorTable(ColorSchemeBase.ParseColor(element[(string)StringDecoder.fcs()].InnerText), ColorSchemeBase.ParseColor(element[(string)StringDecoder.fcy()].InnerText), ColorSchemeBase.ParseColor(element[(string)StringDecoder.fcz()].InnerText), ColorSchemeBase.ParseColor(element[(string)StringDecoder.fda()].InnerText));
        }

        /// <summary>
        /// SystemColors values follow the current Windows color settings, so this theme adapts to
        /// the system palette; GrayTheme uses fixed named colors.
        /// </summary>
        public static readonly GradientColorTable DefaultTheme = new GradientColorTable(Color.Black, SystemColors.ControlLightLight, SystemColors.Control, SystemColors.ControlDark);

        public static readonly GradientColorTable GrayTheme = new GradientColorTable(Color.White, Color.Gainsboro, Color.DarkGray, Color.DimGray);
    }

    /// <summary>
    /// Subclasses get three gradient colors and XML read and write of them; the parameterless
    /// constructor leaves all three empty until ReadXml fills them.
    /// </summary>
    public abstract class ColorSchemeBase
    {
        protected Color startColor;

        protected Color middleColor;

        protected Color endColor;

        public ColorSchemeBase(Color start, Color middle, Color end)
        {
            startColor = start;
            middleColor = middle;
            endColor = end;
        }

        public ColorSchemeBase()
        {
        }

        public Color StartColor => startColor;

        public Color MiddleColor => middleColor;

        public Color EndColor => endColor;

        /// <summary>
        /// Accepts two forms: four comma-separated parts, each with a two-character prefix, or a
        /// color name. For "A=255, R=10, G=20, B=30" the parts trim and drop their prefixes to 255,
        /// 10, 20, 30, giving an opaque color. Non-numeric parts make Convert throw, and values
        /// outside 0–255 make FromArgb throw.
        /// </summary>
        public static Color ParseColor(string value)
        {
            Color color = Color.Blue;
            string[] array = value.Split(',');
            if (array != null && array.Length == 4)
            {
                for (int i = 0; i < 4; i++)
                {
                    array[i] = array[i].Trim();
                    // Assumes each part is at least two characters long; a shorter part makes
                    // Remove throw.
                    array[i] = array[i].Remove(0, 2);
                }

                int alpha = Convert.ToInt32(array[0]);
                int red = Convert.ToInt32(array[1]);
                int green = Convert.ToInt32(array[2]);
                int blue = Convert.ToInt32(array[3]);
                color = Color.FromArgb(alpha, red, green, blue);
            }
            else
            {
                // Any input that does not split into exactly four parts is taken as a color name;
                // an unknown name gives a color with zero ARGB values rather than an error.
                color = Color.FromName(value);
            }

            return color;
        }

        /// <summary>
        /// Strips fixed substrings from Color.ToString() so that the text left over can be read
        /// back by ParseColor.
        /// </summary>
        public static string ColorToString(Color value)
        {
            return value.ToString().Replace((string)StringDecoder.fcv(), (string)null).Replace((string)StringDecoder.fcw(), (string)null).Replace((string)StringDecoder.fcx(), (string)null).Trim();
        }

        public virtual void WriteXml(XmlWriter xmlwrt, System.Globalization.CultureInfo culture)
        {
            xmlwrt.WriteStartElement((string)StringDecoder.fcs());
            xmlwrt.WriteAttributeString((string)StringDecoder.epv(), HighlightTarget.Color.ToString());
            xmlwrt.WriteString(ColorToString(startColor));
            xmlwrt.WriteEndElement();
            xmlwrt.WriteStartElement((string)StringDecoder.fct());
            xmlwrt.WriteAttributeString((string)StringDecoder.epv(), HighlightTarget.Color.ToString());
            xmlwrt.WriteString(ColorToString(middleColor));
            xmlwrt.WriteEndElement();
            xmlwrt.WriteStartElement((string)StringDecoder.fcu());
            xmlwrt.WriteAttributeString((string)StringDecoder.epv(), HighlightTarget.Color.ToString());
            xmlwrt.WriteString(ColorToString(endColor));
            xmlwrt.WriteEndElement();
        }

        /// <summary>
        /// Reads the same three element names that WriteXml writes. A missing element throws a
        /// NullReferenceException, and any colors already assigned stay changed.
        /// </summary>
        public virtual void ReadXml(XmlNode element, System.Globalization.CultureInfo culture)
        {
            startColor = ParseColor(element[(string)StringDecoder.fcs()].InnerText);
            middleColor = ParseColor(element[(string)StringDecoder.fct()].InnerText);
            endColor = ParseColor(element[(string)StringDecoder.fcu()].InnerText);
        }
    }

    internal class UpdateChecker
    {
        private static readonly string baseUrl = (string)StringDecoder.fco();

        /// <summary>
        /// All three feed URLs are built from the same base address and the application title, so
        /// they change together with the title.
        /// </summary>
        private static string ReleaseInfoUrl => string.Format((string)StringDecoder.fcr(), baseUrl, MainForm.AppTitle);

        private static string ChangeLogUrl => string.Format((string)StringDecoder.fcq(), baseUrl, MainForm.AppTitle);

        private static string MessageUrl => string.Format((string)StringDecoder.fcp(), baseUrl, MainForm.AppTitle);

        /// <summary>
        /// A failure to fetch or parse the release feed propagates to the caller. A malformed
        /// version text makes new Version throw. Only the message fetch is wrapped so that its
        /// failure is silent. When the feed has no version node, the current version is reported
        /// and no update is flagged.
        /// </summary>
        internal static async Task<Downloader> CheckForUpdatesAsync(bool includePreRelease = true)
        {
            bool updateAvailable = false;
            Version releaseVersion = MainForm.CurrentVersion;
            string downloadUrl = null;
            string message = null;
            HttpClient client = App.Updates.HttpClientProvider.GetClient();
            Stream release = await client.GetStreamAsync(ReleaseInfoUrl);
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(release);
                XmlNode node = xmlDoc.SelectSingleNode((string)StringDecoder.fky());
                if (node != null)
                {
                    releaseVersion = new Version(node.InnerText);
                    // Strictly greater, so an equal version is not an update.
                    updateAvailable = releaseVersion > MainForm.CurrentVersion;
                }

                if (xmlDoc.SelectSingleNode((string)StringDecoder.fkz()) != null)
                {
                    XmlNodeList Data = xmlDoc.SelectNodes((string)StringDecoder.fla());
                    if (Data != null)
                    {
                        string[] array = new string[Data.Count];
                        // When several nodes carry the matching attribute value, the last one wins
                        // as the download URL.
                        for (int i = 0; i < Data.Count; i++)
                        {
                            array[i] = Data[i].InnerText;
                            if (Data[i].Attributes[(string)StringDecoder.flb()] != null && Data[i].Attributes[(string)StringDecoder.flb()].InnerText.Equals(StringDecoder.flc()))
                            {
                                downloadUrl = array[i];
                            }
                        }
                    }
                }
            }
            finally
            {
                // Disposing in finally releases the network stream even when Load or
                // SelectSingleNode throws.
                if (release != null)
                {
                    ((IDisposable)release).Dispose();
                }
            }

            // The message is fetched only when an update exists and includePreRelease is true. Any
            // error leaves message null instead of failing the whole check.
            if (updateAvailable && includePreRelease)
            {
                try
                {
                    Stream async = await client.GetStreamAsync(MessageUrl);
                    StreamReader reader = new StreamReader(async);
                    try
                    {
                        message = await reader.ReadToEndAsync();
                    }
                    finally
                    {
                        if (reader != null)
                        {
                            ((IDisposable)reader).Dispose();
                        }
                    }
                }
                catch
                {
                }
            }

            return new Downloader(updateAvailable, releaseVersion, ChangeLogUrl, downloadUrl, message);
        }
    }

    internal partial class Downloader : ProgressReporterBase
    {
        private readonly bool updateAvailable;

        private readonly Version latestVersion;

        private readonly string changelogUrl;

        private readonly string releaseNotes;

        private string installerPath;

        private readonly string checksum;

        private bool downloaded;

        private EventHandler<System.ComponentModel.ProgressChangedEventArgs> progressHandler;

        /// <summary>
        /// Builds a folder under the user temp path named after the application title, hands it to
        /// EnsureDirectory, and returns what that call gives back.
        /// </summary>
        private static string GetDownloadPath()
        {
            return Infrastructure.DirectoryHelper.EnsureDirectory(Path.Combine(Path.GetTempPath(), MainForm.AppTitle));
        }

        /// <summary>
        /// Throws when no installer path is set. Otherwise it runs a helper executable from the
        /// application folder with the installer path and app title as arguments. When
        /// Process.Start reports a started process, the main form is closed. When it returns false,
        /// an exception is thrown.
        /// </summary>
        internal void RunInstaller()
        {
            string msiNewInstalllocation = InstallerPath;
            if (string.IsNullOrEmpty(msiNewInstalllocation))
            {
                throw new InvalidOperationException((string)StringDecoder.fck());
            }

            using (Process process = new Process())
            {
                process.StartInfo.FileName = Path.Combine(Application.StartupPath, (string)StringDecoder.fcl());
                process.StartInfo.Arguments = string.Format((string)StringDecoder.fcm(), msiNewInstalllocation, MainForm.AppTitle);
                if (process.Start())
                {
                    MainForm.CloseMainForm();
                    return;
                }

                throw new Exception((string)StringDecoder.fcn());
            }
        }

        /// <summary>
        /// Add and remove use a compare-exchange loop instead of a lock. Each pass combines or
        /// removes the handler on a snapshot and retries if another thread replaced progressHandler
        /// in the meantime. That way no concurrent subscription is lost.
        /// </summary>
        internal event EventHandler<System.ComponentModel.ProgressChangedEventArgs> DownloadProgress
        {
            add
            {
                EventHandler<System.ComponentModel.ProgressChangedEventArgs> eventHandler = progressHandler;
                EventHandler<System.ComponentModel.ProgressChangedEventArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<System.ComponentModel.ProgressChangedEventArgs> value2 = (EventHandler<System.ComponentModel.ProgressChangedEventArgs>)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref progressHandler, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<System.ComponentModel.ProgressChangedEventArgs> eventHandler = progressHandler;
                EventHandler<System.ComponentModel.ProgressChangedEventArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<System.ComponentModel.ProgressChangedEventArgs> value2 = (EventHandler<System.ComponentModel.ProgressChangedEventArgs>)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref progressHandler, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// flag this is a new version of the software available for update
        /// </summary>
        internal bool IsUpdateAvailable => updateAvailable;

        /// <summary>
        /// this is the new release version available
        /// </summary>
        internal Version LatestVersion => latestVersion;

        public string ChangelogUrl => changelogUrl;

        public string ReleaseNotes => releaseNotes;

        private string InstallerPath
        {
            get
            {
                return installerPath;
            }
            set
            {
                installerPath = value;
            }
        }

        internal string Checksum => checksum;

        /// <summary>
        /// The setter is private, so only code inside Downloader can mark the download as finished.
        /// </summary>
        internal bool IsDownloaded
        {
            get
            {
                return downloaded;
            }
            private set
            {
                downloaded = value;
            }
        }

        public Downloader(bool flag, Version version, string changeLogUrl, string downloadUrl, string s)
        {
            updateAvailable = flag;
            latestVersion = version;
            changelogUrl = changeLogUrl;
            releaseNotes = downloadUrl;
            checksum = s;
        }

        /// <summary>
        /// Only the percentage is passed on; total and itemsDownloaded are dropped, and the event
        /// carries no user state.
        /// </summary>
        public override void ReportProgress(int value, long total, long itemsDownloaded)
        {
            RaiseProgressChanged(new System.ComponentModel.ProgressChangedEventArgs(value, null));
        }

        protected void RaiseProgressChanged(System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Copying the delegate to a local first means a subscriber that unsubscribes after the
            // null check cannot make the call hit null.
            EventHandler<System.ComponentModel.ProgressChangedEventArgs> handler = progressHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// The installer keeps the file name of its download URL, which the constructor stores in
        /// ReleaseNotes.
        /// </summary>
        private string GetInstallerPath()
        {
            // For a URL whose path ends in /files/setup.msi, LocalPath gives "/files/setup.msi"
            // and GetFileName gives "setup.msi", which is joined to the temp download folder. A
            // value that is not an absolute URI makes the Uri constructor throw.
            return Path.Combine(GetDownloadPath(), Path.GetFileName(new Uri(ReleaseNotes).LocalPath));
        }
    }
}

/*
 * Holds program settings and moves them to and from XML. Each settings class keeps private fields
 * with defaults and pairs a WriteXml, which emits one child element per value under an element the
 * caller has already opened, with a ReadXml that walks a node's children and matches each element
 * name against a StringDecoder call. AppOptions nests a DaySchedule and a FilePath by opening
 * their wrapper element and handing the writer or node to them. Readers start from defaults and
 * overwrite only the elements they recognise, so absent or unknown elements leave defaults in
 * place. SettingsFile separately wraps a Units.UnitOptions store that is loaded from and saved to
 * a file path.
 */
namespace App.Options
{
    using System;
    using System.Globalization;
    using System.Xml;
    using App.Text;
    using App.Updates;
    using Licensing;

    /// <summary>Miscellaneous program settings.</summary>
    public class AppOptions
    {
        private bool enabled;
        private ThemeMode period;
        private int retryCount;
        private bool autoStart;
        private bool showGrid;
        private RefreshRate sampleRate;
        private bool exportMetadata;
        private bool includeHidden;
        private int timeout;
        private bool showToolbar;
        private CultureInfo culture;
        private bool useDarkTheme;
        private bool showTooltips;
        private bool checkUpdates;
        private bool logErrors;
        private bool compressOutput;
        private bool enableSound;
        private bool confirmExit;
        private bool showPreview;
        private bool allowBackup;
        private DateTime lastSync;
        /// <summary>
        /// Starts as null and is set only through the private setter, which ReadXml uses; WriteXml
        /// emits it only when it is non-empty.
        /// </summary>
        private string signature;
        /// <summary>
        /// Field initializers run before the constructor body, so schedule, autoRefresh and paths
        /// already hold their values when the constructor assigns the rest.
        /// </summary>
        private DaySchedule schedule = new DaySchedule();
        private bool autoRefresh = true;
        /// <summary>
        /// Schedule and Paths have no setters, so these two instances live as long as the options
        /// object and ReadXml fills them in place.
        /// </summary>
        private FilePath paths = new FilePath();

        /// <summary>Initializes a new instance of the <see cref="AppOptions"/> class.</summary>
        internal AppOptions()
        {
            // Sets the defaults that any element missing from the XML falls back to. Fields not
            // assigned here (showGrid, includeHidden, timeout, showPreview, signature) keep the
            // language defaults false, 0 or null unless an initializer above sets them.
            this.enabled = false;
            retryCount = 0;
            autoStart = true;
            exportMetadata = false;
            period = ThemeMode.Day;
            sampleRate = RefreshRate.PIDsPerSecond;
            ShowToolbar = true;
            // Captures the thread's culture at the moment of construction, which ReadXml replaces
            // if the file names one.
            Culture = CultureInfo.CurrentCulture;
            UseDarkTheme = true;
            ShowTooltips = true;
            CheckUpdates = true;
            LogErrors = true;
            CompressOutput = false;
            EnableSound = false;
            ConfirmExit = true;
            AllowBackup = true;
            // A fixed UTC instant serves as the "not yet synced" starting value, and it is written
            // back through DateHelper like any other LastSync.
            LastSync = new DateTime(2010, 1, 1, 1, 1, 1, DateTimeKind.Utc);
        }

        public bool Enabled
        {
            get
            {
                return this.enabled;
            }

            set
            {
                this.enabled = value;
            }
        }

        public ThemeMode Period
        {
            get
            {
                return period;
            }

            set
            {
                period = value;
            }
        }

        /// <summary>Gets the settings related to recording only a portion of the day.</summary>
        public DaySchedule Schedule
        {
            get
            {
                return schedule;
            }
        }

        public int RetryCount
        {
            get
            {
                return retryCount;
            }

            // Negative values are dropped without an error and the previous value stays: with
            // retryCount at 3, setting -1 leaves 3, while setting 0 stores 0.
            set
            {
                if (value >= 0)
                {
                    retryCount = value;
                }
            }
        }

        public bool AutoStart
        {
            get
            {
                return autoStart;
            }

            set
            {
                autoStart = value;
            }
        }

        public bool AutoRefresh
        {
            get
            {
                return autoRefresh;
            }

            set
            {
                autoRefresh = value;
            }
        }

        public bool ShowGrid
        {
            get
            {
                return showGrid;
            }

            set
            {
                showGrid = value;
            }
        }

        public RefreshRate SampleRate
        {
            get
            {
                return sampleRate;
            }

            set
            {
                sampleRate = value;
            }
        }

        public bool ExportMetadata
        {
            get
            {
                return exportMetadata;
            }

            set
            {
                exportMetadata = value;
            }
        }

        public bool IncludeHidden
        {
            get
            {
                return includeHidden;
            }

            set
            {
                includeHidden = value;
            }
        }

        /// <summary>
        /// Unlike RetryCount, this setter stores any int, negative values included.
        /// </summary>
        public int Timeout
        {
            get
            {
                return timeout;
            }

            set
            {
                timeout = value;
            }
        }

        public FilePath Paths
        {
            get
            {
                return paths;
            }
        }

        public bool ShowToolbar
        {
            get
            {
                return showToolbar;
            }

            set
            {
                showToolbar = value;
            }
        }

        /// <summary>Gets or sets the language.</summary>
        public CultureInfo Culture
        {
            get
            {
                return culture;
            }

            set
            {
                culture = value;
            }
        }

        public bool UseDarkTheme
        {
            get
            {
                return useDarkTheme;
            }

            set
            {
                useDarkTheme = value;
            }
        }

        public bool ShowTooltips
        {
            get
            {
                return showTooltips;
            }

            set
            {
                showTooltips = value;
            }
        }

        public bool CheckUpdates
        {
            get
            {
                return checkUpdates;
            }

            set
            {
                checkUpdates = value;
            }
        }

        public bool LogErrors
        {
            get
            {
                return logErrors;
            }

            set
            {
                logErrors = value;
            }
        }

        public bool CompressOutput
        {
            get
            {
                return compressOutput;
            }

            set
            {
                compressOutput = value;
            }
        }

        public bool EnableSound
        {
            get
            {
                return enableSound;
            }

            set
            {
                enableSound = value;
            }
        }

        public bool ConfirmExit
        {
            get
            {
                return confirmExit;
            }

            set
            {
                confirmExit = value;
            }
        }

        public bool ShowPreview
        {
            get
            {
                return showPreview;
            }

            set
            {
                showPreview = value;
            }
        }

        public bool AllowBackup
        {
            get
            {
                return allowBackup;
            }

            set
            {
                allowBackup = value;
            }
        }

        public DateTime LastSync
        {
            get
            {
                return lastSync;
            }

            set
            {
                lastSync = value;
            }
        }

        /// <summary>
        /// Read-only from outside the class. It round-trips through XML only when non-empty,
        /// because WriteXml skips the element otherwise.
        /// </summary>
        public string Signature
        {
            get
            {
                return signature;
            }

            private set
            {
                signature = value;
            }
        }

        /// <summary>Serialize data for saving to XML file.</summary>
        /// <param name="xw">XML stream.</param>
        /// <param name="fmi">Format provider.</param>
        public void WriteXml(System.Xml.XmlWriter xw, CultureInfo fmi)
        {
            // Writes each value as its own element in a fixed order. ReadXml matches by name, so
            // the order here does not have to match the order of the cases there.
            xw.WriteStartElement((string)StringDecoder.fev());
            // bool.ToString ignores the format provider and always produces "True" or "False",
            // which bool.Parse in ReadXml accepts back.
            xw.WriteString(this.enabled.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.drw());
            xw.WriteString(retryCount.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.fey());
            xw.WriteString(autoStart.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.few());
            xw.WriteString(autoRefresh.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.ffa());
            xw.WriteString(showGrid.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.ffd());
            xw.WriteString(exportMetadata.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.fff());
            xw.WriteString(IncludeHidden.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.ffg());
            // Enums are stored by their member name via ToString; ReadXml converts them back with
            // Enum.TryParse.
            xw.WriteString(period.ToString());
            xw.WriteEndElement();
            // Opens the wrapper element, lets DaySchedule write its own children inside it, then
            // closes it; ReadXml hands this same element to schedule.ReadXml.
            xw.WriteStartElement((string)StringDecoder.fez());
            schedule.WriteXml(xw, fmi);
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.ffh());
            xw.WriteString(Timeout.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.ffj());
            xw.WriteString(sampleRate.ToString());
            xw.WriteEndElement();
            // Same wrapping pattern as the schedule: FilePath writes only its inner element and
            // this method supplies the outer one.
            xw.WriteStartElement((string)StringDecoder.ffe());
            paths.WriteXml(xw, fmi);
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.ffk());
            xw.WriteString(ShowToolbar.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.ffl());
            // CultureInfo.ToString returns the culture name, such as "de-DE", which the
            // CultureInfo constructor in ReadXml accepts again.
            xw.WriteString(Culture.ToString());
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.ffi());
            xw.WriteString(UseDarkTheme.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.ffm());
            xw.WriteString(ShowTooltips.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.ffn());
            xw.WriteString(CheckUpdates.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.ffb());
            xw.WriteString(LogErrors.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.fex());
            xw.WriteString(CompressOutput.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.ffo());
            xw.WriteString(EnableSound.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.ffp());
            xw.WriteString(ConfirmExit.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.ffc());
            xw.WriteString(ShowPreview.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.ffq());
            xw.WriteString(AllowBackup.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.ffr());
            // LastSync goes through DateHelper.FormatUtc here and DateHelper.ParseUtc on reading,
            // so the two helpers must stay compatible.
            xw.WriteString(DateHelper.FormatUtc(LastSync));
            xw.WriteEndElement();

            // The signature element is optional. A null or empty value writes nothing, and on
            // reading the property then keeps its null default.
            string t = this.Signature;
            if (!string.IsNullOrEmpty(t))
            {
                xw.WriteStartElement((string)StringDecoder.ffs());
                xw.WriteString(t);
                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Deserializes the specified XML node.
        /// </summary>
        /// <param name="x">The XML node to deserialize.</param>
        /// <param name="fmi">Format provider.</param>
        /// <returns>A <see cref="AppOptions"/> instance with the deserialized data.</returns>
        public static AppOptions ReadXml(XmlNode x, CultureInfo fmi)
        {
            // A fresh default instance is the base, so a node with no recognised children yields
            // exactly the constructor's defaults.
            AppOptions instance = new AppOptions();

            // Each child overwrites whatever an earlier child with the same name set. A repeated
            // schedule or paths element is read into the same nested object again.
            foreach (XmlNode xn in x.ChildNodes)
            {
                // The when guards are tried top to bottom and each one calls StringDecoder.
                // Children whose names match no guard fall through the switch and are ignored.
                switch (xn.Name)
                {
                    case string name when name == (string)StringDecoder.fev():
                        // bool.Parse accepts "true" or "false" in any case with surrounding
                        // whitespace, and throws FormatException on anything else. The exception
                        // leaves ReadXml, so no instance is returned.
                        instance.enabled = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.drw():
                        // Assigns the field directly, so the non-negative filter in the RetryCount
                        // setter is not applied to loaded values. Unparseable text throws
                        // FormatException.
                        instance.retryCount = int.Parse(xn.InnerText, fmi);
                        break;
                    case string name when name == (string)StringDecoder.fey():
                        instance.autoStart = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.ffa():
                        instance.showGrid = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.few():
                        instance.autoRefresh = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.ffd():
                        instance.exportMetadata = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.fff():
                        instance.IncludeHidden = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.ffg():
                        {
                            // Enum.TryParse here is case-sensitive and also accepts numeric text.
                            // On failure period keeps the constructor's ThemeMode.Day rather than
                            // throwing.
                            if (Enum.TryParse(xn.InnerText, out ThemeMode mode))
                            {
                                instance.period = mode;
                            }

                            break;
                        }

                    case string name when name == (string)StringDecoder.fez():
                        // Passes this child node to the existing DaySchedule, which reads its own
                        // children from it.
                        instance.schedule.ReadXml(xn, fmi);
                        break;
                    case string name when name == (string)StringDecoder.ffh():
                        // Goes through the Timeout setter, which stores any int. Text that
                        // int.Parse cannot read with fmi throws.
                        instance.Timeout = int.Parse(xn.InnerText, fmi);
                        break;
                    case string name when name == (string)StringDecoder.ffj():
                        {
                            // An unrecognised rate name keeps the constructor default,
                            // RefreshRate.PIDsPerSecond.
                            if (Enum.TryParse(xn.InnerText, out RefreshRate type))
                            {
                                instance.sampleRate = type;
                            }

                            break;
                        }

                    case string name when name == (string)StringDecoder.ffe():
                        instance.paths.ReadXml(xn, fmi);
                        break;
                    case string name when name == (string)StringDecoder.ffk():
                        instance.ShowToolbar = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.ffl():
                        // An unknown culture name makes the CultureInfo constructor throw
                        // CultureNotFoundException, which ends the whole read.
                        instance.Culture = new CultureInfo(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.ffi():
                        instance.UseDarkTheme = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.ffm():
                        instance.ShowTooltips = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.ffn():
                        instance.CheckUpdates = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.ffb():
                        instance.LogErrors = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.fex():
                        instance.CompressOutput = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.ffo():
                        instance.EnableSound = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.ffp():
                        instance.ConfirmExit = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.ffc():
                        instance.ShowPreview = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.ffq():
                        instance.AllowBackup = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.ffr():
                        instance.LastSync = DateHelper.ParseUtc(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.ffs():
                        // This is the only place outside the property itself that sets Signature,
                        // since the setter is private.
                        instance.Signature = xn.InnerText;
                        break;
                }
            }

            return instance;
        }
    }

    /// <summary>
    /// Holds one Units.UnitOptions store and moves it to and from a file. Load picks between
    /// reading the file and starting from defaults.
    /// </summary>
    public class SettingsFile
    {
        private Units.UnitOptions store;

        /// <summary>Initializes a new instance of the <see cref="SettingsFile"/> class.</summary>
        public SettingsFile()
        {
            // Starts from UnitOptions.GetDefault(), using the result of its Clone() call as the
            // store.
            Store = Units.UnitOptions.GetDefault().Clone();
        }

        /// <summary>Initializes a new instance of the <see cref="SettingsFile"/> class.</summary>
        /// <param name="f">The settings store.</param>
        private SettingsFile(Units.UnitOptions f)
        {
            // Only Load uses this constructor, to wrap a store it has just read from disk.
            this.Store = f;
        }

        public Units.UnitOptions Store
        {
            get
            {
                return store;
            }

            set
            {
                store = value;
            }
        }

        /// <summary>
        /// Saving is delegated entirely to the store. Store may have been replaced through its
        /// public setter since construction.
        /// </summary>
        internal void SaveTo(string fileName)
        {
            this.Store.Save(fileName);
        }

        internal static SettingsFile Load(string fileName)
        {
            // File.Exists returns false for a null, empty or inaccessible path, so each of those
            // cases falls through to the default store instead of attempting a load.
            if (System.IO.File.Exists(fileName))
            {
                return new SettingsFile(Units.UnitOptions.Load(fileName));
            }

            // A missing file is not an error; the caller gets defaults and can save them later
            // with SaveTo.
            return new SettingsFile();
        }
    }

    /// <summary>Contains the settings for recording only a portion of the day.</summary>
    public class DaySchedule
    {
        /// <summary>
        /// Recording by time window is off until Active is set or read as true.
        /// </summary>
        private bool active;
        /// <summary>
        /// Only the time of day in start and end is written out; the 2009 date part carries no
        /// meaning, and a reload replaces it.
        /// </summary>
        private DateTime start = new DateTime(2009, 1, 1, 7, 0, 0);
        private DateTime end = new DateTime(2009, 1, 1, 20, 0, 0);

        /// <summary>Initializes a new instance of the <see cref="DaySchedule"/> class.</summary>
        internal DaySchedule()
        {
        }

        /// <summary>Gets or sets a value indicating whether to record only a portion of the day.</summary>
        public bool Active
        {
            get
            {
                return active;
            }

            set
            {
                active = value;
            }
        }

        /// <summary>Gets or sets the starting time.</summary>
        public DateTime Start
        {
            get
            {
                return start;
            }

            set
            {
                start = value;
            }
        }

        /// <summary>Gets or sets the end time.</summary>
        public DateTime End
        {
            get
            {
                return end;
            }

            set
            {
                end = value;
            }
        }

        /// <summary>Serialize data for saving to XML file.</summary>
        /// <param name="xw">XML stream.</param>
        /// <param name="fmi">Format provider.</param>
        public void WriteXml(XmlWriter xw, CultureInfo fmi)
        {
            // Active is written first with the invariant "True"/"False" text; only the times below
            // need a culture.
            xw.WriteStartElement((string)StringDecoder.fes());
            xw.WriteString(this.Active.ToString(fmi));
            xw.WriteEndElement();

            // ToLongTimeString formats with the thread's current culture, so the culture is
            // switched to fmi for the two time elements. ReadXml parses with the same fmi.
            CultureInfo oldStyle = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = fmi;
                xw.WriteStartElement((string)StringDecoder.fet());
                xw.WriteString(this.Start.ToLongTimeString());
                xw.WriteEndElement();
                xw.WriteStartElement((string)StringDecoder.feu());
                xw.WriteString(this.End.ToLongTimeString());
                xw.WriteEndElement();
            }
            finally
            {
                // The finally block restores the caller's culture even if a write throws, so the
                // swap never leaks out of this method.
                System.Threading.Thread.CurrentThread.CurrentCulture = oldStyle;
            }
        }

        /// <summary>
        /// Deserializes the specified XML node.
        /// </summary>
        /// <param name="x">The XML node to deserialize.</param>
        /// <param name="fmi">An <see cref="IFormatProvider"/> for numeric conversions.</param>
        public void ReadXml(XmlNode x, CultureInfo fmi)
        {
            // Descend the ConfigurationFile structure.
            foreach (XmlNode xn in x.ChildNodes)
            {
                // Unrecognised children are skipped. A repeated element overwrites the earlier
                // value.
                switch (xn.Name)
                {
                    case string name when name == (string)StringDecoder.fes():
                        this.Active = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.fet():
                        // The stored text holds a time only, so DateTime.Parse fills in the
                        // current date. For example, "07:00:00" read on any day yields that day at
                        // 7:00, not 2009-01-01.
                        this.Start = DateTime.Parse(xn.InnerText, fmi);
                        break;
                    case string name when name == (string)StringDecoder.feu():
                        this.End = DateTime.Parse(xn.InnerText, fmi);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Holds a single path string that is written as one element inside a wrapper opened by the
    /// caller (AppOptions).
    /// </summary>
    public class FilePath
    {
        /// <summary>
        /// Null until set or read; the fmi arguments of WriteXml and ReadXml do not affect it.
        /// </summary>
        private string path;

        /// <summary>Initializes a new instance of the <see cref="FilePath"/> class.</summary>
        internal FilePath()
        {
        }

        public string Path
        {
            get
            {
                return path;
            }

            set
            {
                path = value;
            }
        }

        /// <summary>Gets a value indicating whether the file exists.</summary>
        public bool Exists
        {
            get
            {
                // Checks the file system on every read with no caching. A null path gives false.
                return System.IO.File.Exists(this.path);
            }
        }

        /// <summary>Serialize data for saving to XML file.</summary>
        /// <param name="xw">XML stream.</param>
        /// <param name="fmi">Format provider.</param>
        public void WriteXml(System.Xml.XmlWriter xw, CultureInfo fmi)
        {
            // The path is written as plain element text, and XmlWriter escapes any markup
            // characters in it.
            xw.WriteStartElement((string)StringDecoder.fer());
            xw.WriteString(this.path);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Deserializes the specified XML node.
        /// </summary>
        /// <param name="x">The XML node to deserialize.</param>
        /// <param name="fmi">An <see cref="IFormatProvider"/> for numeric conversions.</param>
        public void ReadXml(XmlNode x, CultureInfo fmi)
        {
            // Descend the ConfigurationFile structure.
            foreach (XmlNode xn in x.ChildNodes)
            {
                // When several matching children exist, the last one read decides the path.
                if (xn.Name == (string)StringDecoder.fer())
                {
                    this.path = xn.InnerText;
                }
            }
        }
    }

    /// <summary>Contains the main window's position on the screen at exit.</summary>
    public class WindowLayout
    {
        private string title;
        private bool isDocked;
        private bool showOnStart;
        private bool isResizable = true;
        /// <summary>
        /// Defaults used when the saved layout has no state element or names an unknown state.
        /// </summary>
        private System.Windows.Forms.FormWindowState windowState = System.Windows.Forms.FormWindowState.Maximized;
        /// <summary>
        /// A 0-by-0 size and the (-1,-1) location stay in place whenever their elements are missing
        /// from the XML, which differs from the fallbacks used inside ReadXml.
        /// </summary>
        private System.Drawing.Size windowSize = new System.Drawing.Size(0, 0);
        private System.Drawing.Point location = new System.Drawing.Point(-1, -1);

        /// <summary>Initializes a new instance of the <see cref="WindowLayout"/> class.</summary>
        internal WindowLayout()
            : this(string.Empty, false, true)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="WindowLayout"/> class.</summary>
        /// <param name="title">The title.</param>
        /// <param name="isDocked">Whether the window is docked.</param>
        /// <param name="isResizable">Whether the window is resizable.</param>
        internal WindowLayout(string title, bool isDocked, bool isResizable)
        {
            // The parameterless constructor chains here with an empty title, not docked, and
            // resizable, leaving the other fields to their initializers.
            this.title = title;
            this.isDocked = isDocked;
            this.isResizable = isResizable;
        }

        public string Title
        {
            get
            {
                return title;
            }

            set
            {
                title = value;
            }
        }

        public bool IsDocked
        {
            get
            {
                return isDocked;
            }

            set
            {
                isDocked = value;
            }
        }

        public bool IsResizable
        {
            get
            {
                return isResizable;
            }

            set
            {
                isResizable = value;
            }
        }

        /// <summary>Gets or sets the window's state.</summary>
        public System.Windows.Forms.FormWindowState WindowState
        {
            get
            {
                return windowState;
            }

            set
            {
                windowState = value;
            }
        }

        /// <summary>Gets or sets the window's width and height.</summary>
        public System.Drawing.Size WindowSize
        {
            get
            {
                return windowSize;
            }

            set
            {
                windowSize = value;
            }
        }

        /// <summary>Gets or sets the point on the screen where the upper-left corner of the window is located.</summary>
        public System.Drawing.Point Location
        {
            get
            {
                return location;
            }

            set
            {
                location = value;
            }
        }

        public bool ShowOnStart
        {
            get
            {
                // Reports true only when both flags hold. For example, showOnStart true with
                // isResizable false reads as false, even though the stored flag stays true.
                return showOnStart && this.isResizable;
            }

            set
            {
                showOnStart = value;
            }
        }

        /// <summary>Serialize data for saving to XML file.</summary>
        /// <param name="xw">XML stream.</param>
        /// <param name="fmi">Format provider.</param>
        public void WriteXml(System.Xml.XmlWriter xw, CultureInfo fmi)
        {
            // Writes seven top-level elements. Size and location each get a wrapper holding two
            // numeric child elements formatted with fmi.
            xw.WriteStartElement((string)StringDecoder.feg());
            xw.WriteString(this.Title);
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.feh());
            xw.WriteString(isDocked.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.fei());
            xw.WriteString(isResizable.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.fej());
            xw.WriteString(windowState.ToString());
            xw.WriteEndElement();
            // Size is nested: a wrapper element containing width and then height, mirrored by the
            // inner loop in ReadXml.
            xw.WriteStartElement((string)StringDecoder.fek());
            xw.WriteStartElement((string)StringDecoder.fen());
            xw.WriteString(windowSize.Width.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.feo());
            xw.WriteString(windowSize.Height.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteEndElement();
            // Location uses the same two-child nesting, holding X and then Y.
            xw.WriteStartElement((string)StringDecoder.fel());
            xw.WriteStartElement((string)StringDecoder.fep());
            xw.WriteString(location.X.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.feq());
            xw.WriteString(location.Y.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.fem());
            // Persists the raw showOnStart field, not the ShowOnStart property, so the flag
            // survives a round trip even while isResizable is false.
            xw.WriteString(showOnStart.ToString(fmi));
            xw.WriteEndElement();
        }

        /// <summary>
        /// Deserializes the specified XML node.
        /// </summary>
        /// <param name="x">The XML node to deserialize.</param>
        /// <param name="fmi">An <see cref="IFormatProvider"/> for numeric conversions.</param>
        /// <returns>A <see cref="WindowLayout"/> instance with the deserialized data.</returns>
        public static WindowLayout ReadXml(XmlNode x, CultureInfo fmi)
        {
            // Starts from the parameterless constructor, so missing elements leave an empty title,
            // Maximized state, a 0-by-0 size and a (-1,-1) location.
            WindowLayout instance = new WindowLayout();

            // Descend the ConfigurationFile structure.
            foreach (XmlNode xn in x.ChildNodes)
            {
                switch (xn.Name)
                {
                    case string name when name == (string)StringDecoder.feg():
                        instance.Title = xn.InnerText;
                        break;
                    case string name when name == (string)StringDecoder.feh():
                        // Assigns fields directly. A bad boolean throws FormatException and ends
                        // the read.
                        instance.isDocked = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.fei():
                        instance.isResizable = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.fej():
                        {
                            if (Enum.TryParse(xn.InnerText, out System.Windows.Forms.FormWindowState state))
                            {
                                instance.WindowState = state;
                            }

                            break;
                        }

                    case string name when name == (string)StringDecoder.fek():
                        {
                            // Inside a size element, a missing child falls back to 200. A wrapper
                            // holding only a width of 800 yields 800 by 200, and an empty wrapper
                            // yields 200 by 200.
                            int width = 200, height = 200;

                            foreach (XmlNode xn2 in xn.ChildNodes)
                            {
                                switch (xn2.Name)
                                {
                                    case string childName when childName == (string)StringDecoder.fen():
                                        // int.Parse here is called without fmi, so it uses the
                                        // thread's current culture, and non-numeric text throws
                                        // FormatException.
                                        width = int.Parse(xn2.InnerText);
                                        break;
                                    case string childName when childName == (string)StringDecoder.feo():
                                        height = int.Parse(xn2.InnerText);
                                        break;
                                }
                            }

                            // Size is a value type, so a new Size is built and assigned whole,
                            // once all children of the wrapper have been read.
                            instance.windowSize = new System.Drawing.Size(width, height);
                            break;
                        }

                    case string name when name == (string)StringDecoder.fel():
                        {
                            // Inside a location element, a missing coordinate falls back to 0,
                            // whereas an absent location element keeps the field's (-1,-1).
                            int left = 0, top = 0;

                            foreach (XmlNode xn2 in xn.ChildNodes)
                            {
                                switch (xn2.Name)
                                {
                                    case string childName when childName == (string)StringDecoder.fep():
                                        left = int.Parse(xn2.InnerText);
                                        break;
                                    case string childName when childName == (string)StringDecoder.feq():
                                        top = int.Parse(xn2.InnerText);
                                        break;
                                }
                            }

                            instance.location = new System.Drawing.Point(left, top);
                            break;
                        }

                    case string name when name == (string)StringDecoder.fem():
                        // Restores the raw flag; the ShowOnStart getter still combines it with
                        // isResizable when it is read.
                        instance.showOnStart = bool.Parse(xn.InnerText);
                        break;
                }
            }

            return instance;
        }
    }

    /// <summary>
    /// Holds two flags, an ExportFormat mode, a host string and two WelmeBex logging enum values,
    /// with the same WriteXml/ReadXml round trip as the classes above.
    /// </summary>
    public class ConnectionOptions
    {
        private bool enabled;
        private bool verbose;
        private ExportFormat mode;
        private string host;
        private WelmeBex.Utilities.Logging.LoggingTrigger priority;
        private WelmeBex.Utilities.Logging.SampleTime limit;

        /// <summary>Initializes a new instance of the <see cref="ConnectionOptions"/> class.</summary>
        internal ConnectionOptions()
            : this(false, false, WelmeBex.Utilities.Logging.LoggingTrigger.PidFrame, WelmeBex.Utilities.Logging.SampleTime.ST_1000ms)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="ConnectionOptions"/> class.</summary>
        /// <param name="update">The enabled flag.</param>
        /// <param name="ignore">The verbose flag.</param>
        /// <param name="type">The priority.</param>
        /// <param name="subType">The limit.</param>
        internal ConnectionOptions(bool update, bool ignore, WelmeBex.Utilities.Logging.LoggingTrigger type, WelmeBex.Utilities.Logging.SampleTime subType)
        {
            // Parameters map by position: update to enabled, ignore to verbose, type to Priority,
            // subType to Limit. mode and host are not set here and keep their defaults.
            this.enabled = update;
            this.verbose = ignore;
            this.Priority = type;
            this.Limit = subType;
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }

            set
            {
                enabled = value;
            }
        }

        public bool Verbose
        {
            get
            {
                return verbose;
            }

            set
            {
                verbose = value;
            }
        }

        public ExportFormat Mode
        {
            get
            {
                return mode;
            }

            set
            {
                mode = value;
            }
        }

        public string Host
        {
            get
            {
                return host;
            }

            set
            {
                host = value;
            }
        }

        public WelmeBex.Utilities.Logging.LoggingTrigger Priority
        {
            get
            {
                return priority;
            }

            set
            {
                priority = value;
            }
        }

        public WelmeBex.Utilities.Logging.SampleTime Limit
        {
            get
            {
                return limit;
            }

            set
            {
                limit = value;
            }
        }

        /// <summary>Serialize data for saving to XML file.</summary>
        /// <param name="xw">XML stream.</param>
        /// <param name="fmi">Format provider.</param>
        public void WriteXml(System.Xml.XmlWriter xw, CultureInfo fmi)
        {
            // Each value becomes one element. Enums are written by member name, and Host is
            // written as text.
            xw.WriteStartElement((string)StringDecoder.feb());
            xw.WriteString(this.enabled.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.fec());
            xw.WriteString(this.verbose.ToString(fmi));
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.fed());
            xw.WriteString(this.mode.ToString());
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.fee());
            xw.WriteString(this.Host);
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.emj());
            xw.WriteString(this.Priority.ToString());
            xw.WriteEndElement();
            xw.WriteStartElement((string)StringDecoder.fef());
            xw.WriteString(this.Limit.ToString());
            xw.WriteEndElement();
        }

        /// <summary>
        /// Deserializes the specified XML node.
        /// </summary>
        /// <param name="x">The XML node to deserialize.</param>
        /// <param name="fmi">An <see cref="IFormatProvider"/> for numeric conversions.</param>
        /// <returns>A <see cref="ConnectionOptions"/> instance with the deserialized data.</returns>
        public static ConnectionOptions ReadXml(XmlNode x, CultureInfo fmi)
        {
            // The parameterless constructor supplies the fallbacks: both flags false, Priority
            // PidFrame and Limit ST_1000ms.
            ConnectionOptions instance = new ConnectionOptions();

            // Descend the ConfigurationFile structure.
            foreach (XmlNode xn in x.ChildNodes)
            {
                switch (xn.Name)
                {
                    case string name when name == (string)StringDecoder.feb():
                        instance.enabled = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.fec():
                        instance.verbose = bool.Parse(xn.InnerText);
                        break;
                    case string name when name == (string)StringDecoder.fed():
                        {
                            // Enum.TryParse failures keep the existing value here and in the two
                            // enum cases below, so an unknown name leaves the constructor default
                            // rather than throwing.
                            if (Enum.TryParse(xn.InnerText, out ExportFormat itemType))
                            {
                                instance.mode = itemType;
                            }

                            break;
                        }

                    case string name when name == (string)StringDecoder.fee():
                        // Host is taken verbatim from the element text, with no trimming or
                        // validation.
                        instance.Host = xn.InnerText;
                        break;
                    case string name when name == (string)StringDecoder.emj():
                        {
                            if (Enum.TryParse(xn.InnerText, out WelmeBex.Utilities.Logging.LoggingTrigger level))
                            {
                                instance.Priority = level;
                            }

                            break;
                        }

                    case string name when name == (string)StringDecoder.fef():
                        {
                            if (Enum.TryParse(xn.InnerText, out WelmeBex.Utilities.Logging.SampleTime queueLimit))
                            {
                                instance.Limit = queueLimit;
                            }

                            break;
                        }
                }
            }

            return instance;
        }
    }
}

/*
 * Holds the application's general settings and builds them from XML. The settings are flags, enum
 * choices, an update interval, a culture and two nested option objects. General.FromXml starts
 * from the defaults set by the internal constructor. It then walks the element's children by name,
 * overwrites only the values it finds, and hands the colour-switching and dashboard elements to
 * those objects' own FromXml. The nested objects are created once with their owner and have no
 * setters, so callers and the reader change them in place.
 */
using System;
using System.Xml;
using System.Globalization;
using WelmeBex.OBD2.Applications;
using WelmeBex.Utilities;
using WelmeBex.Controls;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
    public partial class General
    {
        /// <summary>
        /// The constructor overwrites several of these initialisers. Among the plain values, only
        /// _enableKeepAlive (true) and _attemptReadingUnsupportedPids (false) take their real
        /// default from here.
        /// </summary>
        private bool _connectOnStartup = false;
        private UnitSystem _unitSystem = UnitSystem.English;
        private ThemeMode _colorMode = ThemeMode.Day;
        private ColorModeSwitching _colorModeSwitching = new ColorModeSwitching();
        private int _updateRateMSec = 0;
        private bool _enablePolling = false;
        private bool _enableKeepAlive = true;
        private bool _attemptReadingUnsupportedPids = false;
        private PIDTimingMode _pidTimingMode = PIDTimingMode.UpdateTime;
        private bool _sendModeResponses = false;
        private bool _showWarningMessage = true;
        private bool _enableDeviceTracking = false;
        private DashboardSettings _dashboardSettings = new DashboardSettings();
        #region Public Properties

        /// <summary>
        /// Sets the defaults that FromXml keeps for any element missing from the XML: no connect at
        /// startup, English units, update rate 0, and polling on (unlike its field initialiser). It
        /// also sets expected responses off, day mode, warnings shown, device traffic off,
        /// automatic PID timing, prompt on exit and the thread's current culture.
        /// </summary>
        internal General() : this(false, UnitSystem.English, 0, true, false, ThemeMode.Day,
            true, false, PIDTimingMode.UpdateTime, true, CultureInfo.CurrentCulture)
        {
        }

        /// <summary>
        /// Each argument maps onto the field of the same meaning. The two page warning flags are
        /// not parameters and always start as true.
        /// </summary>
        private General(bool connectOnStartup, UnitSystem unitSystem, int updateRateMSec, bool enablePolling,
            bool sendModeResponses, ThemeMode colorMode, bool showWarningMessage, bool enableDeviceTracking,
            PIDTimingMode pidTimingMode, bool promptOnExit, CultureInfo culture)
        {
            _connectOnStartup = connectOnStartup;
            _unitSystem = unitSystem;
            _updateRateMSec = updateRateMSec;
            _enablePolling = enablePolling;
            _sendModeResponses = sendModeResponses;
            _colorMode = colorMode;
            _showWarningMessage = showWarningMessage;
            _enableDeviceTracking = enableDeviceTracking;
            _pidTimingMode = pidTimingMode;
            PromptOnExit = promptOnExit;
            Culture = culture;
            ShowWarningOnBoardMonitoringPage = true;
            ShowWarningOnDiagnosticReportPage = true;
        }

        public bool ConnectOnStartup
        {
            get { return _connectOnStartup; }
            set { _connectOnStartup = value; }
        }

        /// <summary>
        /// Gets/sets the unit system.
        /// </summary>
        public UnitSystem UnitSystem
        {
            get { return _unitSystem; }
            set { _unitSystem = value; }
        }

        public ThemeMode ColorMode
        {
            get { return _colorMode; }
            set { _colorMode = value; }
        }

        /// <summary>
        /// The nested instance created with this object is the one FromXml fills. To change it,
        /// callers set its properties, because it cannot be replaced. DashboardSettings works the
        /// same way.
        /// </summary>
        public ColorModeSwitching ColorModeSwitching
        {
            get { return _colorModeSwitching; }
        }
        
        /// <summary>
        /// The setter ignores negative values, so setting -50 after 200 leaves 200, while zero is
        /// accepted. FromXml assigns the field directly, so this check does not cover values read
        /// from XML.
        /// </summary>
        public int UpdateRateMSec
        {
            get { return _updateRateMSec; }
            set
            {
                if (value >= 0)
                {
                    _updateRateMSec = value;
                }
            }
        }

        public bool PollingPIDsEnabled
        {
            get { return _enablePolling; }
            set { _enablePolling = value; }
        }

        public bool KeepAliveEnabled
        {
            get { return _enableKeepAlive; }
            set { _enableKeepAlive = value; }
        }

        public bool AttemptReadingUnsupportedPids
        {
            get { return _attemptReadingUnsupportedPids; }
            set { _attemptReadingUnsupportedPids = value; }
        }

        public PIDTimingMode PIDTimingMode
        {
            get { return _pidTimingMode; }
            set { _pidTimingMode = value; }
        }

        public bool SendExpectedNumberOfResponses
        {
            get { return _sendModeResponses; }
            set { _sendModeResponses = value; }
        }

        public bool ShowWarningMessage
        {
            get { return _showWarningMessage; }
            set { _showWarningMessage = value; }
        }

        public bool ShowDeviceTrafficWhenPageActive
        {
            get { return _enableDeviceTracking; }
            set { _enableDeviceTracking = value; }
        }

        public DashboardSettings DashboardSettings
        {
            get { return _dashboardSettings; }
        }

        public bool PromptOnExit { get; set; }

        /// <summary>
        /// The constructor sets this to the current culture, and FromXml replaces it from a culture
        /// name. It is separate from the cultureInfo argument used for parsing.
        /// </summary>
        public CultureInfo Culture { get; set; }

        public bool ShowWarningOnBoardMonitoringPage { get; set; }
        public bool ShowWarningOnDiagnosticReportPage { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Forwards the same writer and culture to WriteXml.
        /// </summary>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            WriteXml(writer, cultureInfo);
        }

        /// <summary>
        /// Element names must match the XmlStrings constants exactly. Unknown children are skipped,
        /// and if a name repeats, the last value wins. A malformed value throws and ends the whole
        /// read, because nothing here catches it.
        /// </summary>
        public static General FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            General general = new General();

            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case XmlStrings.ConnectOnStartup:
                        // bool.Parse accepts "True" or "false" in any letter case, with
                        // surrounding white space. It throws FormatException for anything else,
                        // including "1" or empty text.
                        general._connectOnStartup = bool.Parse(node.InnerText);
                        break;

                    case XmlStrings.UnitSystem:
                        // Enum.Parse is case-sensitive here and accepts either a member name or a
                        // numeric string. An unknown name throws ArgumentException.
                        general._unitSystem = (UnitSystem)Enum.Parse(typeof(UnitSystem), node.InnerText);
                        break;

                    case XmlStrings.UpdateRateMSec:
                        // The text is parsed with NumberStyles.Integer and the given culture, so
                        // only white space, an optional sign and digits are allowed. Text such as
                        // "-1" is accepted and stored as it is.
                        general._updateRateMSec = int.Parse(node.InnerText, cultureInfo);
                        break;

                    case XmlStrings.PollingPIDsEnabled:
                        general._enablePolling = bool.Parse(node.InnerText);
                        break;

                    case XmlStrings.AttemptReadingUnsupportedPids:
                        general._attemptReadingUnsupportedPids = bool.Parse(node.InnerText);
                        break;

                    case XmlStrings.KeepAliveEnabled:
                        general._enableKeepAlive = bool.Parse(node.InnerText);
                        break;

                    case XmlStrings.SendExpectedNumberOfResponses:
                        general._sendModeResponses = bool.Parse(node.InnerText);
                        break;

                    case XmlStrings.ColorMode:
                        general._colorMode = (ThemeMode)Enum.Parse(typeof(ThemeMode), node.InnerText);
                        break;

                    case XmlStrings.ColorModeSwitching:
                        // The whole child element is passed on, and the nested object reads its
                        // own children from it.
                        general._colorModeSwitching.FromXml(node, cultureInfo);
                        break;

                    case XmlStrings.ShowWarningMessage:
                        general._showWarningMessage = bool.Parse(node.InnerText);
                        break;

                    case XmlStrings.ShowDeviceTrafficWhenPageActive:
                        general._enableDeviceTracking = bool.Parse(node.InnerText);
                        break;

                    case XmlStrings.PIDTimingMode:
                        general._pidTimingMode = (PIDTimingMode)Enum.Parse(typeof(PIDTimingMode), node.InnerText);
                        break;

                    case XmlStrings.DashboardSettings:
                        general._dashboardSettings.FromXml(node, cultureInfo);
                        break;

                    case XmlStrings.PromptOnExit:
                        general.PromptOnExit = bool.Parse(node.InnerText);
                        break;

                    case XmlStrings.Culture:
                        // An unknown culture name throws CultureNotFoundException, and an empty
                        // element gives the invariant culture.
                        general.Culture = new CultureInfo(node.InnerText);
                        break;

                    case XmlStrings.ShowWarningOnBoardMonitoringPage:
                        general.ShowWarningOnBoardMonitoringPage = bool.Parse(node.InnerText);
                        break;

                    case XmlStrings.ShowWarningOnDiagnosticReportPage:
                        general.ShowWarningOnDiagnosticReportPage = bool.Parse(node.InnerText);
                        break;
                }
            }

            return general;
        }

        #endregion

    }

    public partial class ColorModeSwitching
    {

        private bool _autoSwitch = false;
        private DateTime _dayStart = new DateTime(2009, 1, 1, 7, 0, 0); // Default 7:00 AM
        private DateTime _nightStart = new DateTime(2009, 1, 1, 20, 0, 0); // Default 8:00 pm

        #region Constructor
        internal ColorModeSwitching()
        {

        }
        #endregion

        #region Public Properties
        public bool AutoSwitch
        {
            get
            {
                return _autoSwitch;
            }
            set
            {
                _autoSwitch = value;
            }
        }


        public DateTime DayStart
        {
            get
            {
                return _dayStart;
            }
            set
            {
                _dayStart = value;
            }
        }


        public DateTime NightStart
        {
            get
            {
                return _nightStart;
            }
            set
            {
                _nightStart = value;
            }
        }


        #endregion

        #region Public Methods
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            WriteXml(writer, cultureInfo);
        }

        /// <summary>
        /// This updates the existing instance instead of creating a new one. Times or flags missing
        /// from the XML therefore keep their current values.
        /// </summary>
        public void FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case XmlStrings.AutoSwitch:
                        _autoSwitch = bool.Parse(node.InnerText);
                        break;

                    case XmlStrings.DayStart:
                        // The text is parsed with the given culture's date and time patterns. If
                        // it holds only a time, DateTime.Parse fills in the current date.
                        _dayStart = DateTime.Parse(node.InnerText, cultureInfo);
                        break;

                    case XmlStrings.NightStart:
                        _nightStart = DateTime.Parse(node.InnerText, cultureInfo);
                        break;
                }
            }
        }
        #endregion

    }

    public class DashboardSettings
    {

        /// <summary>
        /// Null until it is set or read from XML.
        /// </summary>
        private string _dashboardFilePath;

        internal DashboardSettings()
        {
        }

        public string CustomDashboardFilePath
        {
            get { return _dashboardFilePath; }
            set { _dashboardFilePath = value; }
        }

        public bool DashboardFileExists
        {
            // File.Exists returns false without throwing for a null, empty or invalid path, or
            // when the file cannot be accessed.
            get { return System.IO.File.Exists(_dashboardFilePath); }
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement(XmlStrings.CustomDashboardFilePath);
            // A null path is written as an empty element, so after a round trip FromXml restores
            // an empty string rather than null.
            writer.WriteString(_dashboardFilePath);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads only direct children with the dashboard path name. The last match wins, and with
        /// no match the current path is kept.
        /// </summary>
        public void FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                if (node.Name == XmlStrings.CustomDashboardFilePath)
                {
                    _dashboardFilePath = node.InnerText;
                }
            }
        }
    }
}

using System.Globalization;
using System.Xml;

namespace WelmeBex.OBD2.Applications
{
    public partial class General
    {
        /// <summary>
        /// Writes one element per setting, under the names FromXml reads; numbers and times go
        /// through the given culture, enums by member name.
        /// </summary>
        private void WriteXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteElementString(XmlStrings.ConnectOnStartup, _connectOnStartup.ToString());
            writer.WriteElementString(XmlStrings.UnitSystem, _unitSystem.ToString());
            writer.WriteElementString(XmlStrings.UpdateRateMSec, _updateRateMSec.ToString(cultureInfo));
            writer.WriteElementString(XmlStrings.PollingPIDsEnabled, _enablePolling.ToString());
            writer.WriteElementString(XmlStrings.AttemptReadingUnsupportedPids, _attemptReadingUnsupportedPids.ToString());
            writer.WriteElementString(XmlStrings.KeepAliveEnabled, _enableKeepAlive.ToString());
            writer.WriteElementString(XmlStrings.SendExpectedNumberOfResponses, _sendModeResponses.ToString());
            writer.WriteElementString(XmlStrings.ColorMode, _colorMode.ToString());

            writer.WriteStartElement(XmlStrings.ColorModeSwitching);
            _colorModeSwitching.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            writer.WriteElementString(XmlStrings.ShowWarningMessage, _showWarningMessage.ToString());
            writer.WriteElementString(XmlStrings.ShowDeviceTrafficWhenPageActive, _enableDeviceTracking.ToString());
            writer.WriteElementString(XmlStrings.PIDTimingMode, _pidTimingMode.ToString());

            writer.WriteStartElement(XmlStrings.DashboardSettings);
            _dashboardSettings.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            writer.WriteElementString(XmlStrings.PromptOnExit, PromptOnExit.ToString());
            writer.WriteElementString(XmlStrings.Culture, Culture.Name);
            writer.WriteElementString(XmlStrings.ShowWarningOnBoardMonitoringPage, ShowWarningOnBoardMonitoringPage.ToString());
            writer.WriteElementString(XmlStrings.ShowWarningOnDiagnosticReportPage, ShowWarningOnDiagnosticReportPage.ToString());
        }
    }

    public partial class ColorModeSwitching
    {
        private void WriteXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteElementString(XmlStrings.AutoSwitch, _autoSwitch.ToString());
            writer.WriteElementString(XmlStrings.DayStart, _dayStart.ToString(cultureInfo));
            writer.WriteElementString(XmlStrings.NightStart, _nightStart.ToString(cultureInfo));
        }
    }
}

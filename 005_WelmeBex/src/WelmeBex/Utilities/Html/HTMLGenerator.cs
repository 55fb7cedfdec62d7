/*
 * Turns diagnostic data into lists of HTML elements (lines, card tables, ruled tables and bullet
 * lists) that HTMLPage renders. Each Generate overload returns the elements for one kind of
 * result, and the DiagnosticReport overload strings them into a full page with section lines
 * between them. PIDTable and TestTable build the shared four- and five-column tables, so freeze
 * frames look like measured values, and service 05 results look like service 06 results. Text
 * comes from the resources and from the data as is, and the element classes encode it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using WelmeBex.OBD2;
using WelmeBex.Utilities.OBD2;
using Strings = WelmeBex.Resources.General.Strings;

namespace WelmeBex.Utilities.Html
{
    /// <summary>
    /// Generate HTML pages for various information
    /// </summary>
    public static class HTMLGenerator
    {
        public static readonly string WebsiteUrl ;

        static HTMLGenerator()
        {

        }

        /// <summary>
        /// One row for each trouble code: code, status, description and ECU.
        /// </summary>
        public static IEnumerable<IHTMLElement> Generate(TroubleCodes troubleCodes)
        {
            // Column headers and each row's four cells line up by position.
            HTMLTable table = new HTMLTable(new string[] { Strings.CodeText, Strings.StatusText, Strings.DescriptionText, Strings.ECUText });

            foreach (TroubleCode troubleCode in troubleCodes.Codes)
            {
                table.AddRow(new string[] { troubleCode.Code, troubleCode.Status.ToString(), troubleCode.Description, troubleCode.ECU });
            }

            // The count line shows TotalCodes as the data reports it, which need not equal the
            // number of rows in the table.
            return new IHTMLElement[] { new HTMLLine(string.Format("{0} {1}", Strings.NumberOfTroubleCodesText, troubleCodes.TotalCodes)), table };
        }

        /// <summary>
        /// The code that stored the frame, then one row for each value.
        /// </summary>
        public static IEnumerable<IHTMLElement> Generate(FreezeFrame freezeFrame)
        {
            // Freeze frame values use the same PID table as the measured values at the end of the
            // report.
            return new IHTMLElement[] { new HTMLLine(string.Format("{0} {1}", Strings.CodeText, freezeFrame.TroubleCode)), PIDTable(freezeFrame.Data) };
        }

        public static IEnumerable<IHTMLElement> Generate(Service05Results results)
        {
            // Only the global results of service 05 are shown, whereas Service06Results is
            // enumerated directly as result items.
            return new IHTMLElement[] { TestTable(results.GlobalResults) };
        }

        public static IEnumerable<IHTMLElement> Generate(Service06Results results)
        {
            return new IHTMLElement[] { TestTable(results) };
        }

        /// <summary>
        /// The VIN, the calibration IDs and CVNs with their ECUs, and the in-use counters.
        /// </summary>
        public static IEnumerable<IHTMLElement> Generate(Service09Results results)
        {
            VehicleInformation information = results.VehicleInformation;
            HTMLCardTable card = new HTMLCardTable();

            card.Caption = Strings.VehicleInformationText;
            card.AddRow(Strings.VehicleIdentificationNumberText, information.VehicleIdentificationNumber);

            // Every calibration ID, and after them every CVN, gets its own card row under the same
            // header, so a vehicle that reports two IDs shows two rows.
            foreach (ECUValueString calibrationId in information.CalibrationIds)
                card.AddRow(Strings.CalibrationIDText, calibrationId.ToString());

            foreach (ECUValueString cvn in information.CalibrationVerificationNumbers)
                card.AddRow(Strings.CalibrationVerificationNumberText, cvn.ToString());

            HTMLTable counters = new HTMLTable(new string[] { Strings.NameText, Strings.ECUText, Strings.CounterText });

            // Counter values are formatted in the current culture, as is the report date on the
            // vehicle card.
            foreach (InPerformanceTrackingCounter counter in results.TrackingCounters)
                counters.AddRow(new string[] { counter.Name, counter.ECU, counter.Value.ToString(CultureInfo.CurrentCulture) });

            return new IHTMLElement[] { card, new HTMLLine(Strings.InPerformanceTrackingText), counters };
        }

        /// <summary>
        /// The reasons the vehicle is not ready, as a list.
        /// </summary>
        public static IEnumerable<IHTMLElement> GenerateMonitorStatusReason(List<string> notReadyReasons)
        {
            // Each reason becomes one bullet under a heading line; an empty list still gives the
            // heading and an empty list element.
            HTMLList list = new HTMLList();

            foreach (string reason in notReadyReasons)
                list.Add(reason);

            return new IHTMLElement[] { new HTMLLine(Strings.ReasonText), list };
        }

        /// <summary>
        /// The whole diagnostic report: vehicle, readiness against the standard (when given),
        /// trouble codes, freeze frame, test results, vehicle information and measured values.
        /// </summary>
        public static HTMLPage Generate(DiagnosticReport report, string applicationName, string companyName, ReadinessStandard readinessStandard)
        {
            HTMLPage page = new HTMLPage(Strings.DiagnosticReportText);
            VehicleIdentifier vehicle = report.VehicleIdentifier;
            HTMLCardTable vehicleCard = new HTMLCardTable();

            vehicleCard.Caption = Strings.VehicleText;
            vehicleCard.AddRow(Strings.VINText, vehicle.VIN);
            vehicleCard.AddRow(Strings.ECUText, vehicle.ECUName);
            vehicleCard.AddRow(Strings.ProtocolText, vehicle.ProtocolName);
            vehicleCard.AddRow(Strings.DateText, report.CreatedDate.ToString(CultureInfo.CurrentCulture));
            vehicleCard.AddRow(Strings.ApplicationText, applicationName);
            vehicleCard.AddRow(Strings.CompanyText, companyName);
            page.Add(vehicleCard);

            MonitorStatusInfo monitorStatus = report.MonitorStatus;
            page.Add(new HTMLLine(Strings.MonitorStatusReportText));
            page.Add(new HTMLLine(string.Format("{0} {1}", Strings.MILStatusText, monitorStatus.MILStatus)));

            // Without a readiness standard, the ready or not-ready line and its reasons are left
            // out entirely.
            if (readinessStandard != null)
            {
                List<string> notReadyReasons;

                // IsReady fills notReadyReasons while it decides, and those reasons are added
                // right after the verdict line.
                page.Add(new HTMLLine(monitorStatus.IsReady(readinessStandard, out notReadyReasons) ? Strings.ReadinessVehicleReady : Strings.ReadinessVehicleNotReady));
                page.AddRange(GenerateMonitorStatusReason(notReadyReasons));
            }

            HTMLTable monitors = new HTMLTable(new string[] { Strings.MonitorText, Strings.StatusText });

            // One row for each supported monitor, showing only whether it has completed.
            foreach (WelmeBex.OBD2.Metadata.TestStatus test in monitorStatus.SupportedMonitors)
                monitors.AddRow(new string[] { test.Name, test.IsComplete ? Strings.CompleteText : Strings.IncompleteText });

            page.Add(monitors);
            page.Add(new HTMLLine(Strings.TroubleCodesText));
            page.AddRange(Generate(report.TroubleCodes));
            page.Add(new HTMLLine(Strings.FreezeFrameText));
            page.AddRange(Generate(report.FreezeFrame));

            // Service 05 results are optional. Services 06 and 09 below are used without a check,
            // so they must be set.
            if (report.Service05Results != null)
            {
                page.Add(new HTMLLine(Strings.OxygenSensorsText));
                page.AddRange(Generate(report.Service05Results));
            }

            page.Add(new HTMLLine(Strings.MonitorTestsText));
            page.AddRange(Generate(report.Service06Results));
            page.AddRange(Generate(report.Service09Results));
            page.Add(new HTMLLine(Strings.PidValuesText));
            page.Add(PIDTable(report.PIDResults));

            return page;
        }

        /// <summary>
        /// Shared by the freeze frame and the measured values: PID number, name, value text and
        /// unit, with one row for each response in enumeration order.
        /// </summary>
        private static HTMLTable PIDTable(IEnumerable<PIDResponse> responses)
        {
            HTMLTable table = new HTMLTable(new string[] { Strings.PidText, Strings.NameText, Strings.ValueText, Strings.UnitsText });

            foreach (PIDResponse response in responses)
                table.AddRow(new string[] { response.PIDNumberHexWithPrefix, response.PIDName, response.ValueAsString, response.Unit });

            return table;
        }

        /// <summary>
        /// Shared by services 05 and 06: name, value, limits and status, as the result items format
        /// them.
        /// </summary>
        private static HTMLTable TestTable(IEnumerable<GlobalResultItem> results)
        {
            HTMLTable table = new HTMLTable(new string[] { Strings.TestText, Strings.ValueText, Strings.MinimumText, Strings.MaximumText, Strings.StatusText });

            foreach (GlobalResultItem result in results)
                table.AddRow(new string[] { result.Name, result.TestValueString, result.MinimumValueString, result.MaximumValueString, result.TestStatus });

            return table;
        }
    }
}

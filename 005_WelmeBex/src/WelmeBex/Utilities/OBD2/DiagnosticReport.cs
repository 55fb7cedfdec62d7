/*
 * Bundles the results of one diagnostic scan (vehicle identity, monitor status, trouble codes,
 * freeze frame, test results, vehicle information and measured PID values) and stores them as a
 * zip archive that holds one XML entry. Save opens the archive and a root element, and ToXml
 * writes two siblings into it: a readable DiagnosticReport tree assembled from XmlElement objects,
 * then a Data element into which every part writes itself. FromXml rebuilds a report from that
 * root element. It reads only the vehicle and the creation date from the readable tree and takes
 * everything else from Data, so most of the readable tree is output only.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Metadata;

namespace WelmeBex.Utilities.OBD2
{
    /// <summary>
    /// A snapshot of one diagnostic session, written out as XML. Every part but the service 05
    /// results (not every vehicle has them) must be non-null before ToXml runs.
    /// </summary>
    public class DiagnosticReport
    {
        /// <summary>
        /// The name of the one entry that Save creates in the archive and Load opens; the two must
        /// agree, or Load finds no entry.
        /// </summary>
        private const string DataEntryName = "data.xml";
        /// <summary>
        /// The root element that Save opens around ToXml's output; FromXml expects to be handed
        /// this element.
        /// </summary>
        private const string FileElementName = "DiagnosticReportFile";

        /// <summary>
        /// Assigned once in the static constructor and written as the Version attribute of the
        /// VERSION element; FromXml never reads it back.
        /// </summary>
        private static readonly string FileVersion;

        static DiagnosticReport()
        {
            FileVersion = ReportFileVersion.V20210806_1000;
        }
        private MonitorStatusInfo monitorStatus;
        private TroubleCodes troubleCodes;
        private FreezeFrame freezeFrame;
        private Service05Results service05Results;
        private Service06Results service06Results;
        private Service09Results service09Results;
        private PIDResultCollection pidResults;
        private DateTime createdDate;
        private VehicleIdentifier vehicleIdentifier;
        /// <summary>
        /// Stored and Complete are plain flags that ToXml and FromXml neither write nor read, so a
        /// report returned by Load starts with both false.
        /// </summary>
        private bool stored;
        private bool complete;

        /// <summary>
        /// Stamps CreatedDate with the local clock at construction and stores the parts as given,
        /// with no null checks.
        /// </summary>
        public DiagnosticReport(VehicleIdentifier vehicleIdentifier, MonitorStatusInfo monitorStatus, 
            TroubleCodes troubleCodes, FreezeFrame freezeFrame,  Service05Results service05Results,
            Service06Results service06Results, Service09Results service09Results, PIDResultCollection pidResults)
        {
            CreatedDate = DateTime.Now;
            this.VehicleIdentifier = vehicleIdentifier;
            this.MonitorStatus = monitorStatus;
            this.TroubleCodes = troubleCodes;
            this.FreezeFrame = freezeFrame;
            this.Service05Results = service05Results;
            this.Service06Results = service06Results;
            this.Service09Results = service09Results;
            this.PIDResults = pidResults;
        }

        /// <summary>
        /// Used by FromXml so that a loaded report keeps the creation time read from the file
        /// instead of the load time.
        /// </summary>
        private DiagnosticReport(DateTime createdDate, VehicleIdentifier vehicleIdentifier, MonitorStatusInfo monitorStatus, 
            TroubleCodes troubleCodes, FreezeFrame freezeFrame,  Service05Results service05Results,
             Service06Results service06Results, Service09Results service09Results, PIDResultCollection pidResults)
        {
            this.CreatedDate = createdDate;
            this.VehicleIdentifier = vehicleIdentifier;
            this.MonitorStatus = monitorStatus;
            this.TroubleCodes = troubleCodes;
            this.FreezeFrame = freezeFrame;
            this.Service05Results = service05Results;
            this.Service06Results = service06Results;
            this.Service09Results = service09Results;
            this.PIDResults = pidResults;
        }


        /// <summary>
        /// Leaves every part null and CreatedDate at default(DateTime) until the setters fill them;
        /// ToXml and VehicleFingerPrint need them set first.
        /// </summary>
        public DiagnosticReport()
        {

        }

        public MonitorStatusInfo MonitorStatus
        {
            get { return this.monitorStatus; }
            set { this.monitorStatus = value; }
        }

        public TroubleCodes TroubleCodes
        {
            get { return this.troubleCodes; }
            set
            {
                this.troubleCodes = value;
            }
        }

        public FreezeFrame FreezeFrame
        {
            get { return this.freezeFrame; }
            set
            {
                this.freezeFrame = value;
            }
        }

        public Service05Results Service05Results
        {
            get { return this.service05Results; }
            set
            {
                this.service05Results = value;
            }
        }

        public Service06Results Service06Results
        {
            get { return this.service06Results; }
            set
            {
                this.service06Results = value;
            }
        }

        public Service09Results Service09Results
        {
            get { return this.service09Results; }
            set
            {
                this.service09Results = value;
            }
        }

        public PIDResultCollection PIDResults
        {
            get { return this.pidResults; }
            set
            {
                this.pidResults = value;
            }
        }

        public DateTime CreatedDate
        {
            get { return this.createdDate; }
            set
            {
                this.createdDate = value;
            }
        }

        public VehicleIdentifier VehicleIdentifier
        {
            get { return vehicleIdentifier; }
            set
            {
                vehicleIdentifier = value;
            }
        }

        public bool Stored
        {
            get { return this.stored; }
            set
            {
                stored = value;
            }
        }

        public bool Complete
        {
            get { return this.complete; }
            set
            {
                complete = value;
            }
        }

        /// <summary>
        /// The VIN of the vehicle the report was read from.
        /// </summary>
        public string VehicleFingerPrint
        {
            // Throws NullReferenceException while no VehicleIdentifier is set.
            get { return vehicleIdentifier.VIN; }
        }

        public void SetUnits(UnitSystem unitSystem)
        {
            // Only the measured-value collection is told the unit system; no other part is touched
            // here.
            pidResults.SetUnits(unitSystem);
        }

        /// <summary>
        /// Writes the report to the caller's stream as a zip archive. The stream holds a complete
        /// archive only once the ZipArchive is disposed at the end of the outer using, because the
        /// archive's directory is written then. leaveOpen is true, so the stream stays open for the
        /// caller.
        /// </summary>
        public void Save(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            CultureInfo cultureInfo = null;

            using (ZipArchive zipArchive = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                // Create the data.xml file
                ZipArchiveEntry dataEntry = zipArchive.CreateEntry(DataEntryName, CompressionLevel.Optimal);

                // The entry is written as UTF-16 (Encoding.Unicode). CloseOutput lets the
                // XmlWriter close this writer and the entry stream when it is disposed.
                using (StreamWriter streamWriter = new StreamWriter(dataEntry.Open(), Encoding.Unicode))
                {
                    using (XmlWriter xmlWriter = XmlWriter.Create(streamWriter, new XmlWriterSettings()
                    {
                        CloseOutput = true,
                        Encoding = Encoding.Unicode,
                        Indent = true,
                        IndentChars = "  ",
                        Async = true,
                    }))
                    {
                        // ToXml writes the report and its data side by side, so one element
                        // holds both, as Load expects.
                        xmlWriter.WriteStartElement(FileElementName);
                        ToXml(xmlWriter, cultureInfo);
                        xmlWriter.WriteEndElement();
                    }
                } 
            }
        }

        /// <summary>
        /// Reads a report that Save wrote; the stream stays open.
        /// </summary>
        public static DiagnosticReport Load(Stream stream)
        {
            // Opens the archive read-only and leaves the caller's stream open. GetEntry returns
            // null for an archive without data.xml, so such a stream fails here with a
            // NullReferenceException.
            using (ZipArchive zipArchive = new ZipArchive(stream, ZipArchiveMode.Read, true))
            using (Stream dataStream = zipArchive.GetEntry(DataEntryName).Open())
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, the document loads without fetching any external DTD or entity
                // that the file refers to.
                document.XmlResolver = null;
                document.Load(dataStream);
                // Parsing uses the invariant culture, whatever culture the report was written
                // with.
                return FromXml(document.DocumentElement, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Writes two sibling elements into whatever element the writer has open: first the
        /// readable tree, then Data. A null part other than service05Results throws
        /// NullReferenceException partway through, possibly after the readable tree has already
        /// been written.
        /// </summary>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            // The root of the readable tree. Children are added in order, and nothing reaches the
            // writer until reportElement.ToXml runs further down.
            var reportElement = new XmlElement(new XmlElement.Tag("DiagnosticReport"));

            // Set File Version
            reportElement.Add(new XmlElement(new XmlElement.Attribute("Version", FileVersion), new XmlElement(new XmlElement.Tag("VERSION"))));

            // Set Created and Updated Date
            reportElement.Add(new XmlElement(new XmlElement.Tag("Dates"), 
                new XmlElement(new XmlElement.Tag("CreatedDate"), createdDate.ToDefault()), 
                new XmlElement(new XmlElement.Tag("UpdatedDate"), DateTime.Now.ToDefault())));

            // Set UnitSystem

            // This doesn't really matter since the PIDResponses are always in their default UnitSystem.

            // Set Vehicle
            reportElement.Add(new XmlElement(
                new XmlElement.Tag("Vehicle"),
                new XmlElement(new XmlElement.Tag("VIN"), vehicleIdentifier.VIN),
                new XmlElement(new XmlElement.Tag("ECUName"), vehicleIdentifier.ECUName),
                new XmlElement(new XmlElement.Tag("ProtocolName"), vehicleIdentifier.ProtocolName),
                new XmlElement(new XmlElement.Tag("CalIDs"),
                    from c in vehicleIdentifier.CalIds
                    select new XmlElement(new XmlElement.Tag("CalID"), c)),
                new XmlElement(new XmlElement.Tag("CVNs"),
                    from cvn in vehicleIdentifier.Cvns
                    select new XmlElement(new XmlElement.Tag("CVN"), cvn))));

            // Set MonitorStatus
            List<XmlElement> monitors = new List<XmlElement>();
            // Each status goes out as the localized Complete or Incomplete resource text, so this
            // part of the file follows the language the app runs in; FromXml rebuilds the monitor
            // status from Data instead.
            for (int monitorIndex = 0; monitorIndex < monitorStatus.SupportedMonitors.Count; monitorIndex++)
            {
                var supportedMonitor = monitorStatus.SupportedMonitors[monitorIndex];
                XmlElement monitorElement = new XmlElement(new XmlElement.Tag("SupportedMonitor"));

                monitorElement.Add(
                    new XmlElement(new XmlElement.Tag("Name"), supportedMonitor.Name),
                    new XmlElement(new XmlElement.Tag("Status"), supportedMonitor.IsComplete ? WelmeBex.Resources.General.Strings.CompleteText : WelmeBex.Resources.General.Strings.IncompleteText));

                monitors.Add(monitorElement);
            }

            // NumberOfTroubleCodes comes from the monitor status, not from counting the codes
            // listed below, so the two can differ.
            reportElement.Add(
                new XmlElement(new XmlElement.Tag("NumberOfTroubleCodes"), monitorStatus.NumberOfTroubleCodes),
                new XmlElement(new XmlElement.Tag("MilStatus"), monitorStatus.MILStatus),
                new XmlElement(new XmlElement.Tag("SupportedMonitors"),
                    monitors));

            // Diagnostic Trouble Codes
            List<XmlElement> dtcs = new List<XmlElement>();
            // Each code's state is written as its Readiness.TroubleCodeStatus member name; a
            // numeric value with no named member gives null from Enum.GetName.
            for (int dtcIndex = 0; dtcIndex < troubleCodes.Codes.Length; dtcIndex++)
            {
                var dtc = troubleCodes.Codes[dtcIndex];
                XmlElement dtcElement = new XmlElement(new XmlElement.Tag("DTC"));

                dtcElement.Add(
                    new XmlElement(new XmlElement.Tag("Name"), dtc.Code),
                    new XmlElement(new XmlElement.Tag("State"), Enum.GetName(typeof(Readiness.TroubleCodeStatus), dtc.Status)));

                dtcs.Add(dtcElement);
            }

            reportElement.Add(
                new XmlElement(new XmlElement.Tag("TroubleCodes"), dtcs));

            // Freeze Frame
            List<XmlElement> pidResponses = new List<XmlElement>();
            // For freeze-frame responses, the ECU element always carries the vehicle's ECU name
            // rather than anything taken from the response itself.
            for (int pidIndex = 0; pidIndex < freezeFrame.Data.Count; pidIndex++)  
            {
                var pidResponse = freezeFrame.Data[pidIndex];
                XmlElement pidResponseElement = new XmlElement(new XmlElement.Tag("PIDResponse"));

                pidResponseElement.Add(new XmlElement(new XmlElement.Tag("PIDInformation"),
                    new XmlElement(new XmlElement.Tag("Mode"), Enum.GetName(typeof(OBDMode), pidResponse.PIDInformation.Mode)),
                    new XmlElement(new XmlElement.Tag("Name"), pidResponse.PIDName),
                    new XmlElement(new XmlElement.Tag("PID"), pidResponse.PIDNumberHexWithPrefix),
                    new XmlElement(new XmlElement.Tag("Encoding"), Enum.GetName(typeof(PIDResponseEncoding), pidResponse.PIDEncoding)),
                    new XmlElement(new XmlElement.Tag("Response"), pidResponse.ResponseHexWithPrefix),
                    new XmlElement(new XmlElement.Tag("ECU"), vehicleIdentifier.ECUName),
                    new XmlElement(new XmlElement.Tag("Time"), pidResponse.Time.ToDefault()),
                    new XmlElement(new XmlElement.Tag("Unit"), pidResponse.Unit),
                    new XmlElement(new XmlElement.Tag("Value"), pidResponse.ValueAsString)
                    ));

                pidResponses.Add(pidResponseElement);
            }

            reportElement.Add(new XmlElement(new XmlElement.Tag("FreezeFrame"),
                pidResponses
                ));

            // Service05Results
            List<XmlElement> testResults = new List<XmlElement>();
            // The null test sits in the loop condition, so without service 05 results the loop
            // never runs and an empty Service05OxygenSensorResults element is still written.
            for (int pidIndex = 0; service05Results != null && pidIndex < service05Results.TestResults.Count; pidIndex++)
            {
                var testResult = service05Results.TestResults[pidIndex];
                XmlElement testResultElement = new XmlElement(new XmlElement.Tag("TestResultsDescription"),
                        new XmlElement(new XmlElement.Tag("name"), testResult.Name));

                // Only the result under the first active chart key is written, and a test with no
                // active keys gets just its name. With keys ["k1", "k2"], only TestResults["k1"]
                // appears.
                if (testResult.ActiveChartKeys.Length > 0)
                {
                    string key = testResult.ActiveChartKeys[0];
                    var lastTestResult = testResult.TestResults[key];

                    testResultElement.Add(
                    new XmlElement(new XmlElement.Tag("Status"), lastTestResult.TestStatus),
                    new XmlElement(new XmlElement.Tag("Value"), lastTestResult.TestValueString),
                    new XmlElement(new XmlElement.Tag("Minimum"), lastTestResult.MinimumValueString),
                    new XmlElement(new XmlElement.Tag("Maximum"), lastTestResult.MaximumValueString),
                    new XmlElement(new XmlElement.Tag("TID"), lastTestResult.TidHexWithPrefix),
                    new XmlElement(new XmlElement.Tag("ECU"), vehicleIdentifier.ECUName));
                }

                testResults.Add(testResultElement);
            }

            reportElement.Add(new XmlElement(new XmlElement.Tag("Service05OxygenSensorResults"),
                 testResults
                ));

            // Service06Results
            List<XmlElement> testResults6 = new List<XmlElement>();
            // Service 06 items carry their values directly, so each becomes one flat TestResults
            // element with no chart-key lookup.
            for (int pidIndex = 0; pidIndex < service06Results.TestResults.Count; pidIndex++)
            {
                var testResult = service06Results.TestResults[pidIndex];
                var testResult6Element = new XmlElement(new XmlElement.Tag("TestResults"),
                        new XmlElement(new XmlElement.Tag("Name"), testResult.Name),
                        new XmlElement(new XmlElement.Tag("Status"), testResult.TestStatus),
                        new XmlElement(new XmlElement.Tag("Value"), testResult.TestValueString),
                        new XmlElement(new XmlElement.Tag("Minimum"), testResult.MinimumValueString),
                        new XmlElement(new XmlElement.Tag("Maximum"), testResult.MaximumValueString),
                        new XmlElement(new XmlElement.Tag("TID"), testResult.TidHexWithPrefix),
                        new XmlElement(new XmlElement.Tag("ECU"), vehicleIdentifier.ECUName));

                testResults6.Add(testResult6Element);
            }

            reportElement.Add(new XmlElement(new XmlElement.Tag("Service06OxygenSensorResults"),
                 testResults6
                ));

            // Service09Results
            reportElement.Add(new XmlElement(new XmlElement.Tag("VehicleInformationData"), 
                new XmlElement(new XmlElement.Tag("VIN"), vehicleIdentifier.VIN),
                new XmlElement(new XmlElement.Tag("CalibrationID"), vehicleIdentifier.CalIds),
                new XmlElement(new XmlElement.Tag("CalibrationVerificationNumber"), vehicleIdentifier.Cvns),
                new XmlElement(new XmlElement.Tag("ECU"), vehicleIdentifier.ECUName)));

            // Set PIDResults
            List<XmlElement> pidRs = new List<XmlElement>();
            // Measured values are written in collection order, with the same layout as the
            // freeze-frame responses above.
            for (int pidIndex = 0; pidIndex < pidResults.Count; pidIndex++)
            {
                var pidResponse = pidResults[pidIndex];
                XmlElement pidResponseElement = new XmlElement(new XmlElement.Tag("PIDResponse"));

                pidResponseElement.Add(new XmlElement(new XmlElement.Tag("PIDInformation"),
                    new XmlElement(new XmlElement.Tag("Mode"), Enum.GetName(typeof(OBDMode), pidResponse.PIDInformation.Mode)),
                    new XmlElement(new XmlElement.Tag("Name"), pidResponse.PIDName),
                    new XmlElement(new XmlElement.Tag("PID"), pidResponse.PIDNumberHexWithPrefix),
                    new XmlElement(new XmlElement.Tag("Encoding"), Enum.GetName(typeof(PIDResponseEncoding), pidResponse.PIDEncoding)),
                    new XmlElement(new XmlElement.Tag("Response"), pidResponse.ResponseHexWithPrefix),
                    new XmlElement(new XmlElement.Tag("ECU"), vehicleIdentifier.ECUName),
                    new XmlElement(new XmlElement.Tag("Time"), pidResponse.Time.ToDefault()),
                    new XmlElement(new XmlElement.Tag("Unit"), pidResponse.Unit),
                    new XmlElement(new XmlElement.Tag("Value"), pidResponse.ValueAsString)
                    ));

                pidRs.Add(pidResponseElement);
            }

            reportElement.Add(new XmlElement(new XmlElement.Tag("MeasuredValues"),
                pidRs
                ));

            // Settings
            reportElement.Add(new XmlElement(new XmlElement.Tag("Settings")));

            // The readable tree is written in one call here; the Data element that follows is its
            // sibling, not its child.
            reportElement.ToXml(writer, cultureInfo);

            // The scan's own data, which FromXml reads back.
            writer.WriteStartElement("Data");
            // Monitor status, trouble codes and freeze frame write their own elements straight
            // into Data, and their FromXml methods are handed the Data node to find them again.
            monitorStatus.ToXml(writer, cultureInfo);
            troubleCodes.ToXml(writer, cultureInfo);
            freezeFrame.ToXml(writer, cultureInfo);
            // Service 05 gets a wrapper only when present. FromXml treats a missing Service05
            // element as no results, which is how a null survives a round trip.
            if (service05Results != null)
            {
                writer.WriteStartElement("Service05");
                service05Results.ToXml(writer, cultureInfo);
                writer.WriteEndElement();
            }
            // The Service06 and Service09 wrappers are always written, and FromXml reads them
            // without a null check.
            writer.WriteStartElement("Service06");
            service06Results.ToXml(writer, cultureInfo);
            writer.WriteEndElement();
            writer.WriteStartElement("Service09");
            service09Results.ToXml(writer, cultureInfo);
            writer.WriteEndElement();
            writer.WriteStartElement("PIDResults");
            // Each measured value writes itself inside PIDResults, and FromXml reads every child
            // back through PIDResponse.FromXml.
            foreach (PIDResponse pidResponse in pidResults)
            {
                pidResponse.ToXml(writer, cultureInfo);
            }
            writer.WriteEndElement();
            // Closes Data; the caller still owns and closes the element it opened around both
            // siblings.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads a report ToXml wrote below the given node (the file's root element).
        /// </summary>
        public static DiagnosticReport FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            // node must be the element that holds both DiagnosticReport and Data
            // (DiagnosticReportFile in Save). The XmlNode indexer returns null for a missing
            // child, so a file lacking either one fails with a NullReferenceException on first
            // use.
            XmlNode reportNode = node["DiagnosticReport"];
            XmlNode vehicleNode = reportNode["Vehicle"];
            XmlNode dataNode = node["Data"];

            // Only the vehicle identity is read from the readable tree. CalIDs and CVNs take the
            // text of each child, so an empty list element gives an empty sequence.
            VehicleIdentifier vehicleIdentifier = new VehicleIdentifier(vehicleNode["VIN"].InnerText, vehicleNode["ECUName"].InnerText,
                vehicleNode["ProtocolName"].InnerText,
                vehicleNode["CalIDs"].ChildNodes.Cast<XmlNode>().Select(calId => calId.InnerText),
                vehicleNode["CVNs"].ChildNodes.Cast<XmlNode>().Select(cvn => cvn.InnerText));

            PIDResultCollection pidResults = new PIDResultCollection();
            // Responses for which PIDResponse.FromXml returns null are dropped rather than failing
            // the load, so the loaded collection can be shorter than the list in the file.
            pidResults.AddRange(dataNode["PIDResults"].ChildNodes.Cast<XmlNode>().Select(response => PIDResponse.FromXml(response, cultureInfo)).Where(response => response != null));

            // The creation date is parsed with the invariant culture and RoundtripKind, which
            // keeps any UTC or offset marker in the text as the DateTime's Kind.
            return new DiagnosticReport(
                DateTime.Parse(reportNode["Dates"]["CreatedDate"].InnerText, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                vehicleIdentifier,
                MonitorStatusInfo.FromXml(dataNode, cultureInfo),
                TroubleCodes.FromXml(dataNode, cultureInfo),
                FreezeFrame.FromXml(dataNode, cultureInfo),
                dataNode["Service05"] == null ? null : Service05Results.FromXml(dataNode["Service05"], cultureInfo),
                Service06Results.FromXml(dataNode["Service06"], cultureInfo),
                Service09Results.FromXml(dataNode["Service09"], cultureInfo),
                pidResults);
        }

    }
}

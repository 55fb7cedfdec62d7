/*
 * Keeps the data recording options and saves them to and loads them from XML: whether to record,
 * whether recorded data plays back in real time, the recording type and the CSV log folder. ToXml
 * writes one element per option inside an element the caller has opened. FromXml rebuilds an
 * instance from the children of such a node, leaving any option whose element is absent at its
 * default.
 */
using System;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
    using System;
    using System.Globalization;
    using System.Xml;

    public class Logging
    {
        private bool _recordData;
        private bool _playbackRecordedDataInRealTime;
        private ExportFormat _dataRecordingType;

        /// <summary>
        /// Both flags start false, the recording type starts as the enum's zero value and the log
        /// folder starts as null.
        /// </summary>
        internal Logging()
            : this(false, false)
        {
        }

        internal Logging(bool recordData, bool playbackRecordedDataInRealTime)
        {
            _recordData = recordData;
            _playbackRecordedDataInRealTime = playbackRecordedDataInRealTime;
        }

        public bool RecordData
        {
            get { return _recordData; }
            set { _recordData = value; }
        }

        public bool PlaybackRecordedDataInRealTime
        {
            get { return _playbackRecordedDataInRealTime; }
            set { _playbackRecordedDataInRealTime = value; }
        }

        public ExportFormat DataRecordingType
        {
            get { return _dataRecordingType; }
            set { _dataRecordingType = value; }
        }

        /// <summary>
        /// Gets or sets the CSV log file directory.
        /// </summary>
        public string CsvLogFileDirectory { get; set; }

        /// <summary>
        /// A null CsvLogFileDirectory produces an empty element, which FromXml reads back as an
        /// empty string rather than null.
        /// </summary>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement("RecordData");
            writer.WriteString(_recordData.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("PlaybackRecordedDataInRealTime");
            writer.WriteString(_playbackRecordedDataInRealTime.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("DataRecordingType");
            writer.WriteString(_dataRecordingType.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("CsvLogFileDirectory");
            writer.WriteString(CsvLogFileDirectory);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Unknown names are skipped and a repeated name lets the last one win. A malformed
        /// boolean, or a recording type name not in the enum (matched case-sensitively), throws and
        /// aborts the load.
        /// </summary>
        public static Logging FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            Logging result = new Logging();

            foreach (XmlNode xmlChildNode in xmlNode.ChildNodes)
            {
                switch (xmlChildNode.Name)
                {
                    case "RecordData":
                        result.RecordData = bool.Parse(xmlChildNode.InnerText);
                        break;
                    case "PlaybackRecordedDataInRealTime":
                        result.PlaybackRecordedDataInRealTime = bool.Parse(xmlChildNode.InnerText);
                        break;
                    case "DataRecordingType":
                        result.DataRecordingType =
                            (ExportFormat)Enum.Parse(typeof(ExportFormat), xmlChildNode.InnerText);
                        break;
                    case "CsvLogFileDirectory":
                        result.CsvLogFileDirectory = xmlChildNode.InnerText;
                        break;
                }
            }

            return result;
        }
    }
}

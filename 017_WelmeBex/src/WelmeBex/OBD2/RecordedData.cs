using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Xml;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// The PID responses the scan tool read while ScanTool.RecordData was set, with the VIN of
    /// the vehicle. Saved as XML (a .tdl file), compressed with GZip when asked; Load reads
    /// both.
    /// </summary>
    public class RecordedData
    {
        private readonly List<PIDResponse> responses = new List<PIDResponse>();
        private readonly object responsesLock = new object();

        public RecordedData(string vin)
        {
            VIN = vin ?? string.Empty;
        }

        public string VIN { get; private set; }

        /// <summary>
        /// The responses in the order they were read.
        /// </summary>
        public List<PIDResponse> Responses
        {
            get
            {
                lock (responsesLock)
                {
                    return new List<PIDResponse>(responses);
                }
            }
        }

        internal void Add(PIDResponse response)
        {
            lock (responsesLock)
            {
                responses.Add(response);
            }
        }

        public void Save(string fileName, bool compress)
        {
            using (Stream file = File.Create(fileName))
            using (Stream stream = compress ? new GZipStream(file, CompressionMode.Compress) : file)
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartElement("RecordedData");
                writer.WriteAttributeString("VIN", VIN);
                foreach (PIDResponse response in Responses)
                {
                    response.ToXml(writer, CultureInfo.InvariantCulture);
                }
                writer.WriteEndElement();
            }
        }

        public static RecordedData Load(string fileName)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            Stream stream = new MemoryStream(bytes);
            if (bytes.Length > 2 && bytes[0] == 0x1F && bytes[1] == 0x8B)
            {
                stream = new GZipStream(stream, CompressionMode.Decompress);
            }
            XmlDocument document = new XmlDocument();
            using (stream)
            {
                document.Load(stream);
            }
            XmlElement root = document.DocumentElement;
            RecordedData data = new RecordedData(root.GetAttribute("VIN"));
            foreach (XmlNode node in root.ChildNodes)
            {
                PIDResponse response = node.NodeType == XmlNodeType.Element ? PIDResponse.FromXml(node, CultureInfo.InvariantCulture) : null;
                if (response != null)
                {
                    data.Add(response);
                }
            }
            return data;
        }
    }
}

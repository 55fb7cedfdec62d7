using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// The PID values an ECU stored when it set a trouble code (mode 02, frame 0). The first
    /// entry is normally the code that caused the frame (PID 02).
    /// </summary>
    public class FreezeFrame
    {
        private readonly List<PIDResponse> data;

        public FreezeFrame(IEnumerable<PIDResponse> data)
        {
            this.data = new List<PIDResponse>(data ?? new PIDResponse[0]);
        }

        public List<PIDResponse> Data
        {
            get { return data; }
        }

        /// <summary>
        /// The code that caused the frame, or null when the frame does not name one.
        /// </summary>
        public string TroubleCode
        {
            get
            {
                foreach (PIDResponse response in data)
                {
                    if (ReferenceEquals(response.PID, PID.SAE.FreezeFrameDTC))
                    {
                        return response.ValueAsString;
                    }
                }
                return null;
            }
        }

        public void SetUnits(UnitSystem unitSystem)
        {
            foreach (PIDResponse response in data)
            {
                response.UnitSystem = unitSystem;
            }
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement("FreezeFrame");
            foreach (PIDResponse response in data)
            {
                response.ToXml(writer, cultureInfo);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the frame ToXml wrote: the node itself or its FreezeFrame child.
        /// </summary>
        public static FreezeFrame FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            XmlNode frameNode = node.Name == "FreezeFrame" ? node : (node["FreezeFrame"] ?? node);
            List<PIDResponse> responses = new List<PIDResponse>();
            foreach (XmlNode child in frameNode.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Element && child.Name == "PIDResponse")
                {
                    PIDResponse response = PIDResponse.FromXml(child, cultureInfo);
                    if (response != null)
                    {
                        responses.Add(response);
                    }
                }
            }
            return new FreezeFrame(responses);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace WelmeBex.OBD2.Elm327
{
    /// <summary>
    /// One message of a reply: the ECU that sent it (its CAN ID or source address; empty when
    /// headers are off) and its bytes, starting with the service byte (0x41 for mode 01...).
    /// </summary>
    public class ObdMessage
    {
        public ObdMessage(string ecu, byte[] data)
        {
            Ecu = ecu ?? string.Empty;
            Data = data;
        }

        public string Ecu { get; private set; }
        public byte[] Data { get; private set; }
    }

    /// <summary>
    /// Thrown when the adapter answers a request with an error ("?", "UNABLE TO CONNECT", "CAN
    /// ERROR"...).
    /// </summary>
    public class ElmException : Exception
    {
        public ElmException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Turns the text an ELM327-style adapter prints for an OBD request into messages. On CAN
    /// (ISO 15765-4) with headers on, each line is the CAN ID and one frame with its protocol
    /// control byte: 0x = single frame of x bytes, 1x yy = first frame of a message of xyy bytes,
    /// 2x = consecutive frame number x; the frames of each ID are joined. With headers off the
    /// adapter prints a single frame's bytes alone, and a longer message as its length ("014")
    /// followed by numbered lines ("0: 49 02 01 31 44 34", "1: ..."). On the older protocols each
    /// line is one message; with headers on it starts with three header bytes (the third is the
    /// sender) and ends with a checksum byte.
    /// </summary>
    public static class ElmResponseParser
    {
        private static readonly Regex numberedLine = new Regex(@"^([0-9A-F]):\s*(.*)$", RegexOptions.IgnoreCase);
        private static readonly Regex lengthLine = new Regex(@"^[0-9A-F]{3}$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Lines the adapter prints while it works, which carry no data.
        /// </summary>
        private static readonly string[] statusLines = { "SEARCHING...", "BUS INIT: ...OK", "BUS INIT: OK", "OK" };

        /// <summary>
        /// Replies that mean the request failed.
        /// </summary>
        private static readonly string[] errorLines =
        {
            "?", "UNABLE TO CONNECT", "CAN ERROR", "BUS ERROR", "BUS BUSY", "BUS INIT: ...ERROR", "BUS INIT: ERROR",
            "DATA ERROR", "FB ERROR", "BUFFER FULL", "ERROR", "STOPPED", "<RX ERROR", "ACT ALERT", "LV RESET"
        };

        /// <summary>
        /// The lines of a reply without the prompt, blank lines, the echoed request and the status
        /// lines.
        /// </summary>
        public static List<string> GetLines(string reply, string request)
        {
            List<string> lines = new List<string>();
            foreach (string raw in (reply ?? string.Empty).Replace(">", string.Empty).Split('\r', '\n'))
            {
                string line = raw.Trim();
                if (line.Length == 0 || statusLines.Contains(line.ToUpperInvariant()))
                {
                    continue;
                }
                if (request != null && string.Equals(line.Replace(" ", string.Empty), request.Replace(" ", string.Empty), StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                lines.Add(line);
            }
            return lines;
        }

        /// <summary>
        /// The messages of a reply. "NO DATA" gives none; an error reply throws ElmException.
        /// </summary>
        public static List<ObdMessage> Parse(string reply, string request, bool isCAN, bool headersOn)
        {
            List<string> lines = GetLines(reply, request);
            foreach (string line in lines)
            {
                string upper = line.ToUpperInvariant();
                if (errorLines.Contains(upper) || upper.StartsWith("BUS INIT", StringComparison.Ordinal) && upper.Contains("ERROR"))
                {
                    throw new ElmException(line);
                }
            }
            lines.RemoveAll(line => line.ToUpperInvariant().StartsWith("NO DATA", StringComparison.Ordinal));
            if (isCAN)
            {
                return headersOn ? ParseCANWithHeaders(lines) : ParseCANWithoutHeaders(lines);
            }
            return ParseMessages(lines, headersOn);
        }

        private static List<ObdMessage> ParseCANWithHeaders(List<string> lines)
        {
            List<ObdMessage> messages = new List<ObdMessage>();
            Dictionary<string, List<byte>> pending = new Dictionary<string, List<byte>>();
            Dictionary<string, int> pendingLength = new Dictionary<string, int>();
            foreach (string line in lines)
            {
                string header;
                byte[] frame = SplitHeader(line, out header);
                if (frame.Length == 0)
                {
                    continue;
                }
                int type = frame[0] >> 4;
                if (type == 0)
                {
                    int length = Math.Min(frame[0] & 0x0F, frame.Length - 1);
                    messages.Add(new ObdMessage(header, frame.Skip(1).Take(length).ToArray()));
                }
                else if (type == 1 && frame.Length >= 2)
                {
                    pendingLength[header] = ((frame[0] & 0x0F) << 8) | frame[1];
                    pending[header] = new List<byte>(frame.Skip(2));
                }
                else if (type == 2 && pending.ContainsKey(header))
                {
                    pending[header].AddRange(frame.Skip(1));
                }
                if (pending.ContainsKey(header) && pending[header].Count >= pendingLength[header])
                {
                    messages.Add(new ObdMessage(header, pending[header].Take(pendingLength[header]).ToArray()));
                    pending.Remove(header);
                }
            }
            return messages;
        }

        private static List<ObdMessage> ParseCANWithoutHeaders(List<string> lines)
        {
            List<ObdMessage> messages = new List<ObdMessage>();
            List<byte> current = null;
            int length = 0;
            foreach (string line in lines)
            {
                if (lengthLine.IsMatch(line.Trim()))
                {
                    length = int.Parse(line.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    current = new List<byte>();
                    continue;
                }
                Match numbered = numberedLine.Match(line);
                if (numbered.Success && current != null)
                {
                    current.AddRange(ParseHexBytes(numbered.Groups[2].Value));
                    if (current.Count >= length)
                    {
                        messages.Add(new ObdMessage(string.Empty, current.Take(length).ToArray()));
                        current = null;
                    }
                    continue;
                }
                messages.Add(new ObdMessage(string.Empty, ParseHexBytes(line)));
            }
            if (current != null && current.Count > 0)
            {
                messages.Add(new ObdMessage(string.Empty, current.ToArray()));
            }
            return messages;
        }

        private static List<ObdMessage> ParseMessages(List<string> lines, bool headersOn)
        {
            List<ObdMessage> messages = new List<ObdMessage>();
            foreach (string line in lines)
            {
                byte[] bytes = ParseHexBytes(line);
                if (!headersOn)
                {
                    messages.Add(new ObdMessage(string.Empty, bytes));
                }
                else if (bytes.Length > 4)
                {
                    string ecu = bytes[2].ToString("X2", CultureInfo.InvariantCulture);
                    messages.Add(new ObdMessage(ecu, bytes.Skip(3).Take(bytes.Length - 4).ToArray()));
                }
            }
            return messages;
        }

        /// <summary>
        /// The frame bytes of a CAN line with headers, and its ID: 3 hex digits (11-bit) or 8
        /// (29-bit), with or without spaces.
        /// </summary>
        private static byte[] SplitHeader(string line, out string header)
        {
            string[] tokens = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length > 1 && tokens[0].Length == 3)
            {
                header = tokens[0].ToUpperInvariant();
                return ParseHexBytes(string.Join(string.Empty, tokens.Skip(1)));
            }
            if (tokens.Length >= 5 && tokens.Take(4).All(token => token.Length == 2))
            {
                header = string.Concat(tokens.Take(4)).ToUpperInvariant();
                return ParseHexBytes(string.Join(string.Empty, tokens.Skip(4)));
            }
            string text = line.Replace(" ", string.Empty);
            int headerLength = text.Length % 2 == 1 ? 3 : 8;
            if (text.Length <= headerLength)
            {
                header = string.Empty;
                return new byte[0];
            }
            header = text.Substring(0, headerLength).ToUpperInvariant();
            return ParseHexBytes(text.Substring(headerLength));
        }

        /// <summary>
        /// The bytes of hex text, with or without spaces between them. Characters that are not
        /// hex digits end the data (a trailing odd digit is dropped).
        /// </summary>
        public static byte[] ParseHexBytes(string text)
        {
            string hex = new string((text ?? string.Empty).Where(c => !char.IsWhiteSpace(c)).TakeWhile(Uri.IsHexDigit).ToArray());
            byte[] bytes = new byte[hex.Length / 2];
            for (int index = 0; index < bytes.Length; index++)
            {
                bytes[index] = byte.Parse(hex.Substring(index * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return bytes;
        }
    }
}

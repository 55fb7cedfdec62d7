/*
 * Stand-in for an ELM327-style OBD-II adapter with a car behind it: the device the program's
 * serial (Serial.Ports.SerialPortConnection) and Wi-Fi (Discovery.DeviceScanner) connections open.
 * It listens on 127.0.0.1 only, as a Wi-Fi adapter listens on its own address; socat links a
 * pseudo-terminal to that port for the serial connection type (see the README). Each line it
 * receives is an AT command or an OBD request. The reply follows the ELM327 conventions (echo until
 * ATE0, line feeds until ATL0, spaces until ATS0, headers from ATH1, '>' prompt, "?", "NO DATA",
 * "SEARCHING...") and is computed from the car file named on the command line (car.txt shows its
 * form), encoded per SAE J1979 and framed per ISO 15765-4 (or the older protocols' messages) as the
 * adapter prints it. Clearing codes (mode 04) changes the car until the stand-in stops. Replies
 * come at an adapter's pace: the time their characters take on a 38400 baud serial line, and after
 * an OBD request the time the ECUs take to answer. A module answers nothing the car file doesn't
 * give it.
 *
 * Usage: adapter CARFILE [PORT]   (PORT defaults to 35000; 0 takes a free port; the first line
 * printed names the port.)
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AdapterStandIn
{
    class Program
    {
        // The adapter's serial line: ten bits a character (start, eight data, stop) at this rate.
        const int Baud = 38400;
        // The time the ECUs take to answer an OBD request, in ms.
        const int EcuResponseTime = 20;

        static int Main(string[] args)
        {
            if (args.Length < 1 || args.Length > 2)
            {
                Console.WriteLine("Usage: adapter CARFILE [PORT]");
                return 1;
            }
            var elm = new Elm(Car.Load(args[0]));
            var listener = new TcpListener(IPAddress.Loopback, args.Length > 1 ? int.Parse(args[1]) : 35000);
            listener.Start();
            Console.WriteLine("ELM327 stand-in listening on 127.0.0.1:{0}", ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(elm, client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// One connection. The characters up to each CR form a line; LF and NUL are dropped as the
        /// ELM327 drops them. Every connection talks to the same adapter, as a Wi-Fi adapter keeps
        /// its settings between connections.
        /// </summary>
        static void Serve(Elm elm, TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                var line = new StringBuilder();
                int b;
                try
                {
                    while ((b = stream.ReadByte()) >= 0)
                    {
                        string reply = null;
                        bool obd = false;
                        lock (elm)
                        {
                            if (elm.Sleeping)
                                reply = elm.WakeUp();
                            else if (b == '\r')
                            {
                                reply = elm.Execute(line.ToString());
                                obd = elm.AskedEcus;
                                line.Clear();
                            }
                            else if (b != '\n' && b != 0)
                                line.Append((char)b);
                        }
                        if (reply != null)
                        {
                            Thread.Sleep((obd ? EcuResponseTime : 0) + reply.Length * 10 * 1000 / Baud);
                            byte[] bytes = Encoding.ASCII.GetBytes(reply);
                            stream.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
                catch (IOException)
                {
                }
            }
        }
    }

    /// <summary>
    /// The adapter: its settings and the commands it answers. OBD requests go to the car's ECUs
    /// that the current header addresses.
    /// </summary>
    class Elm
    {
        const string Identity = "ELM327 v2.1";
        static readonly string[] ProtocolNames =
        {
            "AUTO", "SAE J1850 PWM", "SAE J1850 VPW", "ISO 9141-2", "ISO 14230-4 (KWP 5BAUD)", "ISO 14230-4 (KWP FAST)",
            "ISO 15765-4 (CAN 11/500)", "ISO 15765-4 (CAN 29/500)", "ISO 15765-4 (CAN 11/250)", "ISO 15765-4 (CAN 29/250)",
            "SAE J1939 (CAN 29/250)", "USER1 CAN (11* bit ID, 125* kbaud)", "USER2 CAN (11* bit ID, 50* kbaud)"
        };

        readonly Car car;
        // Programmable parameters 00-2F (ATPP) and whether each is on; they outlive resets.
        readonly byte[] parameters = Enumerable.Repeat((byte)0xFF, 0x30).ToArray();
        readonly bool[] parametersOn = new bool[0x30];
        bool echo, linefeeds, spaces, headers, auto, found;
        int protocol;
        long header;
        string last = "";
        public bool Sleeping, AskedEcus;

        public Elm(Car car)
        {
            this.car = car;
            // Parameter 0E (the power options) starts at 9A, the others at FF.
            parameters[0x0E] = 0x9A;
            Reset();
        }

        void Reset()
        {
            echo = linefeeds = spaces = auto = true;
            headers = found = false;
            protocol = 0;
            header = -1;
        }

        bool Can => protocol >= 6;
        string Eol => linefeeds ? "\r\n" : "\r";
        string Separator => spaces ? " " : "";

        /// <summary>After ATLP any character wakes the adapter, which then starts as after ATWS.</summary>
        public string WakeUp()
        {
            Sleeping = false;
            Reset();
            return Eol + Eol + Identity + Eol + Eol + ">";
        }

        /// <summary>One line in, the whole reply out: echo, reply lines, an empty line and the prompt.</summary>
        public string Execute(string line)
        {
            string command = line.Replace(" ", "").Replace("\t", "").ToUpperInvariant();
            // An empty line repeats the last command.
            if (command.Length == 0)
                command = last;
            else
                last = command;
            string echoed = echo ? line + Eol : "";
            AskedEcus = !command.StartsWith("AT");
            List<string> lines = AskedEcus ? Obd(command) : At(command.Substring(2));
            return echoed + string.Concat(lines.Select(l => l + Eol)) + Eol + ">";
        }

        List<string> At(string c)
        {
            switch (c)
            {
                case "Z":
                case "WS":
                    Reset();
                    return new List<string> { "", "", Identity };
                case "D":
                    Reset();
                    return Ok();
                case "I":
                    return new List<string> { Identity };
                case "@1":
                    return new List<string> { "OBDII to RS232 Interpreter" };
                case "RV":
                    return new List<string> { car.Voltage + "V" };
                case "DP":
                    return new List<string> { auto ? "AUTO" + (found ? ", " + ProtocolNames[protocol] : "") : ProtocolNames[protocol] };
                case "DPN":
                    return new List<string> { (auto ? "A" : "") + protocol.ToString("X") };
                case "PC":
                    return Ok();
                case "LP":
                    Sleeping = true;
                    return Ok();
            }
            if (c.Length == 2 && "ELSH".IndexOf(c[0]) >= 0 && (c[1] == '0' || c[1] == '1'))
            {
                bool on = c[1] == '1';
                switch (c[0])
                {
                    case 'E': echo = on; break;
                    case 'L': linefeeds = on; break;
                    case 'S': spaces = on; break;
                    default: headers = on; break;
                }
                return Ok();
            }
            if (c == "CAF1" || (c.Length == 3 && c.StartsWith("AT") && c[2] >= '0' && c[2] <= '2') || (c.Length == 4 && c.StartsWith("ST") && IsHex(c.Substring(2))))
                return Ok();
            if (c == "PPS")
            {
                // Four parameters a line: "00:FF F  01:FF F  ...", N when on, F when off.
                return Enumerable.Range(0, parameters.Length / 4)
                    .Select(row => string.Join("  ", Enumerable.Range(row * 4, 4).Select(p => p.ToString("X2") + ":" + parameters[p].ToString("X2") + (parametersOn[p] ? " N" : " F"))))
                    .ToList();
            }
            if (c.StartsWith("PP") && c.Length >= 6 && IsHex(c.Substring(2, 2)))
            {
                int parameter = Convert.ToInt32(c.Substring(2, 2), 16);
                string action = c.Substring(4);
                if ((action == "ON" || action == "OFF") && (parameter < parameters.Length || parameter == 0xFF))
                {
                    for (int p = 0; p < parameters.Length; p++)
                    {
                        if (p == parameter || parameter == 0xFF)
                            parametersOn[p] = action == "ON";
                    }
                    return Ok();
                }
                if (action.StartsWith("SV") && action.Length == 4 && IsHex(action.Substring(2)) && parameter < parameters.Length)
                {
                    parameters[parameter] = Convert.ToByte(action.Substring(2), 16);
                    return Ok();
                }
            }
            if (c.StartsWith("SH") && (c.Length == 5 || c.Length == 8 || c.Length == 10) && IsHex(c.Substring(2)))
            {
                header = Convert.ToInt64(c.Substring(2), 16);
                // Six digits on a 29 bit CAN protocol are the last three header bytes; priority 18 leads.
                if (c.Length == 8 && (protocol == 7 || protocol == 9))
                    header |= 0x18000000;
                return Ok();
            }
            if ((c.StartsWith("SP") || c.StartsWith("TP")) && c.Length >= 3 && c.Length <= 4 && IsHex(c.Substring(c.Length - 1)))
            {
                bool startAt = c.Length == 4;
                int number = Convert.ToInt32(c.Substring(c.Length - 1), 16);
                if ((startAt && c[2] != 'A') || number > 12)
                    return new List<string> { "?" };
                protocol = number;
                auto = startAt || protocol == 0;
                found = !auto;
                return Ok();
            }
            return new List<string> { "?" };
        }

        static List<string> Ok() => new List<string> { "OK" };

        static bool IsHex(string text) => text.All(Uri.IsHexDigit);

        List<string> Obd(string c)
        {
            if (c.Length < 2 || !IsHex(c))
                return new List<string> { "?" };
            // An odd last digit is the number of responses to wait for.
            int expected = 0;
            if (c.Length % 2 == 1)
            {
                expected = Convert.ToInt32(c.Substring(c.Length - 1), 16);
                c = c.Substring(0, c.Length - 1);
            }
            byte[] request = Enumerable.Range(0, c.Length / 2).Select(i => Convert.ToByte(c.Substring(2 * i, 2), 16)).ToArray();
            var lines = new List<string>();
            if (auto && !found)
            {
                lines.Add("SEARCHING...");
                if (car.Ecus.Count == 0)
                {
                    lines.Add("UNABLE TO CONNECT");
                    return lines;
                }
                protocol = car.Protocol;
                found = true;
            }
            else if (protocol != car.Protocol)
            {
                lines.Add(protocol >= 3 && protocol <= 5 ? "BUS INIT: ...ERROR"
                          : protocol >= 6 && car.Protocol >= 6 && (protocol - 6) / 2 != (car.Protocol - 6) / 2 ? "CAN ERROR" : "NO DATA");
                return lines;
            }
            int start = lines.Count, responses = 0;
            foreach (Ecu ecu in car.Ecus.Where(Addressed))
            {
                List<byte[]> messages;
                try
                {
                    messages = ecu.Answer(request, Can);
                }
                catch (Exception)
                {
                    // Data the car file doesn't give the module (090B's message count on the
                    // protocols before CAN, with no 0C data to count): it stays silent.
                    continue;
                }
                foreach (byte[] message in messages)
                {
                    if (expected == 0 || responses++ < expected)
                        lines.AddRange(Frames(ecu, message));
                }
            }
            if (lines.Count == start)
                lines.Add("NO DATA");
            return lines;
        }

        /// <summary>Whether the header (ATSH; functional by default) reaches the ECU.</summary>
        bool Addressed(Ecu ecu)
        {
            if (header < 0)
                return true;
            if (protocol == 6 || protocol == 8)
                return header == 0x7DF || header == ecu.Id - 8;
            if (Can)
                return header == 0x18DB33F1 || header == (0x18DA00F1 | ecu.Address << 8);
            long target = header >> 8 & 0xFF;
            return target == 0x6A || target == 0x33 || target == ecu.Address;
        }

        /// <summary>One message as the ELM327 prints it: ISO 15765-2 frames on CAN, else one line.</summary>
        IEnumerable<string> Frames(Ecu ecu, byte[] message)
        {
            if (!Can)
            {
                if (!headers)
                {
                    yield return Hex(message);
                    yield break;
                }
                // Priority/format, target (the tester F1 on KWP) and source before, the checksum after.
                var bytes = new List<byte>(protocol >= 4 ? new[] { (byte)(0x80 | message.Length), (byte)0xF1 } : new[] { (byte)(protocol == 1 ? 0x41 : 0x48), (byte)0x6B });
                bytes.Add((byte)ecu.Address);
                bytes.AddRange(message);
                bytes.Add(protocol <= 2 ? Crc(bytes) : (byte)bytes.Sum(b => b));
                yield return Hex(bytes);
                yield break;
            }
            string id = protocol == 7 || protocol == 9 ? Hex(new byte[] { 0x18, 0xDA, 0xF1, (byte)ecu.Address }) : ecu.Id.ToString("X3");
            if (message.Length <= 7)
            {
                yield return headers ? id + Separator + Hex(Pad(new[] { (byte)message.Length }.Concat(message), 8)) : Hex(message);
                yield break;
            }
            // A first frame with six data bytes, then consecutive frames of seven numbered 1..F, 0...
            // Without headers the adapter prints the length first and the frame number before each.
            if (!headers)
                yield return message.Length.ToString("X3");
            for (int frame = 0, position = 0; position < message.Length; frame++)
            {
                int count = frame == 0 ? 6 : 7;
                IEnumerable<byte> data = message.Skip(position).Take(count);
                position += count;
                byte[] pci = frame == 0 ? new[] { (byte)(0x10 | message.Length >> 8), (byte)message.Length } : new[] { (byte)(0x20 | frame & 0x0F) };
                yield return headers ? id + Separator + Hex(Pad(pci.Concat(data), 8))
                                     : (frame & 0x0F).ToString("X") + ":" + Separator + Hex(Pad(data, count));
            }
        }

        static IEnumerable<byte> Pad(IEnumerable<byte> bytes, int length) => Ecu.Pad(bytes, length);

        /// <summary>SAE J1850 CRC-8.</summary>
        static byte Crc(IEnumerable<byte> bytes)
        {
            int crc = 0xFF;
            foreach (byte b in bytes)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x80) != 0 ? (crc << 1 ^ 0x1D) & 0xFF : crc << 1 & 0xFF;
            }
            return (byte)(crc ^ 0xFF);
        }

        string Hex(IEnumerable<byte> bytes) => string.Join(Separator, bytes.Select(b => b.ToString("X2")));
    }

    /// <summary>The car file: the bus and one Ecu for each [ID] section.</summary>
    class Car
    {
        public int Protocol = 6;
        public string Voltage = "12.6";
        public readonly List<Ecu> Ecus = new List<Ecu>();

        public static Car Load(string path)
        {
            var car = new Car();
            Ecu ecu = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string text = raw.Split('#')[0].Trim();
                if (text.Length == 0)
                    continue;
                if (text.StartsWith("["))
                {
                    ecu = new Ecu(Convert.ToInt32(text.Trim('[', ']'), 16));
                    car.Ecus.Add(ecu);
                    continue;
                }
                int equals = text.IndexOf('=');
                string key = text.Substring(0, equals).Trim().ToLowerInvariant();
                string value = text.Substring(equals + 1).Trim();
                if (ecu != null)
                    ecu.Set(key, value);
                else if (key == "protocol")
                    car.Protocol = Convert.ToInt32(value, 16);
                else if (key == "voltage")
                    car.Voltage = value;
            }
            return car;
        }
    }

    /// <summary>
    /// One control module: what it supports and its values. Values of the PIDs in Scalings are
    /// engineering values in J1979's units ("a..b" swings between a and b every 20 seconds); all
    /// others are data bytes in hex.
    /// </summary>
    class Ecu
    {
        // PID: data bytes, scale, offset (value = raw * scale + offset).
        static readonly Dictionary<int, double[]> Scalings = new Dictionary<int, double[]>
        {
            { 0x04, new[] { 1, 100 / 255.0, 0 } }, { 0x05, new[] { 1, 1.0, -40 } }, { 0x06, new[] { 1, 100 / 128.0, -100 } },
            { 0x07, new[] { 1, 100 / 128.0, -100 } }, { 0x08, new[] { 1, 100 / 128.0, -100 } }, { 0x09, new[] { 1, 100 / 128.0, -100 } },
            { 0x0A, new[] { 1, 3.0, 0 } }, { 0x0B, new[] { 1, 1.0, 0 } }, { 0x0C, new[] { 2, 0.25, 0 } }, { 0x0D, new[] { 1, 1.0, 0 } },
            { 0x0E, new[] { 1, 0.5, -64 } }, { 0x0F, new[] { 1, 1.0, -40 } }, { 0x10, new[] { 2, 0.01, 0 } }, { 0x11, new[] { 1, 100 / 255.0, 0 } },
            { 0x1F, new[] { 2, 1.0, 0 } }, { 0x21, new[] { 2, 1.0, 0 } }, { 0x22, new[] { 2, 0.079, 0 } }, { 0x23, new[] { 2, 10.0, 0 } },
            { 0x2C, new[] { 1, 100 / 255.0, 0 } }, { 0x2E, new[] { 1, 100 / 255.0, 0 } }, { 0x2F, new[] { 1, 100 / 255.0, 0 } },
            { 0x30, new[] { 1, 1.0, 0 } }, { 0x31, new[] { 2, 1.0, 0 } }, { 0x33, new[] { 1, 1.0, 0 } },
            { 0x3C, new[] { 2, 0.1, -40 } }, { 0x3D, new[] { 2, 0.1, -40 } }, { 0x3E, new[] { 2, 0.1, -40 } }, { 0x3F, new[] { 2, 0.1, -40 } },
            { 0x42, new[] { 2, 0.001, 0 } }, { 0x43, new[] { 2, 100 / 255.0, 0 } }, { 0x44, new[] { 2, 2 / 65536.0, 0 } },
            { 0x45, new[] { 1, 100 / 255.0, 0 } }, { 0x46, new[] { 1, 1.0, -40 } }, { 0x47, new[] { 1, 100 / 255.0, 0 } },
            { 0x49, new[] { 1, 100 / 255.0, 0 } }, { 0x4A, new[] { 1, 100 / 255.0, 0 } }, { 0x4C, new[] { 1, 100 / 255.0, 0 } },
            { 0x4D, new[] { 2, 1.0, 0 } }, { 0x4E, new[] { 2, 1.0, 0 } }, { 0x52, new[] { 1, 100 / 255.0, 0 } },
            { 0x5A, new[] { 1, 100 / 255.0, 0 } }, { 0x5B, new[] { 1, 100 / 255.0, 0 } }, { 0x5C, new[] { 1, 1.0, -40 } },
            { 0x5D, new[] { 2, 1 / 128.0, -210 } }, { 0x5E, new[] { 2, 0.05, 0 } }, { 0xA6, new[] { 4, 0.1, 0 } },
        };
        // Readiness monitors by bit: the continuous ones (0101 byte B), then the others (bytes C/D).
        static readonly string[] Continuous = { "misfire", "fuelsystem", "components" };
        static readonly string[] Spark = { "catalyst", "heatedcatalyst", "evap", "secondaryair", "acrefrigerant", "o2sensor", "o2heater", "egr" };
        static readonly string[] Compression = { "nmhccatalyst", "noxscr", "", "boostpressure", "", "exhaustgassensor", "pmfilter", "egrvvt" };

        public readonly int Id, Address;
        readonly Dictionary<int, string> pids = new Dictionary<int, string>();
        readonly Dictionary<int, string> freeze = new Dictionary<int, string>();
        readonly SortedDictionary<int, byte[]> tests = new SortedDictionary<int, byte[]>();
        readonly Dictionary<int, byte[]> o2Tests = new Dictionary<int, byte[]>();
        List<string> stored = new List<string>(), pending = new List<string>(), permanent = new List<string>();
        List<string> monitors, incomplete = new List<string>(), calIds = new List<string>(), cvns = new List<string>();
        List<int> counters;
        string freezeCode, vin, ecuName;
        bool mil, compression;

        public Ecu(int id)
        {
            Id = id;
            // The same module's address on 29 bit CAN and the older protocols: 7E8 is 10, 7E9 is 18...
            Address = 0x10 + 8 * (id - 0x7E8);
        }

        public void Set(string key, string value)
        {
            List<string> list = value.Split(new[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            switch (key)
            {
                case "vin": vin = value; break;
                case "calid": calIds = list; break;
                case "cvn": cvns = list; break;
                case "ecuname": ecuName = value; break;
                case "ipt": counters = list.Select(int.Parse).ToList(); break;
                case "stored": stored = list; break;
                case "pending": pending = list; break;
                case "permanent": permanent = list; break;
                case "mil": mil = value == "on"; break;
                case "ignition": compression = value == "compression"; break;
                case "monitors": monitors = list; break;
                case "incomplete": incomplete = list; break;
                case "freeze": freezeCode = value; break;
                default:
                    int pid = Convert.ToInt32(key.Substring(3), 16);
                    if (key.StartsWith("01."))
                        pids[pid] = value;
                    else if (key.StartsWith("02."))
                        freeze[pid] = value;
                    else if (key.StartsWith("05."))
                        o2Tests[pid] = Hex(value);
                    else if (key.StartsWith("06."))
                        tests[pid] = Hex(value);
                    break;
            }
        }

        /// <summary>The messages this module answers a request with; none when it stays silent.</summary>
        public List<byte[]> Answer(byte[] request, bool can)
        {
            var reply = new List<byte> { (byte)(request[0] + 0x40) };
            switch (request[0])
            {
                case 0x01:
                    // One request may ask for up to six PIDs.
                    for (int i = 1; i < request.Length; i++)
                    {
                        byte[] data = request[i] == 0x01 && monitors != null ? MonitorStatus() : Value(request[i], pids);
                        if (data != null)
                        {
                            reply.Add(request[i]);
                            reply.AddRange(data);
                        }
                    }
                    break;
                case 0x02:
                    if (request.Length == 3 && request[2] == 0)
                    {
                        byte[] data = request[1] == 0x02 && freezeCode != null ? Dtc(freezeCode).ToArray() : Value(request[1], freeze);
                        if (data != null)
                            reply.AddRange(new byte[] { request[1], 0 }.Concat(data));
                    }
                    break;
                case 0x03:
                    return Codes(0x43, stored, can);
                case 0x07:
                    return Codes(0x47, pending, can);
                case 0x0A:
                    return Codes(0x4A, permanent, can);
                case 0x04:
                    Clear();
                    return new List<byte[]> { reply.ToArray() };
                case 0x05:
                    // Oxygen sensor tests: "05 TID sensor"; CAN vehicles report them in mode 06 instead.
                    byte[] result;
                    if (!can && request.Length == 3 && o2Tests.TryGetValue(request[1] << 8 | request[2], out result))
                        reply.AddRange(new[] { request[1], request[2] }.Concat(result));
                    break;
                case 0x06:
                    if (request.Length == 2)
                    {
                        int id = request[1];
                        if (id % 0x20 == 0)
                        {
                            if (tests.Keys.Any(m => m > id))
                                reply.AddRange(new[] { (byte)id }.Concat(Bitmap(id, tests.Keys)));
                        }
                        else if (tests.ContainsKey(id))
                        {
                            // CAN: one message, each test as MID, TID, unit and scaling ID, value,
                            // minimum, maximum. Others: one message a test: TID, component ID, value, limit.
                            int size = can ? 8 : 5;
                            var messages = new List<byte[]>();
                            for (int i = 0; i + size <= tests[id].Length; i += size)
                            {
                                if (can)
                                    reply.AddRange(new[] { (byte)id }.Concat(tests[id].Skip(i).Take(size)));
                                else
                                    messages.Add(new byte[] { 0x46, (byte)id }.Concat(tests[id].Skip(i).Take(size)).ToArray());
                            }
                            if (!can)
                                return messages;
                        }
                    }
                    break;
                case 0x09:
                    if (request.Length == 2)
                        return Information(request[1], can);
                    break;
            }
            return reply.Count > 1 ? new List<byte[]> { reply.ToArray() } : new List<byte[]>();
        }

        /// <summary>0101: MIL and stored-code count, then which monitors exist and which are not complete.</summary>
        byte[] MonitorStatus()
        {
            var status = new byte[] { (byte)((mil ? 0x80 : 0) | Math.Min(stored.Count, 0x7F)), (byte)(compression ? 0x08 : 0), 0, 0 };
            string[] others = compression ? Compression : Spark;
            foreach (string monitor in monitors)
            {
                bool notDone = incomplete.Contains(monitor);
                int bit = Array.IndexOf(Continuous, monitor);
                if (bit >= 0)
                    status[1] |= (byte)(1 << bit | (notDone ? 0x10 << bit : 0));
                else if ((bit = Array.IndexOf(others, monitor)) >= 0)
                {
                    status[2] |= (byte)(1 << bit);
                    status[3] |= (byte)(notDone ? 1 << bit : 0);
                }
            }
            return status;
        }

        /// <summary>A mode 01 or 02 PID's data; 00, 20, 40... are the bitmaps of the PIDs supported.</summary>
        byte[] Value(int pid, Dictionary<int, string> values)
        {
            var supported = new HashSet<int>(values.Keys);
            if (values == pids && monitors != null)
                supported.Add(0x01);
            if (values == freeze && freezeCode != null)
                supported.Add(0x02);
            if (pid % 0x20 == 0)
                return supported.Any(p => p > pid) ? Bitmap(pid, supported) : null;
            string value;
            if (!values.TryGetValue(pid, out value))
                return null;
            double[] scaling;
            if (!Scalings.TryGetValue(pid, out scaling))
                return Hex(value);
            string[] range = value.Split(new[] { ".." }, StringSplitOptions.None);
            double engineering = double.Parse(range[0], CultureInfo.InvariantCulture);
            if (range.Length == 2)
            {
                double phase = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond % 20000 / 20000.0;
                engineering += (double.Parse(range[1], CultureInfo.InvariantCulture) - engineering) * (1 - Math.Cos(2 * Math.PI * phase)) / 2;
            }
            long raw = (long)Math.Round((engineering - scaling[2]) / scaling[1]);
            var bytes = new byte[(int)scaling[0]];
            for (int i = bytes.Length - 1; i >= 0; i--, raw >>= 8)
                bytes[i] = (byte)raw;
            return bytes;
        }

        /// <summary>Bit n of the four bytes (from the top) tells whether range + n is supported.</summary>
        static byte[] Bitmap(int range, ICollection<int> supported)
        {
            var map = new byte[4];
            for (int n = 1; n <= 32; n++)
            {
                if (supported.Contains(range + n) || (n == 32 && supported.Any(p => p > range + 32)))
                    map[(n - 1) / 8] |= (byte)(0x80 >> (n - 1) % 8);
            }
            return map;
        }

        /// <summary>Mode 03/07/0A. CAN: the count, then two bytes a code; else three codes a message.</summary>
        static List<byte[]> Codes(byte service, List<string> codes, bool can)
        {
            var data = codes.SelectMany(Dtc).ToList();
            if (can)
                return new List<byte[]> { new[] { service, (byte)codes.Count }.Concat(data).ToArray() };
            var messages = new List<byte[]>();
            do
            {
                messages.Add(new[] { service }.Concat(Pad(data.Skip(messages.Count * 6).Take(6), 6)).ToArray());
            }
            while (messages.Count * 6 < data.Count);
            return messages;
        }

        /// <summary>P0301 is 03 01: the letter (P C B U) in the top two bits, then the four digits.</summary>
        static IEnumerable<byte> Dtc(string code)
        {
            int letter = "PCBU".IndexOf(char.ToUpperInvariant(code[0]));
            int digits = Convert.ToInt32(code.Substring(1), 16);
            return new[] { (byte)(letter << 6 | digits >> 8), (byte)digits };
        }

        /// <summary>
        /// Mode 09. CAN: 49, the info type, the number of data items, the items. Else the data in
        /// numbered four-byte messages, and the odd info types count those messages.
        /// </summary>
        List<byte[]> Information(int type, bool can)
        {
            var supported = new List<int>();
            for (int t = 2; t <= 0x0B; t++)
            {
                if (Items(t) != null)
                {
                    supported.Add(t);
                    if (!can && t % 2 == 0)
                        supported.Add(t - 1);
                }
            }
            var messages = new List<byte[]>();
            if (type % 0x20 == 0)
            {
                if (supported.Any(t => t > type))
                    messages.Add(new byte[] { 0x49, (byte)type }.Concat(Bitmap(type, supported)).ToArray());
                return messages;
            }
            if (!supported.Contains(type))
                return messages;
            if (can)
            {
                List<byte[]> items = Items(type);
                messages.Add(new byte[] { 0x49, (byte)type, (byte)items.Count }.Concat(items.SelectMany(i => i)).ToArray());
                return messages;
            }
            var data = Items(type % 2 == 1 ? type + 1 : type).SelectMany(i => i).ToList();
            while (data.Count % 4 != 0)
                data.Insert(0, 0);
            if (type % 2 == 1)
                messages.Add(new byte[] { 0x49, (byte)type, (byte)(data.Count / 4) });
            else
            {
                for (int n = 0; n < data.Count / 4; n++)
                    messages.Add(new byte[] { 0x49, (byte)type, (byte)(n + 1) }.Concat(data.Skip(n * 4).Take(4)).ToArray());
            }
            return messages;
        }

        /// <summary>The data items of an even info type, or null when the module has none.</summary>
        List<byte[]> Items(int type)
        {
            switch (type)
            {
                case 0x02:
                    return vin == null ? null : new List<byte[]> { Encoding.ASCII.GetBytes(vin) };
                case 0x04:
                    return calIds.Count == 0 ? null : calIds.Select(id => Pad(Encoding.ASCII.GetBytes(id), 16).ToArray()).ToList();
                case 0x06:
                    return cvns.Count == 0 ? null : cvns.Select(Hex).ToList();
                case 0x08:
                case 0x0B:
                    // In-use performance counters: 08 for spark ignition, 0B for compression.
                    return counters == null || compression != (type == 0x0B) ? null : counters.Select(n => new[] { (byte)(n >> 8), (byte)n }).ToList();
                case 0x0A:
                    if (ecuName == null)
                        return null;
                    // Four letters, a dash, fifteen letters of name, each part padded with zeros.
                    string[] parts = ecuName.Split(new[] { '-' }, 2);
                    return new List<byte[]> { Pad(Encoding.ASCII.GetBytes(parts[0]), 4).Concat(new[] { (byte)'-' }).Concat(Pad(Encoding.ASCII.GetBytes(parts[1]), 15)).ToArray() };
            }
            return null;
        }

        /// <summary>Mode 04: codes, freeze frame and MIL go, the monitors start again, the counters since clearing restart.</summary>
        void Clear()
        {
            stored.Clear();
            pending.Clear();
            mil = false;
            freeze.Clear();
            if (freezeCode != null)
                freezeCode = "P0000";
            if (monitors != null)
                incomplete = monitors.Except(Continuous).ToList();
            foreach (int pid in new[] { 0x21, 0x30, 0x31, 0x4D, 0x4E })
            {
                if (pids.ContainsKey(pid))
                    pids[pid] = "0";
            }
        }

        static byte[] Hex(string text)
        {
            string digits = new string(text.Where(Uri.IsHexDigit).ToArray());
            return Enumerable.Range(0, digits.Length / 2).Select(i => Convert.ToByte(digits.Substring(2 * i, 2), 16)).ToArray();
        }

        /// <summary>The bytes, with zeros after them up to the length.</summary>
        public static IEnumerable<byte> Pad(IEnumerable<byte> bytes, int length)
        {
            var list = bytes.ToList();
            while (list.Count < length)
                list.Add(0);
            return list;
        }
    }
}

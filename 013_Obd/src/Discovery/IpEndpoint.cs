using System.Net;
using Communication;

namespace Discovery
{
    public partial class IpEndpoint : DescribedTarget
    {
        private IPAddress ip;
        private int port;

        /// <summary>
        /// The constructor assigns through the Address and Port members rather than the fields
        /// directly.
        /// </summary>
        public IpEndpoint(IPAddress ip, int port)
        {
            this.Address = ip;
            this.Port = port;
        }

        /// <summary>
        /// The first endpoint a Wi-Fi scan tries. It holds no address of its own: the program sets
        /// it from its Wi-Fi setting before scanning.
        /// </summary>
        public static IpEndpoint Default { get; set; }

        /// <summary>
        /// The second endpoint a Wi-Fi scan tries: the adapters' usual address, unless the setting
        /// WifiAdapterEndpoint ("address:port", in the program's .config file) names another.
        /// </summary>
        public static IpEndpoint Adapter
        {
            get
            {
                string setting = System.Configuration.ConfigurationManager.AppSettings["WifiAdapterEndpoint"];
                int colon = setting == null ? -1 : setting.LastIndexOf(':');
                if (colon > 0)
                    return new IpEndpoint(IPAddress.Parse(setting.Substring(0, colon)), int.Parse(setting.Substring(colon + 1)));
                return new IpEndpoint(new IPAddress(new byte[] { 169, 254, 1, 10 }), 23);
            }
        }

        public IPAddress Address
        {
            get { return this.ip; }
            private set { this.ip = value; }
        }

        public int Port
        {
            get { return this.port; }
            private set { this.port = value; }
        }

        internal override string Describe()
        {
            return this.Address + ":" + this.Port;
        }
    }
}

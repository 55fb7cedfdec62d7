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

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
    }
}

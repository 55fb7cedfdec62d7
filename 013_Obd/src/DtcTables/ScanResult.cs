/*
 * A ReadoutRecord that also carries the request code it was made for.
 */
namespace DtcTables
{
    internal partial class ScanResult : ReadoutRecord
    {
        private RequestCode request;

        internal ScanResult(RequestCode request)
            : base(null, null, false, null)
        {
            this.request = request;
        }

        internal RequestCode Code
        {
            get { return request; }
        }
    }
}

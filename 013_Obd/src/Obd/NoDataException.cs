/*
 * Reports that no data was received. When the readout record is a scan result, it also records
 * that result's request code.
 */
using DtcTables;

namespace Obd
{
    public class NoDataException : ObdBaseException
    {
        private readonly RequestCode _RequestCode;

        public NoDataException() : this(null)
        {
        }

        internal NoDataException(ReadoutRecord record) : base(WelmeBex.Resources.General.Strings.NoDataReceivedText)
        {
            var result = record as ScanResult;
            if (result != null)
            {
                _RequestCode = result.Code;
                return;
            }

            // A null record, or a record of any other type, leaves the code at its default value.
            _RequestCode = default(RequestCode);
        }
    }
}

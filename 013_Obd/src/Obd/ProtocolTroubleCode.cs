/*
 * A TroubleCode that, beyond the base constructor's fields, records the given protocol type in
 * Protocol.
 */
namespace Obd
{
	public class ProtocolTroubleCode : TroubleCode
	{
		internal ProtocolTroubleCode(string aStateValue, string aProductName, string aComDriverLib, PidCode aPidCode, ModuleCommands.ProtocolType aProtocolType) : base(aStateValue, aProductName, aComDriverLib, aPidCode)
		{
			this.Protocol = aProtocolType;
		}
	}
}

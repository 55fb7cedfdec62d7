/*
 * A PID code string with a flag that marks it as custom.
 */
namespace Obd
{
    public partial class PidCode
    {
        private readonly string _Code;
        private readonly bool _IsCustom;

        public PidCode(string code, bool isCustom)
        {
            _Code = code;
            _IsCustom = isCustom;
        }
    }
}

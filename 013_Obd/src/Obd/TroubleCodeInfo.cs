/*
 * A trouble code text, flagged as pending or not, with not pending as the default; ToString
 * returns the text as given.
 */
namespace Obd
{
    public partial class TroubleCodeInfo
    {
        private readonly string _Text;
        private readonly bool _IsPending;

        internal TroubleCodeInfo(string text, bool isPending = false)
        {
            _Text = text;
            _IsPending = isPending;
        }

        public override string ToString()
        {
            return _Text;
        }
    }
}

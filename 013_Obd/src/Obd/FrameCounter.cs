/*
 * Pairs a model element with a sequence number and remembers a previous sequence; ToString shows
 * the element.
 */
using App.Caching;

namespace Obd
{
    public partial class FrameCounter
    {
        private uint _LastSequence;
        private readonly ModelElement _Element;
        private uint _Sequence;

        public FrameCounter(ModelElement element, uint sequence)
        {
            _Element = element;
            Sequence = sequence;
            // The previous sequence is set one below the value read back from Sequence. For 0,
            // this becomes uint.MaxValue in an unchecked context.
            _LastSequence = Sequence - 1u;
        }

        public override string ToString()
        {
            return Element.ToString();
        }
    }
}

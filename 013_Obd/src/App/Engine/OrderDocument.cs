using Channels;

namespace App.Engine
{
    [EntityTable(ResourceStrings.TableKind.OrderDocument)]
    public partial class OrderDocument : IPacketHeader
    {
        /// <summary>
        /// Row type for an order document; WeightedSeries keeps one alongside its levels.
        /// </summary>
        private int id;
        private int firstNumber;
        private int secondNumber;
        private string name;
        private EngineLoad load;
        private long address;
        private ushort header;
        private int thirdNumber;
        private int fourthNumber;
        private int fifthNumber;
        private bool flag;
        private string firstText;
        private string secondText;
        private string thirdText;

        /// <summary>
        /// Shows the name alone, so two documents that share a name look the same in lists.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}

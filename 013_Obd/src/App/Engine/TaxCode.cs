namespace App.Engine
{
    [EntityTable(ResourceStrings.TableKind.TaxCode)]
    public partial class TaxCode
    {
        private int id;
        private string code;

        /// <summary>
        /// Shows the code alone.
        /// </summary>
        public override string ToString()
        {
            return Code;
        }
    }
}

namespace App.Engine
{
    /// <summary>
    /// Row type for the currency code table.
    /// </summary>
    [EntityTable(ResourceStrings.TableKind.CurrencyCode)]
    public class CurrencyCode
    {
        private int id;
        private string code;
    }
}

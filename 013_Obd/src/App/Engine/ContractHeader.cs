namespace App.Engine
{
    /// <summary>
    /// Row type for the contract header table: numbers, texts and a flag.
    /// </summary>
    [EntityTable(ResourceStrings.TableKind.ContractHeader)]
    public class ContractHeader
    {
        private int id;
        private int firstNumber;
        private string firstText;
        private string secondText;
        private int secondNumber;
        private string thirdText;
        private int thirdNumber;
        private string fourthText;
        private bool flag;
    }
}

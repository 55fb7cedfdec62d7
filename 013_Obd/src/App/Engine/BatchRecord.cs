using System.Collections.Generic;

namespace App.Engine
{
    /// <summary>
    /// Batch row whose items each point to an invoice document.
    /// </summary>
    [EntityTable(ResourceStrings.TableKind.BatchRecord)]
    public class BatchRecord
    {
        private int id;
        private int firstNumber;
        private ushort header;
        private int secondNumber;
        private int thirdNumber;
        private bool flag;
        private int fourthNumber;
        private int fifthNumber;
        private string firstText;
        private string secondText;
        private List<BatchItem> items;
    }
}

namespace App.Engine
{
    /// <summary>
    /// Common base for the records a ShipmentRecord can point to, such as measurements and parents.
    /// </summary>
    public abstract class RecordBase
    {
        protected RecordBase()
        {
        }
    }
}

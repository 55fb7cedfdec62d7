using System.Collections.Generic;

namespace App.Engine
{
    /// <summary>
    /// Record that owns a list of child entries and is reached through a shipment at the parent
    /// stage.
    /// </summary>
    public class ParentRecord : RecordBase
    {
        private int id;
        private List<ChildEntry> children;
    }
}

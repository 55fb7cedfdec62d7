using WelmeBex.Utilities;

namespace DataMapEditing
{
    class SelectableItem
    {
        /// <summary>
        /// Wraps a list item with a selection flag and the display name and descriptive name
        /// taken from it at construction.
        /// </summary>
        public SelectableItem(LoggableItem pid)
        {
            Item = pid;
            // The constructor accepts any LoggableItem but casts it to PIDLoggableItem, so any other item
            // type throws InvalidCastException here.
            PIDLoggableItem pid_ = (PIDLoggableItem)pid;
            Name = pid_.Name;
            Description = pid.DescriptiveName;

        }

        public bool Selected { get; set; }

        public LoggableItem Item { get; private set; }

        public string Name { get; private set; }

        public string Description { get; private set; }
    }
}

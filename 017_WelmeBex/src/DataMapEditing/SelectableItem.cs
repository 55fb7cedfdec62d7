using IListItem = WelmeBex.Utilities.LoggableItem;
using PidItem = WelmeBex.Utilities.PIDLoggableItem;

namespace DataMapEditing
{
    class SelectableItem
    {
        /// <summary>
        /// Wraps a list item with a selection flag and the display name and descriptive name
        /// taken from it at construction.
        /// </summary>
        public SelectableItem(IListItem pid)
        {
            Item = pid;
            // The constructor accepts any IListItem but casts it to PidItem, so any other item
            // type throws InvalidCastException here.
            PidItem pid_ = (PidItem)pid;
            Name = pid_.Name;
            Description = pid.DescriptiveName;

        }

        public bool Selected { get; set; }

        public IListItem Item { get; private set; }

        public string Name { get; private set; }

        public string Description { get; private set; }
    }
}

using App.Options;
using SelectionResults;

namespace DataMapEditing
{
    class SelectableItem
    {
        /// <summary>
        /// Wraps a list item with a selection flag and the display name and extended description
        /// taken from it at construction.
        /// </summary>
        public SelectableItem(IListItem pid)
        {
            Item = pid;
            // The constructor accepts any IListItem but casts it to PidItem, so any other item
            // type throws InvalidCastException here.
            PidItem pid_ = (PidItem)pid;
            Name = PidResultElement.GetDisplayName(pid_.GetDescription());
            Description = pid.GetExtendedDescription();

        }

        public bool Selected { get; set; }

        public IListItem Item { get; private set; }

        public string Name { get; private set; }

        public string Description { get; private set; }
    }
}

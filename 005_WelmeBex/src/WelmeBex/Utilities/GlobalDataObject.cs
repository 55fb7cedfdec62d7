/*
 * Abstract base for stored objects whose string Id is kept in a unique "Guid" column; SetIdIfNull
 * assigns a new GUID only when Id is null or empty.
 */
using System;
using System.Reflection;
using SQLite;

namespace WelmeBex.Utilities
{
    public abstract class GlobalDataObject : IGlobalDataObject
    {
        private string guid;
        public GlobalDataObject()
        {

        }

        [Preserve(Conditional = false)]
        [Obfuscation(Exclude = true)]
        [Column("Guid")]
        [Unique]
        public string Id
        {
            get { return guid; }
            set { guid = value; }
        }

        public void SetIdIfNull()
        {
            if (String.IsNullOrEmpty(Id))
                Id = Guid.NewGuid().ToString();
        }

    }
}

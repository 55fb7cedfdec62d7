/*
 * Carries a file-dialog filter string that FileEditor reads from an EditableFileInfo property to
 * limit which files its dialog offers.
 */
using System;

namespace WelmeBex.Interfaces
{
    /// <summary>
    /// Attribute that allows to set file filers for class properties of type <see cref="EditableFileInfo"/>
    /// </summary>
    public class FileFilterAttribute : Attribute
    {
        private string _filter;

        public FileFilterAttribute(string filter)
        {
            _filter = filter;
        }

        public string Filter
        {
            get { return _filter; }
        }
    }
}

/*
 * Wraps a file path so property grids can show and edit it. The FullName setter keeps the path
 * exactly as given and stores a resolved form made by FileUtility.ResolvePath, and every other
 * member reads that resolved form. The class attributes attach FileConverter for text conversion
 * and FileEditor for a file-picking dialog. Serialization writes and reads only the FullName
 * string, so a round trip passes the stored path through resolution again.
 */
using System;
using System.IO;
using System.Drawing.Design;
using System.ComponentModel;
using System.Runtime.Serialization;
using WelmeBex.Utilities;
using WelmeBex.Interfaces.Properties;

namespace WelmeBex.Interfaces
{
    /// <summary>
    /// Represents a settable file path
    /// </summary>
    /// <remarks>See .NET framework documentation for FileInfo as this class is almost identical</remarks>
    [Serializable]
    [TypeConverter(typeof(FileConverter))]
    [Editor(typeof(FileEditor), typeof(UITypeEditor))]
    public class EditableFileInfo : ISerializable
    {
        #region Private Members

        /// <summary>
        /// Path as last assigned, before resolution, kept only so UnResolvedPath can report it.
        /// </summary>
        private string _unresolvedPath;
        /// <summary>
        /// Resolved path; starts empty, and holds the raw value unchanged when that value is null
        /// or empty.
        /// </summary>
        private string _fullname = string.Empty;



        #endregion

        #region Constructor

        /// <summary>
        /// Rejects null, while an empty string is accepted and leaves FullName empty because
        /// resolution is skipped for it.
        /// </summary>
        public EditableFileInfo(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            FullName = path;
        }

        /// <summary>
        /// Used by the serializer; restoring through the FullName setter resolves the saved path
        /// again under the same key GetObjectData writes.
        /// </summary>
        private EditableFileInfo(SerializationInfo info, StreamingContext context)
        {
            FullName = info.GetString("FullName");
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Whether the file exists or not. In order for this to return <c>true</c>, the
        /// <see cref="FullName"/> value must NOT be <c>null</c> or <see cref="string.Empty"/>
        /// </summary>
        public bool Exists
        {
            get { return !String.IsNullOrEmpty(FullName) && File.Exists(FullName); }
        }

        /// <summary>
        /// The file name w/o any path information
        /// </summary>
        public string Name
        {
            get { return !String.IsNullOrEmpty(FullName) ? Path.GetFileName(FullName) : String.Empty; }
        }

        /// <summary>
        /// The file name
        /// </summary>
        public string FullName
        {
            get { return _fullname; }
            set
            {
                _unresolvedPath = value;
                // Null or empty values skip ResolvePath and are stored as they are.
                if (String.IsNullOrEmpty(_unresolvedPath))
                {
                    _fullname = _unresolvedPath;
                }
                else
                {
                    _fullname = FileUtility.ResolvePath(_unresolvedPath);
                }
            }
        }

        /// <summary>
        /// Returns the origincal path that was set for debugging purposes
        /// </summary>
        public string UnResolvedPath
        {
            get
            {
                return _unresolvedPath;
            }
        }

        /// <summary>
        /// Overides method so UI will display the name correctly
        /// </summary>
        public override string ToString()
        {
            // An assigned path whose file does not exist displays as an empty string.
            return Exists ? FullName : String.Empty;
        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Stores the resolved path, not the unresolved one, under the key the private constructor
        /// reads back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("FullName", FullName);
        }

        #endregion
    }
}

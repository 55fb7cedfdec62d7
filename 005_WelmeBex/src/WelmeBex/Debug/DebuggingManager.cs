using System;
using SQLite;

namespace WelmeBex.Debug
{
    /// <summary>
    /// Schema of the debug log file: the version written into a new file and the entry types,
    /// one table each.
    /// </summary>
    internal static class DebuggingManager
    {
        internal static readonly int DatabaseVersion = 2;

        internal static readonly CreateFlags CreateFlags = CreateFlags.None;

        internal static readonly Type[] EntryTypes =
        {
            typeof( DatabaseVersion ), typeof( MessageEntry ), typeof( CommunicationEntry ), typeof( StringEntry ),
            typeof( PreferenceEntry ), typeof( VehicleEntry ), typeof( LicenseFeatureEntry )
        };

        /// <summary>
        /// Copies count elements from start into a new array.
        /// </summary>
        internal static T[] SubArray<T>( this T[] array, int start, int count )
        {
            T[] result = new T[count];
            Array.Copy( array, start, result, 0, count );
            return result;
        }
    }
}

/*
 * Extension methods that issue SQLCipher statements on a sqlite-net connection: keying and
 * rekeying, copying a plain database into an encrypted one, vacuuming, dropping a table and fixing
 * the cipher settings. Keys and table names are pasted into the SQL text after their quotes are
 * doubled. ExportAsEncryptedDatabase binds its path and key as parameters instead.
 */
using System;
using System.Text;
using SQLite;

namespace WelmeBex.SqlCipher.SQLite.Extensions
{
    internal static class SQLiteExtensions
    {
        static readonly string PragmaKeyFormatString = new StringBuilder( "PRAGMA ke" ).Append( "y = " ).Append( "'" ).Append( "{{" ).Append( "KEY" ).Append( "}}" ).Append( "'" ).ToString(); // PRAGMA key = '{{KEY}}'
        static readonly string PragmaRekeyFormatString = new StringBuilder( "PRAGMA re" ).Append( "key = " ).Append( "'" ).Append( "{{" ).Append( "KEY" ).Append( "}}" ).Append( "'" ).ToString(); // PRAGMA rekey = '{{KEY}}'
        /// <summary>
        /// These four values are the SQLCipher 3 settings. A file written with them can only be
        /// read by a connection given the same settings after its key.
        /// </summary>
        static readonly string PragmaSQLCipher3PageSize = "PRAGMA cipher_page_size = 1024";
        static readonly string PragmaSQLCipher3KDFIterations = "PRAGMA kdf_iter = 64000";
        static readonly string PragmaSQLCipher3HMACAlgorithm = "PRAGMA cipher_hmac_algorithm = HMAC_SHA1";
        static readonly string PragmaSQLCipher3KDFAlgorithm = "PRAGMA cipher_kdf_algorithm = PBKDF2_HMAC_SHA1";
        static readonly string PragmaSQLCipherDisableMemorySecurity = "PRAGMA cipher_memory_security = 0";

        internal static void SetPassword( this SQLiteConnection sqlConnection, string password )
        {
            sqlConnection.Execute( PragmaKeyFormatString.Replace( "{{KEY}}", escapeSqlLiteral( password ) ) );
        }

        internal static void ChangePassword( this SQLiteConnection sqlConnection, string password )
        {
            sqlConnection.Execute( PragmaRekeyFormatString.Replace( "{{KEY}}", escapeSqlLiteral( password ) ) );
        }

        internal static void ExportAsEncryptedDatabase( this SQLiteConnection unencryptedDatabase, string encryptedDbOutputFilePath, string password )
        {
            string attachDatabaseSql = "ATTACH DATABASE ? AS encrypted KEY ?";
            // Path and key are bound as parameters, so they need no quote escaping here.
            unencryptedDatabase.Execute( attachDatabaseSql, encryptedDbOutputFilePath ?? string.Empty, password ?? string.Empty );

            // sqlcipher_export copies the schema and data of the main database into the attached
            // one; the detach then closes the new file.
            unencryptedDatabase.ExecuteScalar<string>( "SELECT sqlcipher_export( 'encrypted' );" );
            unencryptedDatabase.Execute( "DETACH DATABASE encrypted;" );
        }

        internal static void Vacuum( this SQLiteConnection sqlConnection )
        {
            sqlConnection.Execute( "VACUUM" );
        }

        internal static void DropTable( this SQLiteConnection sqlConnection, string tableName )
        {
            // Doubles embedded double quotes, so a table named my"t becomes drop table "my""t".
            string dropTableSql = new StringBuilder( "drop table \"" ).Append( tableName == null ? null : tableName.Replace( "\"", "\"\"" ) ).Append( "\"" ).ToString(); // drop table "table_name"
            sqlConnection.Execute( dropTableSql );
        }

        internal static void SetSQLCipher3Compatibility( this SQLiteConnection sqlConnection )
        {
            sqlConnection.Execute( PragmaSQLCipher3PageSize );
            sqlConnection.Execute( PragmaSQLCipher3KDFIterations );
            sqlConnection.Execute( PragmaSQLCipher3HMACAlgorithm );
            sqlConnection.Execute( PragmaSQLCipher3KDFAlgorithm );
        }

        internal static void DisableSQLCipherMemorySecurity( this SQLiteConnection sqlConnection )
        {
            sqlConnection.Execute( PragmaSQLCipherDisableMemorySecurity );
        }

        private static string escapeSqlLiteral( string value )
        {
            return value == null ? null : value.Replace( "'", "''" );
        }
    }
}

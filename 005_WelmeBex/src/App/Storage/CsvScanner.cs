/*
 * Lists CSV files one level below a search root, keeping only subdirectories whose leaf name
 * matches the name of a job reported by the progress reporter. Three static directory strings are
 * read once from resources when the type is initialized. File enumeration is lazy, so the file
 * system is queried only when a caller iterates the result.
 */
using App.Resources;
using App.Scanning;
using Commands;
using Paths;
using PidSource;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace App.Storage
{
    /// <summary>
    /// Finds the CSV files in the known subdirectories of a storage directory.
    /// </summary>
    public partial class CsvScanner : IUserIdentity
    {
        private static readonly string sBackUpDirectory;
        private static readonly string sRestoreDirectory;
        private const string rrfSearchPattern = @"*.csv";
        private static readonly string sBackupClothDirectory;

        private readonly Session _session;
        private readonly Contracts.IContactDetails _pathContainer;


        /// <summary>
        /// Runs once before first use of the type; if a resource value is not a string, the cast
        /// throws and surfaces as a TypeInitializationException.
        /// </summary>
        static CsvScanner()
        {
            sBackUpDirectory = (string)ResourceUnpacker.ReadTextAt5490Len14();
            sRestoreDirectory = (string)ResourceUnpacker.ReadTextAt3020Len16();
            // The third directory string is the resource text followed directly by the command
            // handler's directory name, with no separator added here.
            sBackupClothDirectory = (string)ResourceUnpacker.ReadTextAt9302Len4() + CommandHandler.DirectoryName;
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="progress">Supplies the names of the known subdirectories.</param>
        /// <param name="session">The session.</param>
        /// <param name="path">container of file locations</param>
        public CsvScanner(ProgressReporter progress, Session session, Contracts.IContactDetails path)
        {
            _progress = progress;
            _session = session;
            _pathContainer = path;
        }


        /// <summary>
        /// Pairs the leaf name of a matching subdirectory with the full path of one file inside it.
        /// </summary>
        private struct ScanRecord
        {
            private readonly string _folderName;
            private readonly string _filePath;

            internal ScanRecord(string series, string file)
            {
                _folderName = series;
                _filePath = file;
            }

        }

        private struct ScanPair
        {
            private readonly string _left;
            private readonly string _right;

            internal ScanPair(string left, string right)
            {
                _left = left;
                _right = right;
            }

        }

        /// <summary>
        /// Returns an entry for each matching file in every known subdirectory of the search root.
        /// </summary>
        private IEnumerable<ScanRecord> EnumerateFiles(string searchRoot, string filePattern)
        {
            // A missing root gives an empty array instead of an exception from GetDirectories, so
            // no records are produced.
            var series = Directory.Exists(searchRoot)
                       ? Directory.GetDirectories(searchRoot)
                       : new string[] { };

            if (series.Length > 0)
            {
                // The names go into a set once per enumeration so each subdirectory check is a
                // single lookup; the default string comparer makes the match case-sensitive.
                var knownSeriesNames = new HashSet<string>(((IEnumerable<IJobCursor>)_progress.GetJobs()).Select(x => x.GetName()));
                // An empty job list ends the enumeration without listing any subdirectory.
                if (knownSeriesNames.Count > 0)
                {
                    foreach (string seriesDir in series)
                    {
                        var familyUIName = PathNormalizer.GetLeafName(seriesDir);
                        if (knownSeriesNames.Contains(familyUIName))
                        {
                            // GetFiles searches only this directory, not its nested
                            // subdirectories.
                            var files = Directory.GetFiles(seriesDir, filePattern);

                            foreach (var file in files)
                                yield return new ScanRecord(familyUIName, file);
                        }
                    }
                }
            }
            yield break;
        }
    }
}

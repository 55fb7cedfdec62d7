/*
 * Sets up a CSV write job for a file path and size, keeping the caller's output options and
 * choosing the invariant culture; a shared text is read from packed resources once per type.
 */
using System.Globalization;
using App.Resources;
using Telemetry;

namespace App.Records
{
    internal class CsvExporter : CsvWriteJob
    {
        private static readonly string text;
        private readonly OutputOptions writeMode;
        private bool atStart = true;
        private readonly CultureInfo culture;
        private readonly bool useCulture;

        internal CsvExporter(string filePath, int fileSize, OutputOptions writeMode)
            : base(filePath, fileSize)
        {
            this.writeMode = writeMode;
            // InvariantCulture does not change with the machine's regional settings.
            culture = CultureInfo.InvariantCulture;
            useCulture = true;
        }

        static CsvExporter()
        {
            text = (string)ResourceUnpacker.ReadTextAt5582Len62();
        }
    }
}

/*
 * Classifies status log entries as errors, ordinary messages or debug messages.
 */
using System.Reflection;
using WelmeBex.Utilities.Logging.Data;

namespace WelmeBex.Utilities.Logging
{
    [ObfuscationAttribute(Exclude = false)]
    public enum StatusMessageType
    {
        Error,

        Message,

        Debug
    }
}

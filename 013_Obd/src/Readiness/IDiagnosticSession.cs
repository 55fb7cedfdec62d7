namespace Readiness
{
    internal interface IDiagnosticSession : System.IDisposable
    {
        string ProcessCode(string code, App.Options.OptionKind kind, byte mode);
    }
}

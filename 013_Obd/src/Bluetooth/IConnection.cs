namespace Bluetooth
{
    internal interface IConnection : System.IDisposable
    {
        ConnectionState State
        {
            get;
        }

        ServiceKey ActiveProtocol
        {
            get;
        }

        string AdapterName
        {
            get;
        }

        string FirmwareVersion
        {
            get;
        }

        System.Threading.Tasks.Task SendCommandAsync(int timeout, System.Threading.CancellationToken cancellationToken);
        void Reset();
        System.Threading.Tasks.Task<bool> InitializeAsync();
        void Write(byte[] data);
        ServiceInfoCopy CreateSession();

        event System.EventHandler Connected;
        event System.EventHandler Disconnected;
        event System.EventHandler<DataReceivedEventArgs> DataReceived;
    }
}
namespace Bluetooth
{
    internal interface IAdapterSession : System.IDisposable
    {
        System.Threading.Tasks.Task CloseAsync();
        System.Threading.Tasks.Task<bool> ConnectAsync();
        System.Threading.Tasks.Task<bool> ProbeAsync();
        System.Threading.Tasks.Task<bool> VerifyAsync();
        System.Threading.Tasks.Task<ScanResult> ExecuteAsync(ScanOptions options, System.Threading.CancellationToken cancellationToken);
    }
}

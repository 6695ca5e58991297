namespace TeldeNia.Interfaces
{
    /// <summary>
    /// Receives the machines that the ConnectionHandler finds.
    /// </summary>
    public interface IConnectionListener
    {
        void OnDeviceFound(string deviceIp);
    }
}

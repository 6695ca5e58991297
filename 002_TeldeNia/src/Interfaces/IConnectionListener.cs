namespace TeldeNia.Interfaces
{
    /// <summary>
    /// Recebe as máquinas encontradas pelo ConnectionHandler.
    /// </summary>
    public interface IConnectionListener
    {
        void OnDeviceFound(string deviceIp);
    }
}

namespace Solrofen.Utils
{
    /// <summary>
    /// State of a ClientPoint's connection: Open after the web socket upgrade, Closed after Close.
    /// </summary>
    public enum ConnectStatus
    {
        Closed,
        Open
    }
}

using ClientUtils;

/// <summary>
/// Implemets connection to EvteTo service
/// </summary>
public sealed class ClientSession : ClientBase
{
    public ClientSession(string serviceURL, string[] serviceURLs)
        :base(serviceURL, serviceURLs)
    {
    }

    public void Connect()
    {
        clientInfo.InitConnection();
        clientInfo.SvcUtil.ClientConnectSSPI();
    }

    public void Disconnect()
    {
        clientInfo.SvcUtil.ClientDisconnect();
    }

}

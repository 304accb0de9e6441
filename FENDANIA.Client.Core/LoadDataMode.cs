namespace FENDANIA.Client.Core
{
    /// <summary>
    /// Why a screen loads its data; sent to the server with the request.
    /// </summary>
    public enum LoadDataMode { AfterInitialization, Reload, NewData }
}

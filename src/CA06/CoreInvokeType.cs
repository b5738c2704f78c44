namespace RalvoRix.CA06
{
    /// <summary>
    /// How a server call is made. Internal calls the server class in this process.
    /// </summary>
    public enum CoreInvokeType
    {
        Internal
    }
}

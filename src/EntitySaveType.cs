namespace Solrofen.Utils
{
    /// <summary>
    /// File formats of Entity; the name is also the file extension that Save and Read match.
    /// </summary>
    public enum EntitySaveType
    {
        XML,
        JSON
    }
}

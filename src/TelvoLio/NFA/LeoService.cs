namespace TelvoLio.NFA
{
    /// <summary>
    /// The chief law enforcement officer (CLEO) look-up the NFA windows keep as a field. The windows
    /// only create it; none of its members is called.
    /// </summary>
    internal sealed class LeoService
    {
    }
}

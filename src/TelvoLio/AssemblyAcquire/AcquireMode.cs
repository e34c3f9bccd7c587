/*
 * Declares a two-value mode in which NonNFA is 0 and NFA is 1.
 */
namespace TelvoLio.AssemblyAcquire
{
    public enum AcquireMode
    {
        NonNFA,
        NFA
    }
}

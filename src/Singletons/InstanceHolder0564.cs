using System.Security.Cryptography;

namespace Singletons
{
    /// <summary>
    /// The hash used to compare downloaded files.
    /// </summary>
    internal static class InstanceHolder0564
    {
        public static HashAlgorithm Call()
        {
            return MD5.Create();
        }
    }
}

using System;
using System.Text;

namespace QuickBooksConnector
{
    /// <summary>An identifier of this machine (for the About page and the component's NodeId setting): a hash of the machine name.</summary>
    internal static class NodeIdProvider
    {
        public static string Re()
        {
            uint hash = 2166136261u;
            foreach (byte b in Encoding.UTF8.GetBytes(Environment.MachineName.ToUpperInvariant()))
                hash = unchecked((hash ^ b) * 16777619u);
            return hash.ToString("X8");
        }
    }
}

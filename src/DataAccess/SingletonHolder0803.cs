using System.Collections.Generic;

namespace DataAccess
{
    // Helper call: a new, empty list of messages.
    internal static class SingletonHolder0803
    {
        public static List<string> Execute() => new List<string>();
        public static List<string> Invoke() => new List<string>();
    }
}

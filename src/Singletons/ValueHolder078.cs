using System.Collections.Generic;
using TelvoLio;

namespace Singletons
{
    /// <summary>
    /// The border states of the session.
    /// </summary>
    internal static class ValueHolder078
    {
        public static List<string> Get()
        {
            return Global._BorderStates;
        }
    }
}

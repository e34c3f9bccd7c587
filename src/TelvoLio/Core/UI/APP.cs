using System.Collections.Generic;

namespace TelvoLio.Core.UI
{
    /// <summary>Input-check helper of the ID edit window.</summary>
    public static class APP
    {
        /// <summary>A new, empty list that collects the messages of the entries found missing.</summary>
        public static List<string> invalidEntryCollector()
        {
            return new List<string>();
        }
    }
}

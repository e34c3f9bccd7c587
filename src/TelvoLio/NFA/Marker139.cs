using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the store's trade name (the transferor's trade name, written after its name).
    internal static class Marker139
    {
        public static string Invoke(Store_Model store) => store.Store_Trade_Name;
    }
}

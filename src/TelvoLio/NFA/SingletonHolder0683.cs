using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: a new column of a name and type.
    internal static class SingletonHolder0683
    {
        public static DataColumn Execute(string name, Type type) => new DataColumn(name, type);
    }
}

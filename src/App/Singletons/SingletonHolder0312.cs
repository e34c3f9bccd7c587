using System;

namespace App.Singletons
{
    // Helper call: an application domain's base folder.
    internal static class SingletonHolder0312
    {
        public static string Invoke(AppDomain domain) => domain.BaseDirectory;
        public static string Call(AppDomain domain) => domain.BaseDirectory;
    }
}

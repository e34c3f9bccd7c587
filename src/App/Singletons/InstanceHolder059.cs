using System;

namespace App.Singletons
{
    // Helper call: the current application domain.
    internal static class InstanceHolder059
    {
        public static AppDomain Invoke() => AppDomain.CurrentDomain;
    }
}

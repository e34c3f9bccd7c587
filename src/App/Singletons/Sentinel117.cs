using System;

namespace App.Singletons
{
    // Helper call: hands a stored setting to the PDF run as an environment variable of the process (ProcessPages does it before it starts).
    internal static class Sentinel117
    {
        public static void Invoke(string name, string value) => Environment.SetEnvironmentVariable(name, value);
    }
}

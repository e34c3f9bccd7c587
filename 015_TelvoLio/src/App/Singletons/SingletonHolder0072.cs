using System;

namespace App.Singletons
{
    // Helper call: the background image layout given to the WA pistol page's controls. What it does is not known from its callers, so it says so when called.
    internal static class SingletonHolder0072
    {
        public static System.Windows.Forms.ImageLayout Execute() => throw new NotSupportedException("helper call SingletonHolder0072.Execute: its target is not known from its callers");
    }
}

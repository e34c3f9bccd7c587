using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the store's FFL number (Global.ExpressFFL): the window reads the licence type from its digits.
    internal static class SingletonHolder131
    {
        public static string Execute() => Global.ExpressFFL;
    }
}

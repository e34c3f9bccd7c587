using System;
using TelvoLio.WebHelp;

namespace TelvoLio.NFA
{
    // Helper call: a new help window.
    internal static class Marker056
    {
        public static HelpForm Execute() => new HelpForm();
    }
}

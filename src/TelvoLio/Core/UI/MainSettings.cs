using System;
using TelvoLio.Models;

namespace TelvoLio.Core.UI
{
    /// <summary>The program's settings rows (Global._Settings), searched by a condition.</summary>
    public static class MainSettings
    {
        public static bool Exists(Predicate<Setting_Model> match)
        {
            return Global._Settings.Exists(match);
        }

        public static Setting_Model Find(Predicate<Setting_Model> match)
        {
            return Global._Settings.Find(match);
        }
    }
}

using System;

namespace App.Singletons
{
    // Helper call: a stored setting's value (DBConnect.GetSetting).
    internal static class StaticHolder117
    {
        public static string Call(TelvoLio.DBConnect database, string name) => database.GetSetting(name);
    }
}

using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: a law enforcement officer record's id (the value of the CLEO combo box).
    internal static class SingletonHolder108
    {
        public static int Invoke(Leos_Model leo) => leo.Leo_Id;
    }
}

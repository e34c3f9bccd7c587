using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the store's NFA authorized person (Global._NFAAuthorizedPerson, the NFA setting), offered before the 4473 record's seller.
    internal static class Marker105
    {
        public static string Execute() => Global._NFAAuthorizedPerson;
    }
}

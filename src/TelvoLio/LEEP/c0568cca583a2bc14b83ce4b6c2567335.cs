using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the transferor's agency (TransferorAgency), a field the check form shows.
    internal static class c0568cca583a2bc14b83ce4b6c2567335
    {
        public static string c65b74b6c807321bdb9bcf4bd96232f9a(F4473 form) => form.TransferorAgency;
        public static string Invoke(F4473 form) => form.TransferorAgency;
    }
}

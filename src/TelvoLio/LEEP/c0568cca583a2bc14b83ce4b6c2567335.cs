using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the transferor's agency (TransferorAgency), a field the check form shows.
    internal static class c0568cca583a2bc14b83ce4b6c2567335
    {
        public static string Invoke(F4473 form) => form.TransferorAgency;
    }
}

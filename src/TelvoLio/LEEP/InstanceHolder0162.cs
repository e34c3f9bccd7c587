using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: a field value read through DataAccess.GetFieldValue (as the readable FillFormFields reads it).
    internal static class InstanceHolder0162
    {
        public static string Invoke(DataAccess data, string field, int a, int b, string value, string c, string d) => data.GetFieldValue(field, a, b, value, c, d);
    }
}

using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the NICS transaction number (NICSTransactionNo in the readable FillFormFields).
    internal static class ItemAccessor
    {
        public static string Invoke(F4473 form) => form.NICSTransactionNo;
    }
}

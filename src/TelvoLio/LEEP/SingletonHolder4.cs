using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: sets the 4473's NICS approval number (NICSApprovalNumber, as the readable Premium window marks a reprocessed form).
    internal static class SingletonHolder4
    {
        public static void Call(F4473 form, string number) => form.NICSApprovalNumber = number;
        public static void Invoke(F4473 form, string number) => form.NICSApprovalNumber = number;
    }
}

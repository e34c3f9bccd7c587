using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>
    /// Names the 4473 seller window passes to its grid queries (StatusProcedure) and compares with the
    /// CurrentF4473View setting. Only the names are used by the callers; the numbers the queries expect
    /// are not shipped, so the members take their declaration order.
    /// </summary>
    internal static class Format
    {
        public enum PersonnelType
        {
            TransferRecord,
            Seller,
            Transferor,
            Purchaser
        }

        public enum LookUpName
        {
            Serial_Number
        }
    }
}

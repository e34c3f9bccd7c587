using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the check state of a check box.
    internal static class CheckStateReader
    {
        public static CheckState Invoke(CheckBox box) => box.CheckState;
    }
}

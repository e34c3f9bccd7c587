using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: sets which column a drop-down shows.
    internal static class DisplayMemberSetter
    {
        public static void Invoke(ComboBox combo, string member) => combo.DisplayMember = member;
    }
}

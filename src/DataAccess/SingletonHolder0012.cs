using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the number of messages in a list.
    internal static class SingletonHolder0012
    {
        public static int Invoke(List<string> messages) => messages.Count;
        public static int Call(List<string> messages) => messages.Count;
    }
}

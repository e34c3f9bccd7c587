using System;
using System.Data;
using DevComponents.DotNetBar.SuperGrid;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    // Helper call of the 4473 seller window: indents the paragraph the next text goes into.
    internal static class DefaultHolder079
    {
        public static void Invoke(RichTextBox box, int value) => box.SelectionIndent = value;
    }
}

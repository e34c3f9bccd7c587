using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: reloads a manufacturing drop-down for its current type (SetComboData).
    internal static class SingletonHolder0763
    {
        public static void Invoke(TelvoLio.ManControls.ComboBoxMan combo) => combo.SetComboData();
        public static void Fill(TelvoLio.ManControls.ComboBoxMan combo) => combo.SetComboData();
    }
}

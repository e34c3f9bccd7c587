using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: reloads an outside-process drop-down for its current type (SetComboData).
    internal static class SingletonHolder1052
    {
        public static void Invoke(TelvoLio.ManControls.ComboBoxOSP combo) => combo.SetComboData();
        public static void Apply(TelvoLio.ManControls.ComboBoxOSP combo) => combo.SetComboData();
        public static void ToTypeOSPSupplier(TelvoLio.ManControls.ComboBoxOSP combo) => combo.SetComboData();
    }
}

using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: sets which list an outside-process drop-down shows.
    internal static class SingletonHolder39
    {
        public static void Invoke(TelvoLio.ManControls.ComboBoxOSP combo, TelvoLio.ManControls.ComboTypeOSPEnum type) => combo.ComboType = type;
        public static void Apply(TelvoLio.ManControls.ComboBoxOSP combo, TelvoLio.ManControls.ComboTypeOSPEnum type) => combo.ComboType = type;
        public static void SetTypeOSP(TelvoLio.ManControls.ComboBoxOSP combo, TelvoLio.ManControls.ComboTypeOSPEnum type) => combo.ComboType = type;
    }
}

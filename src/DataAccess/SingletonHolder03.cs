using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: releases a window's wait mask when the window closes; brings a window to the front once it is loaded/shown.
    internal static class SingletonHolder03
    {
        public static void Call(TelvoLio.FMask mask) => mask?.Dispose();
        public static void Apply(Form form) => form.Activate();
        public static void Initialize(Form form) => form.Activate();
        public static void Invoke(Form form) => form.Activate();
        public static void Run(Form form) => form.Activate();
    }
}

// helper call class: its calls in Singletons/QuickBooksGateway.cs, written from the call sites (argument and result types) and the program's error log (ErrorLog.Write: message, source, event id).
namespace Singletons
{
    internal static partial class InstanceHolder1203
    {
        public static void Log(string a0, string a1, int a2) { TelvoLio.ErrorLog.Write(a0, a1, a2); }
    }
}

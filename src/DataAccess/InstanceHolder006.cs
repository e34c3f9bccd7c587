using System.Data;

namespace DataAccess
{
    // Helper call: the assembly acquisition's header record (AcquireUC.AcquireDT).
    internal static class InstanceHolder006
    {
        public static DataTable Get(TelvoLio.AssemblyAcquire.AcquireUC window) => window.AcquireDT;
        public static DataTable Call(TelvoLio.AssemblyAcquire.AcquireUC window) => window.AcquireDT;
        public static DataTable Run(TelvoLio.AssemblyAcquire.AcquireUC window) => window.AcquireDT;
        public static DataTable InvokeStatic(TelvoLio.AssemblyAcquire.AcquireUC window) => window.AcquireDT;
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder071
    {
        public static void Run(System.ComponentModel.BackgroundWorker a0, bool a1) { a0.WorkerReportsProgress = a1; }
    }
}

using System.ServiceProcess;

namespace BraroTor
{
    /// <summary>
    /// Start of the backup service: hands the service to the service control manager.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            ServiceBase.Run(new BraroTor());
        }
    }
}

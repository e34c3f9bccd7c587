namespace Singletons
{
    /// <summary>
    /// The values an error report names: this machine, the user and the program's version.
    /// </summary>
    internal static partial class ReportValues
    {
        public static string[] Invoke() { return new string[] { TelvoLio.Global._machine_id, TelvoLio.Global._UserName, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), System.Environment.MachineName }; }
    }
}

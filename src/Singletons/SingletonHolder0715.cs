namespace Singletons
{
    /// <summary>
    /// The program's assembly.
    /// </summary>
    internal static partial class SingletonHolder0715
    {
        public static System.Reflection.Assembly Run() { return System.Reflection.Assembly.GetExecutingAssembly(); }
        public static void Invoke() { System.Data.SqlClient.SqlConnection.ClearAllPools(); }
    }
}

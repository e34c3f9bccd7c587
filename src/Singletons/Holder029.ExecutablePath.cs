namespace Singletons
{
    /// <summary>
    /// The program's own executable (started again, with arguments, before the program ends).
    /// </summary>
    internal static partial class Holder029
    {
        public static string Run() { return System.Windows.Forms.Application.ExecutablePath; }
    }
}

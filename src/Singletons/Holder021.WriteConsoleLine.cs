namespace Singletons
{
    /// <summary>
    /// Writes a formatted line to the console.
    /// </summary>
    internal static partial class Holder021
    {
        public static void Call(string format, object value) { System.Console.WriteLine(format, value); }
        public static void Run(string format, object value) { System.Console.WriteLine(format, value); }
    }
}

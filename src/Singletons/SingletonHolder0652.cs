namespace Singletons
{
    // Helper call: the path of a special folder.
    internal static partial class SingletonHolder0652
    {
        public static string Call(System.Environment.SpecialFolder folder) => System.Environment.GetFolderPath(folder);
        public static string Invoke(System.Environment.SpecialFolder folder) => System.Environment.GetFolderPath(folder);
        public static string Run(System.Environment.SpecialFolder folder) => System.Environment.GetFolderPath(folder);
    }
}

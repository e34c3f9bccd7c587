
namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: opens the proceed date dialog with its title (new ProceedDate(title) in the readable windows).
    internal static class SingletonHolder44
    {
        public static ProceedDate Call(string title) => new ProceedDate(title);
        public static ProceedDate InvokeStatic(string title) => new ProceedDate(title);
    }
}

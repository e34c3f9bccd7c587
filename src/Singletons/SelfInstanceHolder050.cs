namespace Singletons
{
    // Helper call: starts or stops a progress spinner.
    internal static partial class SelfInstanceHolder050
    {
        public static void Invoke(DevComponents.DotNetBar.Controls.CircularProgress progress, bool running) => progress.IsRunning = running;
    }
}

namespace App.Payments.Receipts
{
    // Helper call: opens the help window on a topic.
    internal static class InstanceHolder0894
    {
        public static void Invoke(string topic) => TelvoLio.HelpLauncher.Show(topic);
        public static void ShowHelp(string topic) => TelvoLio.HelpLauncher.Show(topic);
    }
}

using System.Media;

namespace TelvoLio.Dispositions
{
    // Helper call: plays a sound, when there is one.
    internal static partial class StatusNotifier
    {
        public static void Invoke(SystemSound sound) => sound?.Play();
    }
}

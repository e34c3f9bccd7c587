using System.Media;

namespace DataAccess
{
    // Helper call: plays a sound.
    internal static class MessageDisplayer
    {
        public static void Show(SoundPlayer player) => player.Play();
        public static void Invoke(SoundPlayer player) => player.Play();
        public static void c65b74b6c807321bdb9bcf4bd96232f9a(SoundPlayer player) => player.Play();
    }
}

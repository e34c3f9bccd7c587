using System.Media;

namespace DataAccess
{
    // Helper call: plays a sound.
    internal static class MessageDisplayer
    {
        public static void Show(SoundPlayer player) => player.Play();
        public static void Invoke(SoundPlayer player) => player.Play();
    }
}

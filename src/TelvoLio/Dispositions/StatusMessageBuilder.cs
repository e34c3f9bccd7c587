using System.Media;

namespace TelvoLio.Dispositions
{
    // Helper call: the sound that tells an entry was taken, when the program plays sounds.
    internal static partial class StatusMessageBuilder
    {
        public static SystemSound Run(bool sound) => sound ? SystemSounds.Asterisk : null;
    }
}

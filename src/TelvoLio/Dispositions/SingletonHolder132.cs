using System.Media;

namespace TelvoLio.Dispositions
{
    // Helper call: the sound that goes with a warning, when the program plays sounds.
    internal static partial class SingletonHolder132
    {
        public static SystemSound Evaluate(bool sound) => sound ? SystemSounds.Exclamation : null;
    }
}

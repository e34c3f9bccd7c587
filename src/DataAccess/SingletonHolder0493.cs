using System.IO;
using System.Media;

namespace DataAccess
{
    // Helper call: a sound player for a sound.
    internal static class SingletonHolder0493
    {
        public static SoundPlayer Invoke(Stream sound) => new SoundPlayer(sound);
    }
}

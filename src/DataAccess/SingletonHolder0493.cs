using System.IO;
using System.Media;

namespace DataAccess
{
    // Helper call: a sound player for a sound.
    internal static class SingletonHolder0493
    {
        public static SoundPlayer Invoke(Stream sound) => new SoundPlayer(sound);
        public static SoundPlayer c8cd5423c65935eecadbc313423cb9d11(Stream sound) => new SoundPlayer(sound);
    }
}

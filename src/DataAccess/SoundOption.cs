namespace DataAccess
{
    // Helper call: records whether the windows play their sounds (Global._Sound).
    internal static class SoundOption
    {
        public static void Invoke(bool sound) => TelvoLio.Global._Sound = sound;
    }
}

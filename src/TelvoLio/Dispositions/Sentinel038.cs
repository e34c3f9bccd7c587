namespace TelvoLio.Dispositions
{
    // Helper call: a stored yes/no setting's text as a yes/no (anything but "True" is no).
    internal static partial class Sentinel038
    {
        public static bool Call(string text) { bool value; return bool.TryParse(text, out value) && value; }
    }
}

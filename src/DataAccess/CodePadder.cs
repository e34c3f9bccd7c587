namespace DataAccess
{
    // Helper call: a number as text padded on the left to a length with a character.
    internal static class CodePadder
    {
        public static string Call(object value, int length, char pad) => System.Convert.ToString(value).PadLeft(length, pad);
    }
}

namespace TelvoLio
{
    /// <summary>The entries of the manufacturer's acquisition combos that start a step of their own.</summary>
    public static partial class Globals
    {
        public const string kTextForEFO = "EFO";
        public const string kTextForCompleteLater = "Complete Later";
        public const string kTextForAddFirearms = "Add Firearms";
        public const string kTextForAddCAFirearms = "Add CA Firearms";
    }
}

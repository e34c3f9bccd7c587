/*
 * Declares static fields for AddressParser that hold shared lookup tables, one match pattern and a
 * token list, none of them initialized here.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
namespace TelvoLio
{
    public partial class AddressParser
    {
        /// <summary>
        /// Like every field below, this is null until it is assigned, so any lookup made before
        /// then throws instead of missing.
        /// </summary>
        private static Dictionary<string, string> StreetTypeAbbreviations;

        private static Dictionary<string, string> DirectionAbbreviations;

        private static Dictionary<string, string> UnitTypeAbbreviations;

        private static Dictionary<string, string> StateAbbreviations;

        private static Dictionary<string, string> SecondaryUnitAbbreviations;

        private static Dictionary<string, string> ContainingAbbreviations;

        private static Regex AddressPattern;

        private static string[] IgnoredTokens;
    }
}

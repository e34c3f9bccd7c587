/*
 * Parses a free-text address into named parts. ParseAddress upper-cases the input and matches it
 * against the single static AddressPattern. ExtractComponents then keeps the wanted named groups,
 * and NormalizeComponents maps each value to its canonical form through the abbreviation
 * dictionaries. InitializePatterns builds AddressPattern from those same dictionaries, so they
 * must be filled and InitializePatterns run before any ParseAddress call. Otherwise AddressPattern
 * is still null and Match throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Singletons;

namespace TelvoLio
{
    public partial class AddressParser
    {
        /// <summary>
        /// Lookup tables shared by every instance; their keys and values also become regex
        /// alternatives in InitializePatterns.
        /// </summary>
        static Dictionary<string, string> StreetTypeAbbreviations;
        static Dictionary<string, string> DirectionAbbreviations;
        static Dictionary<string, string> UnitTypeAbbreviations;
        static Dictionary<string, string> StateAbbreviations;
        static Dictionary<string, string> SecondaryUnitAbbreviations;
        static Dictionary<string, string> ContainingAbbreviations;
        static Regex AddressPattern;
        static string[] IgnoredTokens;

        /// <summary>
        /// Returns null both for blank input and for input the pattern does not match, so callers
        /// cannot tell those two cases apart.
        /// </summary>
        public AddressParseResult ParseAddress(string input)
        {
            if (!string.IsNullOrWhiteSpace(input))
            {
                // ToUpper uses the current culture, so dictionary lookups later see upper-cased
                // values.
                var match = AddressPattern.Match(input.ToUpper());
                if (match.Success)
                {
                    return new AddressParseResult(NormalizeComponents(ExtractComponents(match)));
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a name-to-text map from the match, omitting groups that did not take part, so
        /// absent parts have no key rather than an empty value.
        /// </summary>
        static Dictionary<string, string> ExtractComponents(Match c)
        {
            Dictionary<string, string> dMatches = new Dictionary<string, string>();

            string[] array = AddressPattern.GetGroupNames();
            // Start index and stride come from IntConstants, so not every group name is
            // necessarily visited.
            for (int j = IntConstants.GetIndex(276); j < array.Length; j += IntConstants.GetIndex(280))
            {
                string name = array[j];
                // Only names listed in IgnoredTokens are copied; all others are dropped.
                if (IgnoredTokens.Contains(name))
                {
                    if (c.Groups[name].Success)
                    {
                        dMatches[name] = c.Groups[name].Value;
                    }
                }
            }
            return dMatches;
        }

        /// <summary>
        /// Uses substring matching, not equality: with entries {AB→1} and v "CAB", the result is
        /// "1". The first containing key in the dictionary's enumeration order wins, and v comes
        /// back unchanged if none matches.
        /// </summary>
        static string FindMatchingValue(Dictionary<string, string> d, string v)
        {
            string value = v;
            foreach (KeyValuePair<string, string> item in d)
            {
                string key = item.Key;
                if (v.Contains(key))
                {
                    value = item.Value;
                    return value;
                }
            }
            return value;
        }


        /// <summary>
        /// Exact-key lookup under the dictionary's own comparer, falling back to the input so
        /// unknown tokens pass through as typed.
        /// </summary>
        static string LookupOrSelf(Dictionary<string, string> d, string v)
        {
            string value;
            if (!d.TryGetValue(v, out value))
            {
                value = v;
            }
            return value;
        }

        /// <summary>
        /// Chooses the lookup table by group name; groups that match no branch keep their value.
        /// </summary>
        static string NormalizeToken(string key, string value)
        {
            string result = value;
            if (key == StringResources.GetString(1894) || key == StringResources.GetString(1923))
            {
                result = LookupOrSelf(StreetTypeAbbreviations, value);
            }
            else if (key == StringResources.GetString(1954))
            {
                result = LookupOrSelf(UnitTypeAbbreviations, value);
            }
            else if (key == StringResources.GetString(1967))
            {
                result = FindMatchingValue(ContainingAbbreviations, value);
            }
            else if (key == StringResources.GetString(1994))
            {
                result = LookupOrSelf(DirectionAbbreviations, value);
            }
            else if (key == StringResources.GetString(2005))
            {
                // The removal applies only to single-word values; values containing a space are
                // returned untouched.
                if (!value.Contains(' '))
                {
                    result = value.Replace(StringResources.GetString(1196), string.Empty);
                }
            }
            return result;
        }

        static void InitializePatterns()
        {
            // The separator joins every alternative list, so each dictionary becomes one
            // alternation of both its keys and its values. This lets abbreviated and full forms
            // both match.
            string separator = StringResources.GetString(1594);

            // Distinct keeps repeated abbreviation values from appearing several times in the
            // alternation. The Regex is later formatted into a string through ToString, which
            // yields this pattern text.
            Regex unitTypePattern = new Regex(string.Join(separator, new[]
            {
                string.Join(separator, UnitTypeAbbreviations.Keys),
                string.Join(separator, UnitTypeAbbreviations.Values.Distinct())
            }), RegexOptions.IgnoreCase);

            string directionPattern = string.Concat(
                StringResources.GetString(2018),
                string.Join(separator, new[]
                {
                    string.Join(separator, DirectionAbbreviations.Keys.Select(k => k.ToLower())),
                    string.Join(separator, DirectionAbbreviations.Values)
                }),
                StringResources.GetString(2029));

            string streetTypePattern = string.Join(separator, new[]
            {
                string.Join(separator, StreetTypeAbbreviations.Keys),
                string.Join(separator, StreetTypeAbbreviations.Values),
                string.Join(separator, StreetTypeAbbreviations.Values.Select(v => v.Replace(StringResources.GetString(79735), StringResources.GetString(79744))))
            });

            string endPattern = StringResources.GetString(2036);
            string startPattern = StringResources.GetString(2071);
            CultureInfo culture = CultureInfo.InvariantCulture;

            string streetPattern = string.Format(culture, StringResources.GetString(2937), streetTypePattern, unitTypePattern);

            string statePattern = string.Concat(
                StringResources.GetString(4769),
                string.Join(separator, StateAbbreviations.Keys),
                StringResources.GetString(4804));

            string secondaryPattern = string.Concat(
                StringResources.GetString(4769),
                string.Join(separator, SecondaryUnitAbbreviations.Keys),
                StringResources.GetString(2029));

            string unitPattern = string.Format(culture, StringResources.GetString(4825), statePattern, secondaryPattern);
            string directionPart = string.Format(culture, StringResources.GetString(5513), directionPattern);
            string placePattern = string.Format(culture, StringResources.GetString(5817), directionPart, endPattern);

            // Pieces are assembled through format strings, so the argument order must match the
            // placeholders in each resource string.
            AddressPattern = new Regex(
                string.Format(culture, StringResources.GetString(5997), startPattern, streetPattern, unitPattern, placePattern, endPattern),
                RegexOptions.IgnoreCase);
        }

        static Dictionary<string, string> NormalizeComponents(Dictionary<string, string> components)
        {
            Dictionary<string, string> matches = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> item in components)
            {
                string key = item.Key;
                string address = item.Value;
                // The resource substring is stripped before NormalizeToken, so dictionary lookups
                // see the cleaned value.
                address = address.Replace(StringResources.GetString(8171), string.Empty);
                address = NormalizeToken(key, address);
                matches[key] = address;
            }
            // Tests the raw components, not the normalized map. A default is filled in only when
            // the first group matched and the group normalized by FindMatchingValue is absent or
            // blank.
            if (components.ContainsKey(StringResources.GetString(8218)) && (!components.ContainsKey(StringResources.GetString(1967)) || string.IsNullOrWhiteSpace(components[StringResources.GetString(1967)])))
            {
                matches[StringResources.GetString(1967)] = StringResources.GetString(8249);
            }
            return matches;
        }
    }
}

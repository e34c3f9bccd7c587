using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using Singletons;


namespace TelvoLio  {

    /// <summary>Represents the results of an address parse</summary>
    public class AddressParseResult {

        private string streetLine;

        /// <summary>Initializes a new instance of the AddressParseResult class</summary>
        internal AddressParseResult(Dictionary<string, string> parsedAddress) {
            // Unknown keys are skipped, and so are properties with no setter. Names match
            // case-insensitively, so keys differing only in case set the same property and the
            // last one enumerated wins.
            if (parsedAddress == null) {
                throw new ArgumentNullException("parsedAddress");
            }

            var type = this.GetType();
            foreach (var pair in parsedAddress) {
                var typeToInspect = type;
                var property = typeToInspect.GetProperty(pair.Key, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
                if (property != null) {
                    // Passing true returns the private setters these properties declare. Without
                    // it, no value would be assigned.
                    var setter = property.GetSetMethod(true);
                    if (setter != null) {
                        setter.Invoke(this, new string[] { pair.Value});
                    }
                }
            }
        }

        /// <summary>Gets the city the address is located in</summary>
        public string City { get; private set; }

        /// <summary>Gets the building number of the address</summary>
        public string Number { get; private set; }

        /// <summary>Gets or sets the directional appearing before the street</summary>
        public string Predirectional { get; private set; }

        /// <summary>Gets or sets the directional appearing after the street</summary>
        public string Postdirectional { get; private set; }

        /// <summary>Gets or sets the state the address is located in</summary>
        public string State  { get; private set; }

        /// <summary>Gets or sets the street of the address</summary>
        public string Street { get; private set; }

        /// <summary>Gets the entire street line</summary>
        public string StreetLine {
            // A "StreetLine" key in the parsed dictionary sets the backing field and overrides
            // this composed value.
            get {
                if (streetLine == null) {
                    // string.Join turns null parts into empty strings, which leaves repeated
                    // separators. Every occurrence of the resource string becomes one space, and
                    // the ends are trimmed.
                    return string.Join(" ", new string[] {Number, Predirectional, Street, Suffix, Postdirectional, SecondaryUnit, SecondaryNumber }).Replace(StringResources.GetString(15990), " ").Trim();
                }
                return streetLine;
            }
            private set { streetLine = value; } }

        /// <summary>Gets or sets the street suffix (e.g. "Dr", "Rd")</summary>
        public string Suffix { get; private set;}

        /// <summary>Gets or sets the unit reference appearing after the street address</summary>
        public string SecondaryUnit { get; private set; }

        /// <summary>Gets or sets the number referring to the secondary unit reference</summary>
        public string SecondaryNumber { get; private set; }

        /// <summary>Gets or sets the zip code of the address</summary>
        public string Zip { get; private set; }

        /// <inheritdoc/>
        public override string ToString() {
            return string.Format(CultureInfo.InvariantCulture, "Street line: {0}; City: {1}; State: {2}; Zipcode: {3}", StreetLine, City, State, Zip);
        }

    }


}

using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace QuickBooksConnector
{
    /// <summary>
    /// Builds the XML of an address (Addr1..Addr5, City, State, PostalCode, Country, Note; a ship-to address also Name
    /// and DefaultShipTo) from an address given as XML and the parts set one by one.
    /// </summary>
    internal sealed class AddressBuilder
    {
        private static readonly string[] Order = { "Name", "Addr1", "Addr2", "Addr3", "Addr4", "Addr5", "City", "State", "PostalCode", "Country", "Note", "DefaultShipTo" };
        private readonly Dictionary<string, string> parts = new Dictionary<string, string>();

        /// <summary>Starts from the address the XML holds (its parts' text as written).</summary>
        public void J(string xml)
        {
            parts.Clear();
            foreach (Match part in Regex.Matches(xml ?? "", "<(\\w+)>([^<]*)</\\1>"))
                parts[part.Groups[1].Value] = StringHelpers.nn(part.Groups[2].Value);
        }

        private string Get(string part)
        {
            string value;
            return parts.TryGetValue(part, out value) ? value : "";
        }

        public void b(string value) { parts["Addr1"] = value; }
        public void S(string value) { parts["Addr2"] = value; }
        public void u(string value) { parts["Addr3"] = value; }
        public void E(string value) { parts["Addr4"] = value; }
        public void O(string value) { parts["Addr5"] = value; }
        public void r(string value) { parts["City"] = value; }
        public void y(string value) { parts["State"] = value; }
        public void W(string value) { parts["PostalCode"] = value; }
        public void F(string value) { parts["Country"] = value; }
        public void m(string value) { parts["Note"] = value; }

        public string Q() { return Get("Addr1"); }
        public string O() { return Get("Addr2"); }
        public string m() { return Get("Addr3"); }
        public string d() { return Get("Addr4"); }

        /// <summary>Sets ("Part=Value") or reads ("Part") any part by its element name.</summary>
        public string HJ(string setting)
        {
            int eq = setting.IndexOf('=');
            if (eq < 0)
                return Get(setting.Trim());
            parts[setting.Substring(0, eq).Trim()] = setting.Substring(eq + 1);
            return "";
        }

        /// <summary>The address as XML, its parts in qbXML order ("" when no part has a value).</summary>
        public string x()
        {
            StringBuilder xml = new StringBuilder();
            foreach (string part in Order)
            {
                string value = Get(part);
                if (value.Length > 0)
                    xml.Append('<').Append(part).Append('>').Append(StringHelpers.nm(value)).Append("</").Append(part).Append('>');
            }
            return xml.ToString();
        }
    }
}

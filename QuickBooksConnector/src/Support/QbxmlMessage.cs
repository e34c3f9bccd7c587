using System;

namespace QuickBooksConnector
{
    /// <summary>
    /// One configuration request given to a component's Config method or a special field:
    /// "Name" reads a setting, "Name=Value" sets it; a name may carry an index, "Name[2]=Value".
    /// </summary>
    internal sealed class QbxmlMessage
    {
        private readonly string name;
        private readonly string value;
        private readonly int index = -1;
        private readonly bool isGet;

        public QbxmlMessage(string text)
        {
            text = text ?? "";
            int eq = text.IndexOf('=');
            isGet = eq == -1;
            name = (isGet ? text : text.Substring(0, eq)).Trim();
            value = isGet ? "" : text.Substring(eq + 1);
            if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
                value = value.Substring(1, value.Length - 2);
            // The index may close the name ("LineItems.Quantity[2]") or follow its first part ("LineItems[2].Quantity").
            int open = name.IndexOf('[');
            int close = open == -1 ? -1 : name.IndexOf(']', open);
            if (close != -1)
            {
                int parsed;
                if (int.TryParse(name.Substring(open + 1, close - open - 1), out parsed))
                    index = parsed;
                name = name.Substring(0, open) + name.Substring(close + 1);
            }
        }

        /// <summary>The setting's name without its index.</summary>
        public string GetName() { return name; }

        /// <summary>The value after '=' ("" when reading).</summary>
        public string GetValue() { return value; }

        public string pH() { return name; }

        /// <summary>The index given in brackets, or -1.</summary>
        public int GetIndex() { return index; }

        /// <summary>True when the setting is read rather than set.</summary>
        public bool IsGet() { return isGet; }

        /// <summary>True when the setting's name is the given one (case-insensitive).</summary>
        public bool IsProperty(string property) { return string.Equals(name, property, StringComparison.OrdinalIgnoreCase); }

        public bool Q(string property) { return IsProperty(property); }

        public bool NameIs(string property) { return IsProperty(property); }

        /// <summary>True when no value is given (the setting is read).</summary>
        public bool IsNull() { return isGet; }

        public string GetString() { return value; }

        public int pv() { return index; }

        public bool GetBool() { return pX(); }

        public bool GetBoolValue() { return pX(); }

        public bool pL() { return IsGet(); }

        public string pC() { return value; }

        public string pj() { return value; }

        /// <summary>The value as a boolean: "true", "yes", "on" or a non-zero number.</summary>
        public bool pX()
        {
            string v = value.Trim().ToLowerInvariant();
            int n;
            if (int.TryParse(v, out n)) return n != 0;
            return v == "true" || v == "yes" || v == "on";
        }

        /// <summary>The value as a whole number; not a number gives QbErrorException 112.</summary>
        public int pR()
        {
            int n;
            if (!int.TryParse(value.Trim(), out n))
                throw new QbErrorException(112, "Invalid value for " + name + ": " + value);
            return n;
        }
    }
}

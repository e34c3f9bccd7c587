namespace evdefen.api
{
    /// <summary>One attribute of a parsed XML element: its name and its value as written (still escaped).</summary>
    internal sealed class aDf
    {
        private readonly string name;
        private readonly string value;

        public aDf(string name, string value)
        {
            this.name = name;
            this.value = value;
        }

        /// <summary>The attribute's name.</summary>
        public string m() { return name; }

        /// <summary>The attribute's value.</summary>
        public string d() { return value; }
    }
}

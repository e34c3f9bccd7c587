namespace QuickBooksConnector
{
    /// <summary>
    /// A set of named values, each name holding one value or a list of them ("itemname#": one per line): an operation's
    /// inputs, one output row, or the parameters an operation hands on. Names ignore case.
    /// </summary>
    internal interface IRequestParams
    {
        /// <summary>Sets the name's only value.</summary>
        void Ho(string name, string value);

        /// <summary>The name's first value, or null.</summary>
        string Xj(string name);

        /// <summary>The name's value at the index (from 0), or null.</summary>
        string HD(string name, int index);

        /// <summary>Sets the name's value at the index (from 0), filling the places before it with empty values.</summary>
        void D(string name, string value, int index);

        /// <summary>How many values the name holds (0 when it holds none).</summary>
        int XX(string name);

        /// <summary>The names that match the pattern ('*' matches any run of characters).</summary>
        string[] XR(string pattern);

        /// <summary>Removes the name and its values.</summary>
        void XY(string name);

        /// <summary>Appends a value to the name's list.</summary>
        void XI(string name, string value);
    }
}

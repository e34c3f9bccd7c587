using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace QuickBooksConnector
{
    /// <summary>The provider's set of named values (see IRequestParams), kept in the order the names were first set.</summary>
    internal sealed class RequestParams : IRequestParams
    {
        private readonly List<string> names = new List<string>();
        private readonly Dictionary<string, List<string>> values = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> lists = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>A list name may be given with its '#' mark ("itemname#"); it names the same list.</summary>
        private static string Key(string name)
        {
            name = name ?? "";
            return name.EndsWith("#") ? name.Substring(0, name.Length - 1) : name;
        }

        private List<string> List(string name, bool create)
        {
            string key = Key(name);
            List<string> list;
            if (!values.TryGetValue(key, out list) && create)
            {
                list = new List<string>();
                values[key] = list;
                names.Add(key);
            }
            return list;
        }

        public void Ho(string name, string value)
        {
            List<string> list = List(name, true);
            list.Clear();
            list.Add(value);
            lists.Remove(Key(name));
        }

        public string Xj(string name)
        {
            return HD(name, 0);
        }

        public string HD(string name, int index)
        {
            List<string> list = List(name, false);
            return list != null && index >= 0 && index < list.Count ? list[index] : null;
        }

        public void D(string name, string value, int index)
        {
            List<string> list = List(name, true);
            lists.Add(Key(name));
            while (list.Count <= index)
                list.Add("");
            list[index] = value;
        }

        public int XX(string name)
        {
            List<string> list = List(name, false);
            return list == null ? 0 : list.Count;
        }

        public string[] XR(string pattern)
        {
            Regex match = new Regex("^" + Regex.Escape(Key(pattern)).Replace("\\*", ".*") + "$", RegexOptions.IgnoreCase);
            return names.FindAll(n => match.IsMatch(n)).ToArray();
        }

        public void XY(string name)
        {
            string key = Key(name);
            if (values.Remove(key))
                names.RemoveAll(n => string.Equals(n, key, StringComparison.OrdinalIgnoreCase));
        }

        public void XI(string name, string value)
        {
            List(name, true).Add(value);
            lists.Add(Key(name));
        }

        /// <summary>True when the name holds a list (its values were set by index or appended).</summary>
        public bool IsList(string name)
        {
            return lists.Contains(Key(name));
        }

        /// <summary>The names set, in the order they were first set.</summary>
        public IList<string> Names
        {
            get { return names.AsReadOnly(); }
        }
    }
}

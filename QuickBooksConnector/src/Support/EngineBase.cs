namespace QuickBooksConnector
{
    /// <summary>
    /// The root of every component: keeps the owner it was made for (a form, a server, or null)
    /// and the small text helpers the components use.
    /// </summary>
    internal class EngineBase
    {
        /// <summary>The owner object passed when the component was made.</summary>
        public object Owner;

        public EngineBase(object owner)
        {
            Owner = owner;
        }

        /// <summary>Sets ("Name=Value") or reads ("Name") a configuration setting; a component with no settings knows none.</summary>
        public virtual string ResolveValue(string setting)
        {
            throw new QbErrorException(113, "Unknown configuration setting: " + setting);
        }

        /// <summary>The length of a text, 0 for null.</summary>
        public int GetLength(string text)
        {
            return text == null ? 0 : text.Length;
        }

        /// <summary>The length of a text, 0 for null.</summary>
        public int b(string text)
        {
            return GetLength(text);
        }
    }
}

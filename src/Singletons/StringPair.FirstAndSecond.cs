/*
 * Holds two strings fixed at construction and exposes them read-only; nothing checks either value
 * for null.
 */
namespace Singletons
{
    class StringPair
    {
        /// <summary>
        /// Neither field is assigned after the constructor, so both values stay as they were when
        /// the pair was built.
        /// </summary>
        private string first;
        private string second;
        public StringPair(string first, string second)
        {
            this.first = first;
            this.second = second;
        }

        public string First
        {
            get
            {
                return first;
            }
        }

        public string Second
        {
            get
            {
                return second;
            }
        }
    }
}

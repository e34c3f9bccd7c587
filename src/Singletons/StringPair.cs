/*
 * Holds two strings fixed at construction and exposed only through read-only getters, so a pair
 * never changes after it is built.
 */
namespace Singletons {
    internal class StringPair {
        
        private string first;
        
        private string second;
        
        /// <summary>
        /// Arguments are stored as given, and null is not rejected.
        /// </summary>
        public StringPair(string First, string Second) {
            this.first = First;
            this.second = Second;
        }
        
        public string First {
            get {
                return this.first;
            }
        }
        
        public string Second {
            get {
                return this.second;
            }
        }
    }
}

/*
 * Holds two integers set once by the constructor, plus a shared static int array.
 */
using evdefen.api;

namespace QuickBooksConnector {
    internal sealed class IntPair {
        public int First;
        public int Second;
        internal static int[] CodeTable;
        public IntPair(int a,int b) {
            this.First = a;
            this.Second = b;
        }
        
    }
}

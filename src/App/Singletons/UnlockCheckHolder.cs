using System;
using DebenuPDFLibraryDLL1011;

namespace App.Singletons
{
    // Helper call: whether the PDF library is unlocked.
    internal static class UnlockCheckHolder
    {
        public static int Invoke(PDFLibrary library) => library.Unlocked();
    }
}

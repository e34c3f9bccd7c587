using System;
using DebenuPDFLibraryDLL1011;

namespace App.Singletons
{
    // Helper call: applies the PDF library's licence key.
    internal static class SingletonHolder122
    {
        public static int Invoke(PDFLibrary library, string key) => library.UnlockKey(key);
    }
}

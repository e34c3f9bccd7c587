using System;
using DebenuPDFLibraryDLL1011;

namespace App.Singletons
{
    // Helper call: whether the PDF library's DLL loaded.
    internal static class SingletonHolder055
    {
        public static bool Invoke(PDFLibrary library) => library.LibraryLoaded();
    }
}

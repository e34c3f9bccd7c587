using System;
using DebenuPDFLibraryDLL1011;

namespace App.Singletons
{
    // Helper call: sets a PDF form field by its title.
    internal static class SingletonHolder0632
    {
        public static int Call(PDFLibrary library, string title, string value) => library.SetFormFieldValueByTitle(title, value);
    }
}

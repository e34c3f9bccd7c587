using System;
using DebenuPDFLibraryDLL1011;

namespace App.Singletons
{
    // Helper call: saves the PDF document.
    internal static class StaticHolder102
    {
        public static int Call(PDFLibrary library, string fileName) => library.SaveToFile(fileName);
    }
}

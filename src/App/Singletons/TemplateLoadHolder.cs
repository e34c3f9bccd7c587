using System;
using DebenuPDFLibraryDLL1011;

namespace App.Singletons
{
    // Helper call: loads a PDF file.
    internal static class TemplateLoadHolder
    {
        public static int Call(PDFLibrary library, string fileName, string password) => library.LoadFromFile(fileName, password);
    }
}

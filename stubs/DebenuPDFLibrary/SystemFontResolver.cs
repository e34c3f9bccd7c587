// Part of the stand-in for the native Debenu PDF Library DLL (Windows-only vendor DLL, not served): PDFsharp's
// platform-neutral build draws text only with fonts it is given; this resolver gives it a sans-serif TrueType
// font installed on the machine (DejaVu Sans or Liberation Sans on Linux, Arial on Windows) for every family.
using System;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace DebenuPDFLibrary.StandIn
{
    internal sealed class SystemFontResolver : IFontResolver
    {
        private static readonly string[] Regular = { "DejaVuSans.ttf", "LiberationSans-Regular.ttf", "arial.ttf", "Arial.ttf" };
        private static readonly string[] Bold = { "DejaVuSans-Bold.ttf", "LiberationSans-Bold.ttf", "arialbd.ttf", "Arial Bold.ttf" };
        private static readonly string[] Folders =
        {
            "/usr/share/fonts", "/usr/local/share/fonts", "/Library/Fonts",
            Environment.GetFolderPath(Environment.SpecialFolder.Fonts)
        };

        public static void EnsureInstalled()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new SystemFontResolver();
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string face = isBold && Find(Bold) != null ? "bold" : "regular";
            return new FontResolverInfo(face, isBold && face == "regular", isItalic);
        }

        public byte[] GetFont(string faceName)
        {
            string file = faceName == "bold" ? Find(Bold) : Find(Regular);
            if (file == null)
                throw new FileNotFoundException("No TrueType sans-serif font (DejaVu Sans, Liberation Sans or Arial) is installed.");
            return File.ReadAllBytes(file);
        }

        private static string Find(string[] names)
        {
            foreach (string folder in Folders.Where(f => !string.IsNullOrEmpty(f) && Directory.Exists(f)))
            {
                foreach (string name in names)
                {
                    string found = Directory.EnumerateFiles(folder, name, SearchOption.AllDirectories).FirstOrDefault();
                    if (found != null)
                        return found;
                }
            }
            return null;
        }
    }
}

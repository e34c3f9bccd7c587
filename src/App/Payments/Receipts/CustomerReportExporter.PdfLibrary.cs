using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DebenuPDFLibraryDLL1011;

namespace App.Payments.Receipts
{
    internal sealed partial class CustomerReportExporter : IDisposable
    {
        // The PDF library the receipt and report exports fill their templates with; loaded as
        // CreatePDF loads it (the build that matches the process bitness).
        private PDFLibrary pdfLibrary;
        private bool disposed;

        public CustomerReportExporter()
        {
            string library = Environment.Is64BitProcess ? "PDF_LIBRARY_64BIT_PLACEHOLDER" : "PDF_LIBRARY_32BIT_PLACEHOLDER";
            pdfLibrary = new PDFLibrary(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, library));
            if (!pdfLibrary.LibraryLoaded())
            {
                MessageBox.Show("Unable to open the PDF library to generate the PDF.");
            }
        }

        // Opens a saved export with the program associated with its file type.
        private void OpenExportedFile(string path)
        {
            Process.Start(path);
        }

        public void Dispose()
        {
            if (!disposed)
            {
                pdfLibrary.ReleaseLibrary();
                disposed = true;
            }
        }
    }
}

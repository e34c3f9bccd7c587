using System;
using System.Runtime.InteropServices;
using Singletons;

namespace DebenuPDFLibraryDLL1011
{
    /// <summary>
    /// The page calls the PDF writers make (CreatePDF, CustomerPdfExporter, CustomerPdfWriter): the page count and
    /// deleting one page, bound to the library's exports DPLPageCount and DPLDeletePages.
    /// </summary>
    public partial class PDFLibrary
    {
        private LibraryLoader.Native_i__i pageCountExport;
        private LibraryLoader.Native_i_i_i__i deletePagesExport;

        /// <summary>The number of pages of the selected document; 0 when the library is not loaded.</summary>
        public int GetPageCount()
        {
            if (nativeDocument == null)
                return 0;
            if (pageCountExport == null)
                pageCountExport = BindPageExport<LibraryLoader.Native_i__i>("DPLPageCount");
            return pageCountExport(sessionId);
        }

        /// <summary>Deletes page PageNumber of the selected document; gives the pages left, 0 when it fails.</summary>
        public int DeletePage(int PageNumber)
        {
            if (nativeDocument == null)
                return 0;
            if (deletePagesExport == null)
                deletePagesExport = BindPageExport<LibraryLoader.Native_i_i_i__i>("DPLDeletePages");
            return deletePagesExport(sessionId, PageNumber, 1);
        }

        private T BindPageExport<T>(string exportName) where T : class
        {
            IntPtr address = LibraryLoader.GetProcAddress(nativeDocument.LibraryHandle, exportName);
            if (address == IntPtr.Zero)
                throw new EntryPointNotFoundException(exportName);
            return (T)(object)Marshal.GetDelegateForFunctionPointer(address, typeof(T));
        }
    }
}

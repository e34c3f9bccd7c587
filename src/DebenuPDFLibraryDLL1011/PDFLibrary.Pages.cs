namespace DebenuPDFLibraryDLL1011
{
    /// <summary>
    /// The page calls the PDF writers make (CreatePDF, CustomerPdfExporter, CustomerPdfWriter): the page count and
    /// deleting one page, through the library's exports DPLPageCount and DPLDeletePages.
    /// </summary>
    public partial class PDFLibrary
    {
        /// <summary>The number of pages of the selected document; 0 when the library is not loaded.</summary>
        public int GetPageCount()
        {
            if (nativeDocument == null)
                return 0;
            return nativeDocument.PageCount(sessionId);
        }

        /// <summary>Deletes page PageNumber of the selected document; gives the pages left, 0 when it fails.</summary>
        public int DeletePage(int PageNumber)
        {
            if (nativeDocument == null)
                return 0;
            return nativeDocument.DeletePages(sessionId, PageNumber, 1);
        }
    }
}

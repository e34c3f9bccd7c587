using System.IO;

namespace Singletons
{
    /// <summary>
    /// What the acquisition report (ExportTableToPdf(date, table, text) in .8, its pages from GenerateReport in
    /// Embed.IL) uses beside the PDF library: the store's data and the merging of its pages.
    /// </summary>
    internal sealed partial class CustomerPdfExporter
    {
        /// <summary>The database the report reads the store's licence and accounts from.</summary>
        private readonly TelvoLio.DBConnect dataSource = new TelvoLio.DBConnect();

        /// <summary>The report's file name, cleaned of characters a file name cannot hold.</summary>
        private static string BuildFileName(string name)
        {
            return CleanFileName(name);
        }

        /// <summary>The page file's name, cleaned as BuildFileName.</summary>
        private static string MakeFileName(string name)
        {
            return CleanFileName(name);
        }

        /// <summary>
        /// Appends the pages of pageFile to the report at filePath (PDFLibrary.MergeFiles); with removePage
        /// the page file is deleted afterwards.
        /// </summary>
        private void MergeInto(string pageFile, string filePath, bool removePage)
        {
            string merged = filePath + ".merge";
            if (pdfLibrary.MergeFiles(filePath, pageFile, merged) == 1)
            {
                File.Delete(filePath);
                File.Move(merged, filePath);
            }
            if (removePage && File.Exists(pageFile))
                File.Delete(pageFile);
        }

        /// <summary>One page of the acquisition report (rows from start on), as GenerateReport writes it.</summary>
        private string ExportTableToPdf(int start, int count, int page, System.Data.DataTable table, string title)
        {
            return GenerateReport(start, count, page, table, title);
        }
    }
}

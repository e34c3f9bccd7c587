/*
 * Fills one page of a PDF form template from a range of dtLog rows, saves it as its own file and
 * returns that file's path. PlatformCheck chooses the template and its row capacity together. The
 * output path is built from a save day, FormName and PageIndex. Once the template loads into the
 * shared pdfLibrary, the code sets the page-number fields, writes one numbered set of fields per
 * row and removes pages above a bound before saving.
 */
using DebenuPDFLibraryDLL1011;
using System;
using System.Data;

namespace Singletons
{
    /// <summary>
    /// Класс для работы с PDF через Debenu PDF Library.
    /// </summary>
    internal partial class CustomerPdfWriter : IDisposable
    {
        /// <summary>
        /// WriteTable and SetField both use this instance. WriteTable loads a template into it, and
        /// SetField writes into whatever is loaded, so fields can only be set between the load and
        /// the save.
        /// </summary>
        private PDFLibrary pdfLibrary;

        public String WriteTable(
            int StartRow,
            int EndRow,
            int PageIndex,
            DataTable dtLog,
            String FormName,
            int PageCount,
            bool  LandScapeMode)
        {
            var  TemplateFile = string.Empty;
            // Both branches below overwrite this value, so this first assignment never reaches the
            // loop.
            Int32 RowsPerPage = IntConstants.GetFlag(12860);
            if (PlatformCheck.Invoke())
            {
                TemplateFile = StringResources.GetString(131015);
                RowsPerPage = IntConstants.GetFlag(12864);
            }
            else
            {
                TemplateFile = StringResources.GetString(131086);
                RowsPerPage = IntConstants.GetFlag(12868);
            }

            var TemplatePath = InstanceHolder10910.Invoke(InstanceHolder0506.Invoke(Jasper.Invoke()), TemplateFile);
            var AppFolder = FolderLocator.Invoke((Environment.SpecialFolder)IntConstants.GetFlag(12872));
            var SubPath = StringResources.GetString(130255);
            // The six filled slots hold the SaveDay text, FormName and PageIndex, with resource
            // strings between them. They are joined, passed through NormalizeText and placed under
            // AppFolder and SubPath.
            string[] fileParts = new string[IntConstants.GetFlag(12876)];
            DateTime SaveDay = SingletonHolder0765.Invoke();
            fileParts[IntConstants.GetFlag(12880)] = InstanceHolder0594.Invoke(ref SaveDay, StringResources.GetString(785));
            fileParts[IntConstants.GetFlag(12884)] = StringResources.GetString(5684);
            fileParts[IntConstants.GetFlag(12888)] = FormName;
            fileParts[IntConstants.GetFlag(12892)] = StringResources.GetString(131149);
            fileParts[IntConstants.GetFlag(12896)] = SingletonHolder078.Invoke(ref PageIndex);
            fileParts[IntConstants.GetFlag(12900)] = StringResources.GetString(5687);
            var SavePath = SingletonHolder1113.Invoke(AppFolder, SubPath, NormalizeText(InstanceHolder1008.Invoke(fileParts)));

            // Everything inside runs only when the template load returns the expected code.
            // Otherwise nothing is written, but SavePath is still returned.
            if (SingletonHolder1095.Invoke(pdfLibrary, TemplatePath, "") == IntConstants.GetFlag(12904))
            {
                // The printed page number is PageIndex shifted by a fixed offset, while PageCount
                // is written unchanged.
                Int32 PageNumber = PageIndex + IntConstants.GetFlag(12908);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(130898), SingletonHolder078.Invoke(ref PageNumber));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(130909), SingletonHolder078.Invoke(ref PageCount));

                Int32 RowNumber = StartRow + IntConstants.GetFlag(12912);
                Int32 Row = StartRow;
                Int32 Line = IntConstants.GetFlag(12916);
                // The loop stops at whichever comes first: Row reaching EndRow, which is
                // exclusive, or Line passing RowsPerPage. With StartRow 10 and EndRow 40, at most
                // rows 10 through 39 are written. Any rows beyond the page's capacity are left off
                // this page.
                while (Row < EndRow && Line <= RowsPerPage)
                {
                    SetField(StringResources.GetString(130920), Line, SingletonHolder078.Invoke(ref RowNumber));
                    SetField(StringResources.GetString(7231), Line, CellText(dtLog, Row, StringResources.GetString(11086)));
                    SetField(StringResources.GetString(7264), Line, CellText(dtLog, Row, StringResources.GetString(11050)));
                    SetField(StringResources.GetString(7312), Line, CellText(dtLog, Row, StringResources.GetString(49592)));
                    SetField(StringResources.GetString(7295), Line, CellText(dtLog, Row, StringResources.GetString(11075)));
                    SetField(StringResources.GetString(122358), Line, CellText(dtLog, Row, StringResources.GetString(11111)));
                    SetField(StringResources.GetString(129238), Line, CellText(dtLog, Row, StringResources.GetString(11134)));
                    // In landscape mode this column is skipped. It is also the only column taken
                    // from RawCellText instead of CellText.
                    if (!LandScapeMode)
                    {
                        SetField(StringResources.GetString(130931), Line, RawCellText(dtLog, Row, StringResources.GetString(11045)));
                    }
                    Row += IntConstants.GetFlag(12920);
                    Line += IntConstants.GetFlag(12924);
                    RowNumber += IntConstants.GetFlag(12928);
                }

                // Counts down from the value InstanceHolder0143 returns and removes each page
                // above the bound. Working from the top down keeps lower page numbers unchanged
                // while pages are removed.
                for (Int32 page = InstanceHolder0143.Invoke(pdfLibrary); page > IntConstants.GetFlag(12936); page -= IntConstants.GetFlag(12932))
                {
                    PageRemover.Invoke(pdfLibrary, page);
                }

                InstanceHolder1369.Invoke(pdfLibrary, "", "", IntConstants.GetFlag(12940),
                    SingletonHolder0034.Invoke(pdfLibrary,
                        IntConstants.GetFlag(12944),
                        IntConstants.GetFlag(12948),
                        IntConstants.GetFlag(12952),
                        IntConstants.GetFlag(12956),
                        IntConstants.GetFlag(12960),
                        IntConstants.GetFlag(12964),
                        IntConstants.GetFlag(12968),
                        IntConstants.GetFlag(12972)));
                Plover.Invoke(pdfLibrary, SavePath);
            }
            return SavePath;
        }

        /// <summary>
        /// Joins Prefix with Line through the same helper that built TemplatePath, so each row's
        /// fields differ only by their line suffix. The value is set through the same call used for
        /// the page-number fields.
        /// </summary>
        private void SetField(String Prefix, int Line, String Value)
        {
            StaticHolder107.Invoke(pdfLibrary, InstanceHolder10910.Invoke(Prefix, SingletonHolder078.Invoke(ref Line)), Value);
        }

        private static String RawCellText(DataTable Table, int Row, String Column)
        {
            return StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(Table), Row), Column));
        }

        /// <summary>
        /// Performs the same lookup as RawCellText, then passes the result through one more
        /// conversion before it is returned.
        /// </summary>
        private static String CellText(DataTable Table, int Row, String Column)
        {
            return SingletonHolder0582.Invoke(RawCellText(Table, Row, Column));
        }
    }
}

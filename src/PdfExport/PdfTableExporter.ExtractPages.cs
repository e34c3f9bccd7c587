/*
 * Builds a file path for one page of a table export, then, when a template load on pdfLibrary
 * returns the expected status, fills that template from the table and saves it to that path. Row
 * numbers listed in selectedRows that fall in the page's range are gathered into one selection
 * string and written alongside headerValue. Each row from startRow up to endRow is then written
 * into numbered slots, followed by a per-page pass, a drawing call and the save. The path is
 * returned whether or not the template step ran.
 */
using System;
using System.Data;
using System.Linq;

namespace PdfExport
{
    internal sealed partial class PdfTableExporter : IDisposable
    {
        private string ExtractPages(int startRow, int endRow, int pageTotal, DataTable table, int pageNumber, string title, string headerValue, string selectedRows)
        {
            string templatePath = InstanceHolder1102.Invoke(SharedHolder048.Call(InstanceHolder0733.Invoke()), StringTable.Get(15871));
            string baseFolder = SingletonHolder712.Invoke((Environment.SpecialFolder)ResourceBlob.ReadInt32(2664));
            string subFolder = StringTable.Get(10955);
            // The array size and every index come from stored constants, so adding or moving a
            // name part means changing those constants together; nameParts and parts are the same
            // array.
            string[] nameParts = new string[ResourceBlob.ReadInt32(2668)];
            string[] parts = nameParts;
            int dateIndex = ResourceBlob.ReadInt32(2672);
            string outputPath;
            // The current time is read once and formatted into the date part of the name.
            DateTime now = Sentinel088.Invoke();
            parts[dateIndex] = Sentinel053.Invoke(ref now, StringTable.Get(4633));
            nameParts[ResourceBlob.ReadInt32(2676)] = StringTable.Get(4530);
            nameParts[ResourceBlob.ReadInt32(2680)] = SelfHolder013.Invoke(ref pageNumber);
            nameParts[ResourceBlob.ReadInt32(2684)] = StringTable.Get(4530);
            nameParts[ResourceBlob.ReadInt32(2688)] = title;
            nameParts[ResourceBlob.ReadInt32(2692)] = StringTable.Get(9919);
            nameParts[ResourceBlob.ReadInt32(2696)] = SelfHolder013.Invoke(ref pageTotal);
            nameParts[ResourceBlob.ReadInt32(2700)] = StringTable.Get(15916);
            // Only the joined name passes through NormalizeText, so baseFolder and subFolder are
            // combined unchanged.
            outputPath = InstanceHolder010.Invoke(baseFolder, subFolder, NormalizeText(Sentinel032.Invoke(nameParts)));
            // Everything below runs only when this call returns the stored status value; otherwise
            // outputPath is still returned but nothing is saved to it.
            if (InstanceHolder0042.Call(pdfLibrary, templatePath, "") == ResourceBlob.ReadInt32(2704))
            {
                string selection = string.Empty;
                // selectedRows is split on either of these two characters, both taken from stored
                // constants.
                char[] separatorBuffer = new char[ResourceBlob.ReadInt32(2708)];
                separatorBuffer[ResourceBlob.ReadInt32(2712)] = (char)ResourceBlob.ReadInt32(2716);
                separatorBuffer[ResourceBlob.ReadInt32(2720)] = (char)ResourceBlob.ReadInt32(2724);
                char[] separators = separatorBuffer;
                string[] selectedItems = InstanceHolder0173.Call(selectedRows, separators);
                bool isFirst = (byte)ResourceBlob.ReadInt32(2728) != 0;
                int row, slot;
                // Row numbers are turned into text and matched by exact string equality against
                // the split items, so an item carrying extra characters does not match.
                for (int rowNumber = startRow + ResourceBlob.ReadInt32(2732); rowNumber <= startRow + ResourceBlob.ReadInt32(2744); rowNumber += ResourceBlob.ReadInt32(2740))
                {
                    if (Enumerable.Contains<string>(selectedItems, SelfHolder013.Invoke(ref rowNumber)))
                    {
                        // isFirst lets the first match start the selection, while each later match
                        // is appended through a string built from a stored template and the row
                        // number.
                        if (isFirst)
                        {
                            isFirst = (byte)ResourceBlob.ReadInt32(2736) != 0;
                            selection = SelfHolder013.Invoke(ref rowNumber);
                        }
                        else
                        {
                            selection = InstanceHolder1102.Invoke(selection, InstanceHolder0582.Invoke(StringTable.Get(14414), rowNumber));
                        }
                    }
                }
                // selection stays the empty string when no row in range matched; the header and
                // selection fields are written only when this check on selection passes.
                if (!InstanceHolder0872.Invoke(selection))
                {
                    SingletonHolder14.Call(pdfLibrary, StringTable.Get(14366), headerValue);
                    int selectionResult = SingletonHolder14.Call(pdfLibrary, StringTable.Get(15941), selection);
                }
                // row and slot advance together, and the loop ends at endRow or once slot passes
                // its stored limit, whichever comes first, so rows past the last slot are not
                // written on this page.
                for (row = startRow, slot = ResourceBlob.ReadInt32(2748); row < endRow && slot <= ResourceBlob.ReadInt32(2764); row += ResourceBlob.ReadInt32(2756), slot += ResourceBlob.ReadInt32(2760))
                {
                    // Field names are a string-table prefix plus the slot number; this field's
                    // value is built from the row index offset by a stored constant, while the
                    // others come from column lookups on that table row.
                    SingletonHolder14.Call(pdfLibrary, InstanceHolder1102.Invoke(StringTable.Get(15974), SelfHolder013.Invoke(ref slot)), InstanceHolder0582.Invoke(StringTable.Get(15989), row + ResourceBlob.ReadInt32(2752)));
                    // One column is used alone when the check on another column passes; otherwise
                    // the two column values are joined with a separator string between them.
                    int secondFieldResult = SingletonHolder14.Call(pdfLibrary, InstanceHolder1102.Invoke(StringTable.Get(15998), SelfHolder013.Invoke(ref slot)), InstanceHolder0872.Invoke(InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(table), row), StringTable.Get(9541)))) ? SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(table), row), StringTable.Get(9465)))) : InstanceHolder010.Invoke(SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(table), row), StringTable.Get(9465)))), StringTable.Get(14180), SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(table), row), StringTable.Get(9541))))));
                    SingletonHolder14.Call(pdfLibrary, InstanceHolder1102.Invoke(StringTable.Get(10110), SelfHolder013.Invoke(ref slot)), SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(table), row), StringTable.Get(9507)))));
                    int fourthFieldResult = SingletonHolder14.Call(pdfLibrary, InstanceHolder1102.Invoke(StringTable.Get(10046), SelfHolder013.Invoke(ref slot)), SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(table), row), StringTable.Get(9409)))));
                    int fifthFieldResult = SingletonHolder14.Call(pdfLibrary, InstanceHolder1102.Invoke(StringTable.Get(16059), SelfHolder013.Invoke(ref slot)), SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(table), row), StringTable.Get(9355)))));
                    int sixthFieldResult = SingletonHolder14.Call(pdfLibrary, InstanceHolder1102.Invoke(StringTable.Get(16074), SelfHolder013.Invoke(ref slot)), SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(table), row), StringTable.Get(9579)))));
                }
                // Pages are visited downward from the count pdfLibrary reports, stopping at a
                // stored lower bound.
                for (int page = SingletonHolder141.Call(pdfLibrary); page > ResourceBlob.ReadInt32(2772); page -= ResourceBlob.ReadInt32(2768))
                {
                    int pageResult = SelfHolder072.Call(pdfLibrary, page);
                }
                // The draw call takes a value computed from eight stored constants, and only after
                // it is the document saved to outputPath.
                int drawResult = SharedHolder030.Call(pdfLibrary, "", "", ResourceBlob.ReadInt32(2776), Sentinel137.Call(pdfLibrary, ResourceBlob.ReadInt32(2780), ResourceBlob.ReadInt32(2784), ResourceBlob.ReadInt32(2788), ResourceBlob.ReadInt32(2792), ResourceBlob.ReadInt32(2796), ResourceBlob.ReadInt32(2800), ResourceBlob.ReadInt32(2804), ResourceBlob.ReadInt32(2808)));
                int saveResult = SingletonHolder57.Call(pdfLibrary, outputPath);
            }
            return outputPath;
        }
    }
}

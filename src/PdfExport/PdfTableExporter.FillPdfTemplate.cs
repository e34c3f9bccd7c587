/*
 * Takes values from a DataRow, a DataTable and rows reached through InstanceHolder1263, and passes
 * them by name to the template handled through the shared pdfLibrary field. It then writes the
 * result to a generated path and opens it. FillPdfTemplate first runs a path check with a
 * follow-up call, then builds the template path, the output file name and a formatted text value.
 * The named values are handed over, the indexed loop runs, the output is written and the document
 * is opened only when the call given templatePath returns the blob-read code; otherwise the method
 * ends with no output.
 */
using System;
using System.Data;

namespace PdfExport;

internal sealed partial class PdfTableExporter : IDisposable
{
    public void FillPdfTemplate(DataRow row, DataTable table)
    {
        var fileName = string.Empty;
        fileName = StringTable.GetString(27331);
        // The test and the follow-up call each rebuild their path from their own blob-read special
        // folder value and the same StringTable string, so the follow-up runs only when the test
        // returns false.
        if (!Sentinel121.Invoke(InstanceHolder1102.Invoke(SingletonHolder712.Invoke((Environment.SpecialFolder)ResourceBlob.ReadInt32(7044)), StringTable.GetString(27388))))
        {
            var createdDirectory = SelfHolder141.Invoke(InstanceHolder1102.Invoke(SingletonHolder712.Invoke((Environment.SpecialFolder)ResourceBlob.ReadInt32(7048)), StringTable.GetString(27388)));
        }

        // The template path joins the result of SharedHolder048 with the StringTable name read
        // just above, so that name must be set before this line.
        var templatePath = InstanceHolder1102.Invoke(SharedHolder048.Call(InstanceHolder0733.Invoke()), fileName);
        var documentsFolder = SingletonHolder712.Invoke((Environment.SpecialFolder)ResourceBlob.ReadInt32(7052));
        var subFolder = StringTable.GetString(27388);
        // Both the array length and each slot index are read from ResourceBlob, so the order of
        // the assignments below is not the order of the parts; a slot at or past the length throws
        // IndexOutOfRangeException.
        var nameParts = new string[ResourceBlob.ReadInt32(7056)];
        // The time value is held in a local because Sentinel053 takes it by ref, and it is read
        // once, so one instant feeds the name.
        var now = Sentinel088.Invoke();
        nameParts[ResourceBlob.ReadInt32(7060)] = Sentinel053.Invoke(ref now, StringTable.GetString(4633));
        nameParts[ResourceBlob.ReadInt32(7064)] = StringTable.GetString(8183);
        // The same lookup used on row is applied here to an element chosen by a blob-read index
        // from table, so table must contain that element or the call fails.
        nameParts[ResourceBlob.ReadInt32(7068)] = InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(table), ResourceBlob.ReadInt32(7072)), StringTable.GetString(25726)));
        nameParts[ResourceBlob.ReadInt32(7076)] = StringTable.GetString(8183);
        nameParts[ResourceBlob.ReadInt32(7080)] = InstanceHolder0683.Call(InstanceHolder004.Call(row, StringTable.GetString(9409)));
        nameParts[ResourceBlob.ReadInt32(7084)] = StringTable.GetString(21443);
        // Only the joined file name passes through NormalizeText; the folder and subfolder go into
        // the path unchanged.
        var outputPath = InstanceHolder010.Invoke(documentsFolder, subFolder, NormalizeText(Sentinel032.Invoke(nameParts)));
        // The test on one looked-up value picks the result: when it is true, a single converted
        // value is used; otherwise InstanceHolder1032 combines a StringTable format with two other
        // converted values.
        var combinedText = InstanceHolder0872.Invoke(InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(InstanceHolder1263.Invoke()), ResourceBlob.ReadInt32(7088)), StringTable.GetString(14471)))) ? SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(InstanceHolder1263.Invoke()), ResourceBlob.ReadInt32(7100)), StringTable.GetString(1238)))) : InstanceHolder1032.Invoke(StringTable.GetString(27427), SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(InstanceHolder1263.Invoke()), ResourceBlob.ReadInt32(7092)), StringTable.GetString(1238)))), SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(InstanceHolder1263.Invoke()), ResourceBlob.ReadInt32(7096)), StringTable.GetString(14471)))));
        var format = StringTable.GetString(27442);
        // As with the name parts, the length and the slot of each argument come from ResourceBlob,
        // so the position each value takes in the format depends on those reads.
        var formatArgs = new object[ResourceBlob.ReadInt32(7104)];
        formatArgs[ResourceBlob.ReadInt32(7108)] = SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(InstanceHolder1263.Invoke()), ResourceBlob.ReadInt32(7112)), StringTable.GetString(1219))));
        formatArgs[ResourceBlob.ReadInt32(7116)] = combinedText;
        formatArgs[ResourceBlob.ReadInt32(7120)] = SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(InstanceHolder1263.Invoke()), ResourceBlob.ReadInt32(7124)), StringTable.GetString(1253))));
        formatArgs[ResourceBlob.ReadInt32(7128)] = SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(InstanceHolder1263.Invoke()), ResourceBlob.ReadInt32(7132)), StringTable.GetString(1262))));
        formatArgs[ResourceBlob.ReadInt32(7136)] = SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(InstanceHolder1263.Invoke()), ResourceBlob.ReadInt32(7140)), StringTable.GetString(1273))));
        var formattedText = InstanceHolder0493.Invoke(format, formatArgs);
        // Everything below depends on this return code; any other value skips the whole block and
        // leaves outputPath unwritten and unopened.
        if (InstanceHolder0042.Call(pdfLibrary, templatePath, "") == ResourceBlob.ReadInt32(7144))
        {
            var fieldResult1 = SingletonHolder14.Call(pdfLibrary, StringTable.GetString(27483), formattedText);
            var fieldResult2 = SingletonHolder14.Call(pdfLibrary, StringTable.GetString(6757), InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(table), ResourceBlob.ReadInt32(7148)), StringTable.GetString(25792))));
            var fieldResult3 = SingletonHolder14.Call(pdfLibrary, StringTable.GetString(8257), InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(table), ResourceBlob.ReadInt32(7152)), StringTable.GetString(25726))));
            var fieldResult4 = SingletonHolder14.Call(pdfLibrary, StringTable.GetString(25754), InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(table), ResourceBlob.ReadInt32(7156)), StringTable.GetString(25895))));
            var library = pdfLibrary;
            var fieldName = StringTable.GetString(25767);
            // Three table values are joined with two StringTable separators by Sentinel032, the
            // same joiner used for the file name parts.
            var valueParts = new string[ResourceBlob.ReadInt32(7160)];
            valueParts[ResourceBlob.ReadInt32(7164)] = InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(table), ResourceBlob.ReadInt32(7168)), StringTable.GetString(25949)));
            valueParts[ResourceBlob.ReadInt32(7172)] = StringTable.GetString(1199);
            valueParts[ResourceBlob.ReadInt32(7176)] = InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(table), ResourceBlob.ReadInt32(7180)), StringTable.GetString(25964)));
            valueParts[ResourceBlob.ReadInt32(7184)] = StringTable.GetString(1196);
            valueParts[ResourceBlob.ReadInt32(7188)] = InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(table), ResourceBlob.ReadInt32(7192)), StringTable.GetString(25981)));
            var fieldResult5 = SingletonHolder14.Call(library, fieldName, Sentinel032.Invoke(valueParts));
            var fieldResult6 = SingletonHolder14.Call(pdfLibrary, StringTable.GetString(27502), InstanceHolder0683.Call(InstanceHolder004.Call(row, StringTable.GetString(9409))));
            var fieldResult7 = SingletonHolder14.Call(pdfLibrary, StringTable.GetString(27537), InstanceHolder0683.Call(InstanceHolder004.Call(row, StringTable.GetString(9465))));
            var fieldResult8 = SingletonHolder14.Call(pdfLibrary, StringTable.GetString(27570), InstanceHolder0683.Call(InstanceHolder004.Call(row, StringTable.GetString(9541))));
            var fieldResult9 = SingletonHolder14.Call(pdfLibrary, StringTable.GetString(27595), InstanceHolder0683.Call(InstanceHolder004.Call(row, StringTable.GetString(9507))));
            var fieldResult10 = SingletonHolder14.Call(pdfLibrary, StringTable.GetString(27614), InstanceHolder0683.Call(InstanceHolder004.Call(row, StringTable.GetString(9355))));
            SingletonHolder14.Call(pdfLibrary, StringTable.GetString(27631), InstanceHolder0683.Call(InstanceHolder004.Call(row, StringTable.GetString(9579))));
            // The index starts at the value SingletonHolder141 returns for pdfLibrary and drops by
            // a blob-read step each pass, stopping once it is no longer above the blob-read bound.
            for (var index = SingletonHolder141.Call(pdfLibrary); index > ResourceBlob.ReadInt32(7200); index -= ResourceBlob.ReadInt32(7196))
            {
                var itemResult = SelfHolder072.Call(pdfLibrary, index);
            }
            // The eight blob-read integers go to Sentinel137, and its result becomes the last
            // argument of SharedHolder030, after the two empty strings and a further blob integer.
            var outputResult = SharedHolder030.Call(pdfLibrary, "", "", ResourceBlob.ReadInt32(7204), Sentinel137.Call(pdfLibrary, ResourceBlob.ReadInt32(7208), ResourceBlob.ReadInt32(7212), ResourceBlob.ReadInt32(7216), ResourceBlob.ReadInt32(7220), ResourceBlob.ReadInt32(7224), ResourceBlob.ReadInt32(7228), ResourceBlob.ReadInt32(7232), ResourceBlob.ReadInt32(7236)));
            var fileResult = SingletonHolder57.Call(pdfLibrary, outputPath);
            // OpenDocument gets the same path that was just passed to SingletonHolder57, so it
            // runs only after that call returns.
            OpenDocument(outputPath);
        }
    }
}

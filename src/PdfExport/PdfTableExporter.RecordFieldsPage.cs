/*
 * Builds an output path under a special folder from a name made of the formatted current date,
 * headerText, footerText and sequence. When the call on this.pdfLibrary with the source file
 * returns the expected value, it sets one entry per page from three values of successive table
 * records. It then sets a closing entry, runs a descending pass over a count read from the
 * library, and saves to that path. rowIndex and page advance together, so filling stops at
 * maxPages or when the records run out, whichever comes first.
 */
namespace PdfExport
{
    using System;
    using System.Data;

    internal sealed partial class PdfTableExporter : IDisposable
    {
        public string ExportTableToPdf(int maxPages, DataTable table, int rowIndex, string headerText, int sequence, string footerText, int totalCount)
        {
            string path = StringTable.GetString(21396);
            string file = InstanceHolder1102.Call(SharedHolder048.Invoke(InstanceHolder0733.Call()), path);
            string folderPath = SingletonHolder712.Call((Environment.SpecialFolder) ResourceBlob.ReadInt32(4464));
            string subFolder = StringTable.GetString(18998);
            string[] args = new string[ResourceBlob.ReadInt32(4468)];
            DateTime today = Sentinel088.Call();
            args[ResourceBlob.ReadInt32(4472)] = Sentinel053.Call(ref today, StringTable.GetString(4633));
            args[ResourceBlob.ReadInt32(4476)] = StringTable.GetString(8183);
            args[ResourceBlob.ReadInt32(4480)] = headerText;
            args[ResourceBlob.ReadInt32(4484)] = StringTable.GetString(4530);
            args[ResourceBlob.ReadInt32(4488)] = footerText;
            args[ResourceBlob.ReadInt32(4492)] = StringTable.GetString(4530);
            args[ResourceBlob.ReadInt32(4496)] = SelfHolder013.Call(ref sequence);
            args[ResourceBlob.ReadInt32(4500)] = StringTable.GetString(21443);
            // The joined name parts pass through NormalizeText before being combined with the
            // folder and subfolder, so only normalized text reaches the file name.
            string outputPath = InstanceHolder010.Call(folderPath, subFolder, NormalizeText(Sentinel032.Call(args)));
            // If this check fails, nothing is saved, yet outputPath is still returned, so the
            // caller cannot tell from the result alone whether a file was written.
            if (InstanceHolder0042.Invoke(this.pdfLibrary, file, "") == ResourceBlob.ReadInt32(4504))
            {
                int page = ResourceBlob.ReadInt32(4508);
                // rowIndex comes from the caller, so filling starts at that record offset rather
                // than at the first one.
                while ((page <= maxPages) && (rowIndex < InstanceHolder108.Invoke(SingletonHolder272.Invoke(table))))
                {
                    // The entry name is built from the page number, and its value combines three
                    // column values of the record at rowIndex.
                    SingletonHolder14.Invoke(this.pdfLibrary, InstanceHolder1032.Call(StringTable.GetString(13147), StringTable.GetString(21452), page), SingletonHolder792.Call(StringTable.GetString(21471), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(table), rowIndex), StringTable.GetString(20839)))), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(table), rowIndex), StringTable.GetString(20858)))), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(table), rowIndex), StringTable.GetString(20879))))));
                    rowIndex += ResourceBlob.ReadInt32(4512);
                    page += ResourceBlob.ReadInt32(4516);
                }
                // After the loop, one closing entry takes footerText together with sequence and
                // totalCount.
                SingletonHolder14.Invoke(this.pdfLibrary, StringTable.GetString(21494), SingletonHolder792.Call(StringTable.GetString(21503), footerText, sequence, totalCount));
                // Counts down from a value the library reports, and runs the body once for each
                // index above the lower bound.
                for (int i = SingletonHolder141.Invoke(this.pdfLibrary); i > ResourceBlob.ReadInt32(4524); i -= ResourceBlob.ReadInt32(4520))
                {
                    SelfHolder072.Invoke(this.pdfLibrary, i);
                }
                SharedHolder030.Invoke(this.pdfLibrary, "", "", ResourceBlob.ReadInt32(4528), Sentinel137.Invoke(this.pdfLibrary, ResourceBlob.ReadInt32(4532), ResourceBlob.ReadInt32(4536), ResourceBlob.ReadInt32(4540), ResourceBlob.ReadInt32(4544), ResourceBlob.ReadInt32(4548), ResourceBlob.ReadInt32(4552), ResourceBlob.ReadInt32(4556), ResourceBlob.ReadInt32(4560)));
                // Saving comes last, after every entry and the pass above have been applied.
                SingletonHolder57.Invoke(this.pdfLibrary, outputPath);
            }
            return outputPath;
        }
    }
}

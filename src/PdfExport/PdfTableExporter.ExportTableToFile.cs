/*
 * Copies values from rows of a DataTable into fields through the pdfLibrary field and returns an
 * output path built from a special folder, the prefix and the page index. Each row supplies seven
 * column values, each stored under a name made from a string and a running field number.
 * Afterwards an index counts down from a value pdfLibrary reports, one more call is made with
 * values from the resource blob, and the output path is handed to pdfLibrary.
 */
using System;
#nullable disable
namespace PdfExport
{
    internal sealed partial class PdfTableExporter : IDisposable
    {
        public string ExportTableToFile(int startRow, int endRow, int pageIndex, System.Data.DataTable table, string fileNamePrefix)
        {
            string filename
            = InstanceHolder1102.Invoke(
            SharedHolder048.Execute(InstanceHolder0733.Invoke()),
            StringTable.Get(17932));
            // The path is computed first and returned whether or not the branch below runs, so a
            // caller gets a path even when nothing was written to it.
            string outputPath
            = InstanceHolder010.Invoke(SingletonHolder712.Invoke((System.Environment.SpecialFolder)ResourceBlob.ReadInt32(3064)),
            StringTable.Get(17314),
            NormalizeText(SelfHolder100.Invoke(fileNamePrefix, StringTable.Get(9919), SelfHolder013.Invoke(ref pageIndex), StringTable.Get(17981))));
            // Rows are copied and the output path handed on only when this call with the built
            // filename returns the value read from the resource blob.
            if (
            InstanceHolder0042.Execute(pdfLibrary, filename, string.Empty)
            == ResourceBlob.ReadInt32(3068))
            {
                int i = startRow;
                int fieldNumber = ResourceBlob.ReadInt32(3072);
                // The row index must stay below endRow and also within a bound scaled from
                // pageIndex; because pageIndex was passed by reference above, any change made
                // there shifts this bound.
                while (i < endRow && i <= pageIndex * ResourceBlob.ReadInt32(3084) + ResourceBlob.ReadInt32(3088))
                {
                    // fieldNumber is passed by reference, so each of the seven calls can see a
                    // value changed by the call before it.
                    SingletonHolder14.Execute(pdfLibrary, InstanceHolder1102.Invoke(StringTable.Get(17746), SelfHolder013.Invoke(ref fieldNumber)),
                    InstanceHolder0683.Execute(InstanceHolder004.Execute(SelfHolder121.Execute(SingletonHolder272.Execute(table), i), StringTable.Get(9355))));
                    SingletonHolder14.Execute(pdfLibrary, InstanceHolder1102.Invoke(StringTable.Get(17757), SelfHolder013.Invoke(ref fieldNumber)),
                    InstanceHolder0683.Execute(InstanceHolder004.Execute(SelfHolder121.Execute(SingletonHolder272.Execute(table), i), StringTable.Get(17782))));
                    SingletonHolder14.Execute(pdfLibrary, InstanceHolder1102.Invoke(StringTable.Get(17805), SelfHolder013.Invoke(ref fieldNumber)),
                    InstanceHolder0683.Execute(InstanceHolder004.Execute(SelfHolder121.Execute(SingletonHolder272.Execute(table), i), StringTable.Get(9579))));
                    SingletonHolder14.Execute(pdfLibrary, InstanceHolder1102.Invoke(StringTable.Get(17832), SelfHolder013.Invoke(ref fieldNumber)),
                    InstanceHolder0683.Execute(InstanceHolder004.Execute(SelfHolder121.Execute(SingletonHolder272.Execute(table), i), StringTable.Get(9507))));
                    SingletonHolder14.Execute(pdfLibrary, InstanceHolder1102.Invoke(StringTable.Get(17845), SelfHolder013.Invoke(ref fieldNumber)),
                    InstanceHolder0683.Execute(InstanceHolder004.Execute(SelfHolder121.Execute(SingletonHolder272.Execute(table), i), StringTable.Get(17860))));
                    SingletonHolder14.Execute(pdfLibrary, InstanceHolder1102.Invoke(StringTable.Get(17873), SelfHolder013.Invoke(ref fieldNumber)),
                    InstanceHolder0683.Execute(InstanceHolder004.Execute(SelfHolder121.Execute(SingletonHolder272.Execute(table), i), StringTable.Get(17890))));
                    SingletonHolder14.Execute(pdfLibrary, InstanceHolder1102.Invoke(StringTable.Get(17905), SelfHolder013.Invoke(ref fieldNumber)),
                    InstanceHolder0683.Execute(InstanceHolder004.Execute(SelfHolder121.Execute(SingletonHolder272.Execute(table), i), StringTable.Get(9409))));
                    // Row and field counters advance by separate amounts from the resource blob,
                    // so field numbering need not follow row numbering.
                    i = i + ResourceBlob.ReadInt32(3076);
                    fieldNumber = fieldNumber + ResourceBlob.ReadInt32(3080);
                }
                // The index counts down from the value pdfLibrary reports and stops at the lower
                // bound read from the blob.
                for (int fieldIndex = SingletonHolder141.Execute(pdfLibrary); fieldIndex > ResourceBlob.ReadInt32(3096); fieldIndex = fieldIndex - ResourceBlob.ReadInt32(3092))
                {
                    SelfHolder072.Execute(pdfLibrary, fieldIndex);
                }
                SharedHolder030.Execute(pdfLibrary, string.Empty, string.Empty,
                ResourceBlob.ReadInt32(3100),
                Sentinel137.Execute(pdfLibrary, ResourceBlob.ReadInt32(3104), ResourceBlob.ReadInt32(3108), ResourceBlob.ReadInt32(3112), ResourceBlob.ReadInt32(3116), ResourceBlob.ReadInt32(3120), ResourceBlob.ReadInt32(3124), ResourceBlob.ReadInt32(3128), ResourceBlob.ReadInt32(3132)));
                // The path computed at the start is handed to pdfLibrary only after all rows have
                // been copied.
                SingletonHolder57.Execute(pdfLibrary, outputPath);
            }
            return outputPath;
        }
    }
}

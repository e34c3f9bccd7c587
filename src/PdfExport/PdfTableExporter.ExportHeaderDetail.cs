/*
 * Moves values from a header table, a detail table and a lookup table read from dbConnection into
 * the shared pdfLibrary object, then hands pdfLibrary an output path built from the current time,
 * the title and a header value. Control runs one way: check a folder path, make a call on a
 * template path, pass header values, then pass detail rows in one of two branches chosen by the
 * detail row count. The larger branch also hands later groups of rows to ExportTableToPdf and
 * passes each result with the same output path to WriteTextField. OpenDocument is reached only
 * when the template call returns the expected value.
 */
using System;
using System.Data;

namespace PdfExport {
    internal sealed partial class PdfTableExporter : IDisposable {
        /// <summary>
        /// Returns nothing and gives the caller no sign when the template check fails. It relies on
        /// the pdfLibrary and dbConnection fields being ready. Every value write here comes before
        /// the SingletonHolder57 calls that take outputPath.
        /// </summary>
        public void ExportTables2(DataTable headerTable, DataTable detailTable, string title) {
            // The same StringTable entry is joined to a special folder here and is used again as
            // subFolder for the output path. When Sentinel121 gives false for the joined path,
            // SelfHolder141 is called on a path joined the same way, but from the folder value
            // read at offset 1456.
            if (!Sentinel121.Call(InstanceHolder1102.Call(SingletonHolder712.Call((Environment.SpecialFolder)ResourceBlob.ReadInt32(1452)), StringTable.Get(10204)))) {
                SelfHolder141.Call(InstanceHolder1102.Call(SingletonHolder712.Call((Environment.SpecialFolder)ResourceBlob.ReadInt32(1456)), StringTable.Get(10204)));
            }
            // The lookup table is read once per call, and only its entry at the index read at
            // offset 1508 is used, for one header-area value.
            DataTable lookupTable = Sentinel003.Invoke(dbConnection);
            // rowCount is taken once, before any writes. It decides both the branch and the later
            // group arithmetic; the detail table is not counted again.
            int rowCount = InstanceHolder108.Invoke(SingletonHolder272.Invoke(detailTable));
            // templatePath joins a fixed StringTable entry onto a base obtained from
            // InstanceHolder0733, and is kept apart from the output folder chosen below.
            string templatePath = InstanceHolder1102.Call(SharedHolder048.Invoke(InstanceHolder0733.Call()), StringTable.Get(10241));
            string outputFolder = SingletonHolder712.Call((Environment.SpecialFolder)ResourceBlob.ReadInt32(1464));
            string subFolder = StringTable.Get(10204);
            // The array length and each slot index come from ResourceBlob, so adding or reordering
            // a part means changing the offsets and the length together. Any slot left unset stays
            // null when the parts are joined.
            string[] nameParts = new string[ResourceBlob.ReadInt32(1468)];
            DateTime now = Sentinel088.Call();
            // now is read once and passed by ref, so the time text reflects the moment before any
            // table values are read.
            nameParts[ResourceBlob.ReadInt32(1472)] = Sentinel053.Call(ref now, StringTable.Get(4633));
            nameParts[ResourceBlob.ReadInt32(1476)] = StringTable.Get(4530);
            nameParts[ResourceBlob.ReadInt32(1480)] = title;
            nameParts[ResourceBlob.ReadInt32(1484)] = StringTable.Get(4530);
            // The same column string is used again for the value passed to ExportTableToPdf for
            // each later group. Here the index comes from offset 1492, and there from offset 1764.
            nameParts[ResourceBlob.ReadInt32(1488)] = InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1492)), StringTable.Get(8365)));
            nameParts[ResourceBlob.ReadInt32(1496)] = StringTable.Get(10296);
            // Only the joined name goes through NormalizeText; outputFolder and subFolder reach
            // InstanceHolder010 unchanged.
            string outputPath = InstanceHolder010.Call(outputFolder, subFolder, NormalizeText(Sentinel032.Call(nameParts)));
            // Everything below, including OpenDocument, runs only when this call on templatePath
            // returns the value at offset 1500. Any other result ends the method with no further
            // calls on pdfLibrary.
            if (InstanceHolder0042.Invoke(pdfLibrary, templatePath, "") == ResourceBlob.ReadInt32(1500)) {
                // Each header write pairs a StringTable key with one header-table entry, chosen by
                // an index from ResourceBlob and a column string. Their order matters relative to
                // the template call above and the SingletonHolder57 calls below.
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(8417), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1504)), StringTable.Get(8428))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(8443), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(lookupTable), ResourceBlob.ReadInt32(1508)), StringTable.Get(1280))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(8462), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1512)), StringTable.Get(8481))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(8500), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1516)), StringTable.Get(8507))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(8520), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1520)), StringTable.Get(8527))));
                // This header entry is not written directly: it is split, and only one part
                // reaches pdfLibrary.
                string combinedValue = InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1524)), StringTable.Get(8538)));
                // The separator array's length, the slot to fill and the character itself all come
                // from ResourceBlob.
                char[] headerSeparators = new char[ResourceBlob.ReadInt32(1528)];
                headerSeparators[ResourceBlob.ReadInt32(1532)] = (char)ResourceBlob.ReadInt32(1536);
                string[] combinedParts = InstanceHolder0173.Invoke(combinedValue, headerSeparators);
                // This indexes into the split result after a length check. A header value with
                // fewer separated parts than the index needs leaves this field empty.
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(10331), combinedParts.Length > ResourceBlob.ReadInt32(1540) ? combinedParts[ResourceBlob.ReadInt32(1540)] : "");
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(8566), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1544)), StringTable.Get(8577))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(10346), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1548)), StringTable.Get(8625))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(10357), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1552)), StringTable.Get(8675))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(8690), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1556)), StringTable.Get(8697))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(10374), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1560)), StringTable.Get(8715))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(10381), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1564)), StringTable.Get(8739))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(8762), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1568)), StringTable.Get(8767))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(8780), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1572)), StringTable.Get(8791))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(8802), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1576)), StringTable.Get(8807))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(8822), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1580)), StringTable.Get(8827))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(10388), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1584)), StringTable.Get(8855))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(10391), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1588)), StringTable.Get(8907))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(10398), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1592)), StringTable.Get(8953))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(10405), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1596)), StringTable.Get(8981))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(8990), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1600)), StringTable.Get(8997))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(10412), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1604)), StringTable.Get(9041))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(10419), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1608)), StringTable.Get(9221))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(10434), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1612)), StringTable.Get(9275))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(10441), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1616)), StringTable.Get(9161))));
                // row is declared outside both branches and starts at the offset 1620 value; each
                // branch advances it on its own.
                int row = ResourceBlob.ReadInt32(1620);
                // Counts up to the offset 1624 value take this branch, which writes every row in
                // range and then calls SingletonHolder57 once. Larger counts take the else branch,
                // which writes a first group and hands later groups to ExportTableToPdf.
                if (rowCount <= ResourceBlob.ReadInt32(1624)) {
                    // The loop stops at whichever comes first: the end of the table, or the bound
                    // at offset 1648, which this comparison includes.
                    for (; row < rowCount && row <= ResourceBlob.ReadInt32(1648); row += ResourceBlob.ReadInt32(1644)) {
                        // The line column is read and split once per row, but its parts feed only
                        // the last key. The other five values come from separate columns.
                        string line = InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(detailTable), row), StringTable.Get(9309)));
                        char[] separators = new char[ResourceBlob.ReadInt32(1628)];
                        separators[ResourceBlob.ReadInt32(1632)] = (char)ResourceBlob.ReadInt32(1636);
                        string[] lineParts = InstanceHolder0173.Invoke(line, separators);
                        // Each key is produced by InstanceHolder0582 from a fixed StringTable
                        // entry and the current row index. Each detail value passes through
                        // SingletonHolder1 first, which the header values do not.
                        SingletonHolder14.Invoke(pdfLibrary, InstanceHolder0582.Call(StringTable.Get(10452), row), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(detailTable), row), StringTable.Get(9409)))));
                        SingletonHolder14.Invoke(pdfLibrary, InstanceHolder0582.Call(StringTable.Get(10463), row), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(detailTable), row), StringTable.Get(9465)))));
                        SingletonHolder14.Invoke(pdfLibrary, InstanceHolder0582.Call(StringTable.Get(10476), row), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(detailTable), row), StringTable.Get(9541)))));
                        SingletonHolder14.Invoke(pdfLibrary, InstanceHolder0582.Call(StringTable.Get(10489), row), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(detailTable), row), StringTable.Get(9507)))));
                        SingletonHolder14.Invoke(pdfLibrary, InstanceHolder0582.Call(StringTable.Get(10502), row), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(detailTable), row), StringTable.Get(9579)))));
                        // A line value without enough separated parts leaves this field
                        // empty.
                        SingletonHolder14.Invoke(pdfLibrary, InstanceHolder0582.Call(StringTable.Get(10515), row), lineParts.Length > ResourceBlob.ReadInt32(1640) ? lineParts[ResourceBlob.ReadInt32(1640)] : "");
                    }
                    // SingletonHolder57 gets outputPath only after every row in range has been
                    // written.
                    SingletonHolder57.Invoke(pdfLibrary, outputPath);
                } else {
                    // Unlike the for loop above, this loop excludes its bound at offset 1672, and
                    // row advances at the bottom of the body.
                    while (row < rowCount && row < ResourceBlob.ReadInt32(1672)) {
                        string line = InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(detailTable), row), StringTable.Get(9309)));
                        char[] separators = new char[ResourceBlob.ReadInt32(1652)];
                        separators[ResourceBlob.ReadInt32(1656)] = (char)ResourceBlob.ReadInt32(1660);
                        string[] lineParts = InstanceHolder0173.Invoke(line, separators);
                        SingletonHolder14.Invoke(pdfLibrary, InstanceHolder0582.Call(StringTable.Get(10452), row), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(detailTable), row), StringTable.Get(9409)))));
                        SingletonHolder14.Invoke(pdfLibrary, InstanceHolder0582.Call(StringTable.Get(10463), row), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(detailTable), row), StringTable.Get(9465)))));
                        SingletonHolder14.Invoke(pdfLibrary, InstanceHolder0582.Call(StringTable.Get(10476), row), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(detailTable), row), StringTable.Get(9541)))));
                        SingletonHolder14.Invoke(pdfLibrary, InstanceHolder0582.Call(StringTable.Get(10489), row), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(detailTable), row), StringTable.Get(9507)))));
                        SingletonHolder14.Invoke(pdfLibrary, InstanceHolder0582.Call(StringTable.Get(10502), row), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(detailTable), row), StringTable.Get(9579)))));
                        // The same check applies on the first page of a long list, so a short
                        // line leaves this field empty.
                        SingletonHolder14.Invoke(pdfLibrary, InstanceHolder0582.Call(StringTable.Get(10515), row), lineParts.Length > ResourceBlob.ReadInt32(1664) ? lineParts[ResourceBlob.ReadInt32(1664)] : "");
                        // Nothing else in the body changes row, so this step is what moves the
                        // loop toward its bound.
                        row += ResourceBlob.ReadInt32(1668);
                    }
                    // These seven calls pass pdfLibrary pairs of ResourceBlob integers after the
                    // first group is written and before the row total and SingletonHolder57. They
                    // run only in this branch.
                    InstanceHolder088.Invoke(pdfLibrary, ResourceBlob.ReadInt32(1676), ResourceBlob.ReadInt32(1680));
                    InstanceHolder088.Invoke(pdfLibrary, ResourceBlob.ReadInt32(1684), ResourceBlob.ReadInt32(1688));
                    InstanceHolder088.Invoke(pdfLibrary, ResourceBlob.ReadInt32(1692), ResourceBlob.ReadInt32(1696));
                    InstanceHolder088.Invoke(pdfLibrary, ResourceBlob.ReadInt32(1700), ResourceBlob.ReadInt32(1704));
                    InstanceHolder088.Invoke(pdfLibrary, ResourceBlob.ReadInt32(1708), ResourceBlob.ReadInt32(1712));
                    InstanceHolder088.Invoke(pdfLibrary, ResourceBlob.ReadInt32(1716), ResourceBlob.ReadInt32(1720));
                    InstanceHolder088.Invoke(pdfLibrary, ResourceBlob.ReadInt32(1724), ResourceBlob.ReadInt32(1728));
                    // This value comes from rowCount, the full detail count, not only from the
                    // rows written in this group.
                    SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(9635), InstanceHolder0582.Call(StringTable.Get(10526), rowCount));
                    SingletonHolder57.Invoke(pdfLibrary, outputPath);
                    // Later groups are exported only when rowCount exceeds the offset 1732 value;
                    // otherwise the output from the call above stands alone.
                    if (rowCount > ResourceBlob.ReadInt32(1732)) {
                        int remaining = rowCount - ResourceBlob.ReadInt32(1736);
                        // pageLimit starts from the integer quotient of remaining, so any
                        // remainder is dropped. The test below adds the offset 1752 amount when
                        // that remainder reaches the offset 1748 value. The quotient passes
                        // through SingletonHolder76, InstanceHolder056 and InstanceHolder0032
                        // before use.
                        int pageLimit = InstanceHolder0032.Call(InstanceHolder056.Call(SingletonHolder76.Call(remaining / ResourceBlob.ReadInt32(1740))));
                        if (remaining % ResourceBlob.ReadInt32(1744) >= ResourceBlob.ReadInt32(1748)) {
                            pageLimit += ResourceBlob.ReadInt32(1752);
                        }
                        // pageNumber and startRow move separately. startRow steps by the offset
                        // 1776 value and the loop includes pageLimit itself, while pageNumber
                        // steps by the offset 1772 value.
                        int pageNumber = ResourceBlob.ReadInt32(1756);
                        for (int startRow = ResourceBlob.ReadInt32(1760); startRow <= pageLimit; startRow += ResourceBlob.ReadInt32(1776)) {
                            // Each group gets the full rowCount, the detail table and the header
                            // value. The returned pagePath is paired with the same outputPath in
                            // loop order.
                            string pagePath = ExportTableToPdf(pageNumber, rowCount, startRow, detailTable, InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(1764)), StringTable.Get(8365))));
                            // The flag is the offset 1768 value compared with zero, so any nonzero
                            // value passes true.
                            WriteTextField(pagePath, outputPath, ResourceBlob.ReadInt32(1768) != 0);
                            pageNumber += ResourceBlob.ReadInt32(1772);
                        }
                    }
                }
                // Reached from both branches once the template call has succeeded, and after every
                // WriteTextField call for later groups.
                OpenDocument(outputPath);
            }
        }
    }
}

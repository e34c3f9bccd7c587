/*
 * Builds an output path from a folder value, a fixed segment and a name made from a date fragment,
 * stored strings, the title and the page number, then may fill fields in pdfLibrary from table
 * rows. A check on pdfLibrary decides whether any filling happens. If it passes, a bounded run of
 * rows is read and written into fields named per row, a descending pass over pdfLibrary follows,
 * and two final calls end with one that takes the path. The same path string is returned either
 * way.
 */
using System;
using System.Data;

namespace PdfExport
{
    internal sealed partial class PdfTableExporter : System.IDisposable
    {
        /// <summary>
        /// Returns the composed path on both branches, so a returned value alone doesn't show that
        /// the rows were written into pdfLibrary.
        /// </summary>
        public string ExportReport(
            int startRow,
            int endRow,
            int pageNumber,
            System.Data.DataTable table,
            string title)
        {
            // Used only as the key for the check on pdfLibrary below; it joins the result of a
            // parameterless call chain with a stored string.
            string lookupKey =
                InstanceHolder1102.Invoke(
                    SharedHolder048.Invoke(InstanceHolder0733.Invoke()),
                    StringTable.c91d0ede15ef4de54857698266b505e02(9838));
            // The base comes from an Environment.SpecialFolder value read from ResourceBlob, so
            // the folder depends on stored data, not on any argument.
            string specialBase =
                SingletonHolder712.Invoke(
                    (Environment.SpecialFolder)ResourceBlob.ReadInt32(1336));
            string thirdPart = StringTable.c91d0ede15ef4de54857698266b505e02(8275);
            // Each name fragment goes into a slot whose index is read from ResourceBlob; a slot
            // that no assignment reaches stays null when the array is joined.
            string[] dirParts = new string[ResourceBlob.ReadInt32(1340)];
            string[] fragmentArr = dirParts;
            int elemIdx = ResourceBlob.ReadInt32(1344);
            string pdfPath;
            // The date value is passed by ref together with a stored string to produce the first
            // fragment.
            System.DateTime tmpDate = Sentinel088.Invoke();
            fragmentArr[elemIdx] = Sentinel053.Invoke(ref tmpDate,
                StringTable.c91d0ede15ef4de54857698266b505e02(4633));
            dirParts[ResourceBlob.ReadInt32(1348)] =
                StringTable.c91d0ede15ef4de54857698266b505e02(4530);
            dirParts[ResourceBlob.ReadInt32(1352)] =
                title;
            dirParts[ResourceBlob.ReadInt32(1356)] =
                StringTable.c91d0ede15ef4de54857698266b505e02(9919);
            // The page number is turned into text by the same helper that later turns sliceIdx
            // into field-name suffixes.
            dirParts[ResourceBlob.ReadInt32(1360)] =
                SelfHolder013.Invoke(ref pageNumber);
            dirParts[ResourceBlob.ReadInt32(1364)] =
                StringTable.c91d0ede15ef4de54857698266b505e02(9930);
            // Only the joined name goes through NormalizeText; the title is normalized with the
            // rest of the name, while the base and fixed segment are used unchanged.
            pdfPath = InstanceHolder010.Invoke(specialBase, thirdPart,
                NormalizeText(Sentinel032.Invoke(dirParts)));

            // Everything in this block, including the final call that takes pdfPath, is skipped
            // unless the lookup on pdfLibrary returns the stored value.
            if (InstanceHolder0042.Invoke(pdfLibrary, lookupKey, "") ==
                ResourceBlob.ReadInt32(1368))
            {
                int lower = startRow;
                int sliceIdx = ResourceBlob.ReadInt32(1372);
                // Two bounds stop the loop: endRow, which is exclusive, and a cap of pageNumber
                // times one stored factor plus a stored offset, which is inclusive. For example,
                // with startRow 0, endRow 10, a cap that works out to 5 and a step of one, rows 0
                // through 5 are visited.
                while (lower < endRow
                       && lower <= pageNumber *
                       ResourceBlob.ReadInt32(1400) +
                       ResourceBlob.ReadInt32(1404))
                {
                    // Each value is taken from table at row position lower through the same call
                    // chain, keyed by a stored string; raw is then split for the partial field
                    // below.
                    string raw =
                        InstanceHolder0683.Invoke(InstanceHolder004
                            .Invoke(
                                SelfHolder121.Invoke(
                                    SingletonHolder272.Invoke(
                                        table), lower),
                            StringTable.c91d0ede15ef4de54857698266b505e02(9309)));

                    // The separator array's length, the slot that is set, and the character in
                    // that slot all come from ResourceBlob.
                    char[] sep = new char[ResourceBlob.ReadInt32(1376)];
                    sep[ResourceBlob.ReadInt32(1380)] =
                        (char)ResourceBlob.ReadInt32(1384);
                    string[] frag = InstanceHolder0173.Invoke(raw, sep);

                    // Each field name is a stored prefix joined with sliceIdx as text, so every
                    // visited row writes its own set of fields.
                    int pageLine = SingletonHolder14.Invoke(pdfLibrary,
                        InstanceHolder1102.Invoke(StringTable.c91d0ede15ef4de54857698266b505e02(9991),
                            SelfHolder013.Invoke(ref sliceIdx)),
                        SingletonHolder1
                            .Invoke(
                                InstanceHolder0683.Invoke(
                                    InstanceHolder004.Invoke(
                                        SelfHolder121.Invoke(
                                            SingletonHolder272.Invoke(
                                                table), lower),
                                    StringTable.c91d0ede15ef4de54857698266b505e02(9355)))));

                    string astPage = SingletonHolder1
                        .Invoke(InstanceHolder0683.Invoke(
                            InstanceHolder004.Invoke(
                                SelfHolder121.Invoke(
                                    SingletonHolder272.Invoke(
                                        table), lower),
                            StringTable.c91d0ede15ef4de54857698266b505e02(9409))));

                    int leaseHolder = SingletonHolder14.Invoke(pdfLibrary,
                        InstanceHolder1102.Invoke(StringTable.c91d0ede15ef4de54857698266b505e02(10046),
                            SelfHolder013.Invoke(ref sliceIdx)),
                        SingletonHolder1.Invoke(InstanceHolder0683
                            .Invoke(InstanceHolder004.Invoke(
                                SelfHolder121.Invoke(
                                    SingletonHolder272.Invoke(
                                        table), lower),
                                StringTable.c91d0ede15ef4de54857698266b505e02(9409)))));

                    SingletonHolder14.Invoke(pdfLibrary,
                        InstanceHolder1102.Invoke(StringTable.c91d0ede15ef4de54857698266b505e02(10079),
                            SelfHolder013.Invoke(ref sliceIdx)),
                        SingletonHolder1
                            .Invoke(
                                InstanceHolder0683.Invoke(
                                    InstanceHolder004.Invoke(
                                        SelfHolder121.Invoke(
                                            SingletonHolder272.Invoke(
                                                table), lower),
                                    StringTable.c91d0ede15ef4de54857698266b505e02(9465)))));

                    SingletonHolder14.Invoke(pdfLibrary,
                        InstanceHolder1102.Invoke(StringTable.c91d0ede15ef4de54857698266b505e02(10110),
                            SelfHolder013.Invoke(ref sliceIdx)),
                        SingletonHolder1.Invoke(InstanceHolder0683
                            .Invoke(InstanceHolder004.Invoke(
                                SelfHolder121.Invoke(
                                    SingletonHolder272.Invoke(
                                        table), lower),
                                StringTable.c91d0ede15ef4de54857698266b505e02(9507)))));

                    SingletonHolder14.Invoke(pdfLibrary,
                        InstanceHolder1102.Invoke(StringTable.c91d0ede15ef4de54857698266b505e02(10127),
                            SelfHolder013.Invoke(ref sliceIdx)),
                        SingletonHolder1.Invoke(InstanceHolder0683
                            .Invoke(InstanceHolder004.Invoke(
                                SelfHolder121.Invoke(
                                    SingletonHolder272.Invoke(
                                        table), lower),
                                StringTable.c91d0ede15ef4de54857698266b505e02(9541)))));

                    int activeProps = SingletonHolder14.Invoke(
                        pdfLibrary,
                        InstanceHolder1102.Invoke(StringTable.c91d0ede15ef4de54857698266b505e02(10150),
                            SelfHolder013.Invoke(ref sliceIdx)),
                        SingletonHolder1.Invoke(InstanceHolder0683
                            .Invoke(InstanceHolder004.Invoke(
                                SelfHolder121.Invoke(
                                    SingletonHolder272.Invoke(
                                        table), lower),
                                StringTable.c91d0ede15ef4de54857698266b505e02(9579)))));
                    // This field takes one fixed piece of the split value, not a whole column. A
                    // value with too few separators has no piece at that index and leaves the
                    // field empty.
                    SingletonHolder14.Invoke(pdfLibrary, InstanceHolder1102.Invoke(StringTable.c91d0ede15ef4de54857698266b505e02(10171), SelfHolder013.Invoke(ref sliceIdx)), frag.Length > ResourceBlob.ReadInt32(1388) ? frag[ResourceBlob.ReadInt32(1388)] : "");

                    // lower and sliceIdx advance by separate stored steps: lower is the position
                    // in table, and sliceIdx numbers the field set written for that row.
                    lower += ResourceBlob.ReadInt32(1392);
                    sliceIdx += ResourceBlob.ReadInt32(1396);
                }

                // Counts down from a value that pdfLibrary reports, calling SelfHolder072 once for
                // each k above a stored floor. The order runs from high to low.
                for (int k =
                     SingletonHolder141.Invoke(pdfLibrary);
                     k > ResourceBlob.ReadInt32(1412);
                     k -= ResourceBlob.ReadInt32(1408))
                {
                    int cw =
                        SelfHolder072.Invoke(pdfLibrary, k);
                }

                // Passes two empty strings, a stored int, and the result of a call that takes
                // eight stored ints.
                int combo =
                    SharedHolder030.Invoke(pdfLibrary,
                        "", "", ResourceBlob.ReadInt32(1416),
                        Sentinel137.Invoke(pdfLibrary,
                            ResourceBlob.ReadInt32(1420),
                            ResourceBlob.ReadInt32(1424),
                            ResourceBlob.ReadInt32(1428),
                            ResourceBlob.ReadInt32(1432),
                            ResourceBlob.ReadInt32(1436),
                            ResourceBlob.ReadInt32(1440),
                            ResourceBlob.ReadInt32(1444),
                            ResourceBlob.ReadInt32(1448)));

                // The last call on pdfLibrary takes the same pdfPath that the method returns, and
                // it runs after all row fields and the descending pass.
                int final1 =
                    SingletonHolder57.Invoke(pdfLibrary, pdfPath);
            }

            return pdfPath;
        }
    }
}

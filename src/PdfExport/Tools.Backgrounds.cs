/*
 * Builds one output file for a single record. The record's row is read through dbConnection and a
 * file path is derived for the output. Then InstanceHolder0042 is called on pdfLibrary with a path
 * built from StringTable entry 10986, and only when it returns the expected code does the work
 * continue: record, item, settings and image data are written into named fields, the result is
 * saved to the path, continuation pages are added, and OpenDocument is called. ExportTable drives
 * every step, reading cells through its local functions and writing each value through SetField.
 * State passes through the pdfLibrary and dbConnection fields, so the order of calls on pdfLibrary
 * matters.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;

namespace PdfExport
{
    internal sealed partial class PdfTableExporter : System.IDisposable
    {
        /// <summary>
        /// Each local function below captures record, items or the settings table. Every field
        /// value therefore comes from one of these three sources or from the images table. recordId
        /// is also passed by reference to SelfHolder013 when it is turned into text, both for the
        /// file name and for ExtractPages.
        /// </summary>
        public void ExportTable(int recordId, DataTable items, bool reserved = false)
        {
            // The record is loaded once. All later RecordCell, RecordValue and IsFlagSet calls
            // read from this table, so the record data cannot change during the export.
            DataTable record = SingletonHolder312.Invoke(dbConnection, recordId);

            // Reads one record cell. The row position comes from ResourceBlob.ReadInt32(rowKey),
            // and the column name is the StringTable entry columnKey. Both go through
            // SingletonHolder272 and SelfHolder121, which is the same path SettingsValue and
            // ItemValue use. RecordCell returns the raw object, so date cells can be passed to
            // Sentinel025 unchanged.
            object RecordCell(int rowKey, int columnKey) =>
                InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(record), ResourceBlob.ReadInt32(rowKey)), StringTable.Get(columnKey));
            // Same as RecordCell, but the cell is passed through InstanceHolder0683 to give a
            // string. Nearly every field value and every comparison in this method is based on
            // this string form.
            string RecordValue(int rowKey, int columnKey) =>
                InstanceHolder0683.Invoke(RecordCell(rowKey, columnKey));
            // A flag is set only when Sentinel026 matches the record string against StringTable
            // entry 11468. Any other value counts as not set, and that includes an empty cell.
            bool IsFlagSet(int rowKey, int columnKey) =>
                Sentinel026.Call(RecordValue(rowKey, columnKey), StringTable.Get(11468));
            // Calls InstanceHolder1263.Call() again on every use instead of caching the result.
            // The contact and address block therefore makes one such call per settings value it
            // reads.
            string SettingsValue(int rowKey, int columnKey) =>
                InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(InstanceHolder1263.Call()), ResourceBlob.ReadInt32(rowKey)), StringTable.Get(columnKey)));
            // Unlike the record helpers, row here is a real row index taken from the item loop. It
            // is not a ResourceBlob key, and only the column comes from StringTable.
            string ItemValue(int row, int columnKey) =>
                InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(items), row), StringTable.Get(columnKey)));
            // The int that SingletonHolder14 returns is ignored by every caller. A field write
            // that fails therefore does not stop the export.
            int SetField(string title, string value) =>
                SingletonHolder14.Invoke(pdfLibrary, title, value);

            // images starts with the InstanceHolder0212 result. It is replaced by a query only
            // when InstanceHolder1153 reports true. The same check gates the image block and the
            // choice of fields skipped after the image block.
            DataTable images = InstanceHolder0212.Call();
            if (InstanceHolder1153.Call())
            {
                images = SingletonHolder710.Invoke(dbConnection, StringTable.Get(10850), recordId, ResourceBlob.ReadInt32(1892), "", "", "", ResourceBlob.ReadInt32(1896) != 0);
            }
            string markText = string.Empty;
            // When Sentinel121 reports false for the special folder combined with the StringTable
            // 10955 name, SelfHolder141 is called on that path. The same name is later used as
            // subFolder when outputPath is built.
            if (!Sentinel121.Call(InstanceHolder1102.Call(SingletonHolder712.Call((Environment.SpecialFolder)ResourceBlob.ReadInt32(1900)), StringTable.Get(10955))))
            {
                SelfHolder141.Call(InstanceHolder1102.Call(SingletonHolder712.Call((Environment.SpecialFolder)ResourceBlob.ReadInt32(1904)), StringTable.Get(10955)));
            }

            string templatePath = InstanceHolder1102.Call(SharedHolder048.Invoke(InstanceHolder0733.Call()), StringTable.Get(10986));
            string folder = SingletonHolder712.Call((Environment.SpecialFolder)ResourceBlob.ReadInt32(1908));
            string subFolder = StringTable.Get(10955);
            // The file name is built from six array slots. Each slot index and the array length
            // come from ResourceBlob, so the order of the parts is set by those offsets and not by
            // the order of the assignments below.
            string[] nameParts = new string[ResourceBlob.ReadInt32(1912)];
            int dateIndex = ResourceBlob.ReadInt32(1916);
            DateTime dateValue = Sentinel088.Call();
            // dateValue is passed by reference to Sentinel053 together with format entry 4633. The
            // same variable is reassigned before each later by-reference date call, so no later
            // date depends on this one.
            nameParts[dateIndex] = Sentinel053.Call(ref dateValue, StringTable.Get(4633));
            nameParts[ResourceBlob.ReadInt32(1920)] = StringTable.Get(4530);
            // The record id appears in the name between two copies of StringTable entry 4530. It
            // is followed by the record's 11027 value and the text from entry 11052.
            nameParts[ResourceBlob.ReadInt32(1924)] = SelfHolder013.Call(ref recordId);
            nameParts[ResourceBlob.ReadInt32(1928)] = StringTable.Get(4530);
            nameParts[ResourceBlob.ReadInt32(1932)] = RecordValue(1936, 11027);
            nameParts[ResourceBlob.ReadInt32(1940)] = StringTable.Get(11052);
            // The joined name goes through NormalizeText before InstanceHolder010 combines it with
            // folder and subFolder. Any text taken from the record is therefore normalized before
            // it becomes part of the path.
            string outputPath = InstanceHolder010.Call(folder, subFolder, NormalizeText(Sentinel032.Call(nameParts)));

            // SelfHolder025 runs only when SharedHolder017 reports true for outputPath.
            if (SharedHolder017.Call(outputPath))
            {
                try
                {
                    // If this call throws, the catch sends a message made from entry 4358 and the
                    // path, then tries SelfHolder025 once more. That second call is not guarded,
                    // so a second failure leaves ExportTable before the call on pdfLibrary.
                    SelfHolder025.Call(outputPath);
                }
                catch
                {
                    MessageSender.Call(InstanceHolder0582.Call(StringTable.Get(4358), outputPath));
                    SelfHolder025.Call(outputPath);
                }
            }

            // Every field write, the save, the continuation pages and OpenDocument depend on this
            // call returning the ResourceBlob 2944 code. Any other result ends the method after
            // only the path work above.
            if (InstanceHolder0042.Invoke(pdfLibrary, templatePath, "") == ResourceBlob.ReadInt32(1944))
            {
                // In most lines below, the field title and the record column use the same
                // StringTable entry, so the field is named after its column. The exceptions read a
                // different column, for example title 11420 with column 11439, and title 11964
                // with column 12063.
                SetField(StringTable.Get(11073), RecordValue(1948, 11073));
                // The 11027 value is used alone when InstanceHolder0872 reports true for the 11100
                // value. Otherwise the two values are joined through InstanceHolder010 with entry
                // 1199 between them.
                SetField(StringTable.Get(11027), InstanceHolder0872.Call(RecordValue(1952, 11100))
                    ? RecordValue(1964, 11027)
                    : InstanceHolder010.Call(RecordValue(1956, 11027), StringTable.Get(1199), RecordValue(1960, 11100)));
                SetField(StringTable.Get(11115), RecordValue(1968, 11115));
                SetField(StringTable.Get(11144), RecordValue(1972, 11144));
                SetField(StringTable.Get(11159), RecordValue(1976, 11159));
                SetField(StringTable.Get(11178), RecordValue(1980, 11178));
                SetField(StringTable.Get(11235), RecordValue(1984, 11235));
                SetField(StringTable.Get(11252), RecordValue(1988, 11252));
                SetField(StringTable.Get(11273), RecordValue(1992, 11273));
                SetField(StringTable.Get(11310), RecordValue(1996, 11310));
                SetField(StringTable.Get(11351), RecordValue(2000, 11351));
                SetField(StringTable.Get(11376), RecordValue(2004, 11376));
                SetField(StringTable.Get(11401), RecordValue(2008, 11401));
                // Flag fields take one of two forms. Some write entry 5841 or nothing, and others,
                // like this one, write entry 5841 or entry 11471. For example, the 11719 field is
                // empty unless column 11719 matches entry 11468.
                SetField(StringTable.Get(11420), IsFlagSet(2012, 11439) ? StringTable.Get(5841) : StringTable.Get(11471));
                SetField(StringTable.Get(11474), RecordValue(2016, 11474));
                SetField(StringTable.Get(11509), RecordValue(2020, 11509));
                SetField(StringTable.Get(11548), RecordValue(2024, 11548));
                SetField(StringTable.Get(11585), RecordValue(2028, 11585));
                SetField(StringTable.Get(11636), RecordValue(2032, 11636));
                SetField(StringTable.Get(11719), IsFlagSet(2036, 11719) ? StringTable.Get(5841) : string.Empty);
                SetField(StringTable.Get(11748), IsFlagSet(2040, 11748) ? StringTable.Get(5841) : string.Empty);
                SetField(StringTable.Get(11783), IsFlagSet(2044, 11783) ? StringTable.Get(5841) : string.Empty);
                SetField(StringTable.Get(11866), IsFlagSet(2048, 11866) ? StringTable.Get(5841) : string.Empty);
                SetField(StringTable.Get(11895), IsFlagSet(2052, 11895) ? StringTable.Get(5841) : string.Empty);
                SetField(StringTable.Get(11964), IsFlagSet(2056, 12063) ? StringTable.Get(5841) : string.Empty);
                SetField(StringTable.Get(12164), IsFlagSet(2060, 12164) ? StringTable.Get(5841) : string.Empty);
                SetField(StringTable.Get(12193), IsFlagSet(2064, 12204) ? StringTable.Get(5841) : StringTable.Get(11471));
                SetField(StringTable.Get(12223), IsFlagSet(2068, 12234) ? StringTable.Get(5841) : StringTable.Get(11471));
                SetField(StringTable.Get(12253), IsFlagSet(2072, 12264) ? StringTable.Get(5841) : StringTable.Get(11471));
                SetField(StringTable.Get(12283), IsFlagSet(2076, 12294) ? StringTable.Get(5841) : StringTable.Get(11471));
                SetField(StringTable.Get(12313), IsFlagSet(2080, 12324) ? StringTable.Get(5841) : StringTable.Get(11471));
                SetField(StringTable.Get(12343), IsFlagSet(2084, 12354) ? StringTable.Get(5841) : StringTable.Get(11471));
                SetField(StringTable.Get(12373), IsFlagSet(2088, 12384) ? StringTable.Get(5841) : StringTable.Get(11471));
                SetField(StringTable.Get(12403), IsFlagSet(2092, 12414) ? StringTable.Get(5841) : StringTable.Get(11471));
                SetField(StringTable.Get(12433), IsFlagSet(2096, 12444) ? StringTable.Get(5841) : StringTable.Get(11471));
                SetField(StringTable.Get(12463), IsFlagSet(2100, 12474) ? StringTable.Get(5841) : StringTable.Get(11471));
                SetField(StringTable.Get(12493), IsFlagSet(2104, 12504) ? StringTable.Get(5841) : StringTable.Get(11471));
                SetField(StringTable.Get(12523), IsFlagSet(2108, 12534) ? StringTable.Get(5841) : StringTable.Get(11471));
                // The three outcomes for field 12568 are checked in order and the first match
                // wins. If both columns 12553 and 12575 are set, the field gets entry 5841. If
                // neither is set, it gets entry 12588.
                if (IsFlagSet(2112, 12553))
                {
                    SetField(StringTable.Get(12568), StringTable.Get(5841));
                }
                else if (IsFlagSet(2116, 12575))
                {
                    SetField(StringTable.Get(12568), StringTable.Get(11471));
                }
                else
                {
                    SetField(StringTable.Get(12568), StringTable.Get(12588));
                }
                SetField(StringTable.Get(12591), IsFlagSet(2120, 12591) ? StringTable.Get(5841) : string.Empty);
                SetField(StringTable.Get(12656), RecordValue(2124, 12656));
                SetField(StringTable.Get(12737), IsFlagSet(2128, 12737) ? StringTable.Get(5841) : string.Empty);
                SetField(StringTable.Get(12798), RecordValue(2132, 12798));
                SetField(StringTable.Get(12805), IsFlagSet(2136, 12805) ? StringTable.Get(5841) : string.Empty);
                SetField(StringTable.Get(12860), IsFlagSet(2140, 12860) ? StringTable.Get(5841) : string.Empty);
                SetField(StringTable.Get(12917), IsFlagSet(2144, 12917) ? StringTable.Get(5841) : string.Empty);
                SetField(StringTable.Get(12984), RecordValue(2148, 12984));
                SetField(StringTable.Get(13013), RecordValue(2152, 13013));
                // The 13162 and 13237 values are combined by InstanceHolder1032 with entry 13147
                // as the first argument. contactName is built with the same call shape further
                // down.
                SetField(StringTable.Get(13048), InstanceHolder1032.Call(StringTable.Get(13147), RecordValue(2156, 13162), RecordValue(2160, 13237)));
                SetField(StringTable.Get(13322), RecordValue(2164, 13322));
                SetField(StringTable.Get(13411), RecordValue(2168, 13411));
                SetField(StringTable.Get(13530), RecordValue(2172, 13530));
                SetField(StringTable.Get(13645), RecordValue(2176, 13645));
                SetField(StringTable.Get(13762), RecordValue(2180, 13762));
                SetField(StringTable.Get(13819), RecordValue(2184, 13819));
                SetField(StringTable.Get(13886), IsFlagSet(2188, 13886) ? StringTable.Get(5841) : string.Empty);
                SetField(StringTable.Get(13893), RecordValue(2192, 13893));
                SetField(StringTable.Get(13934), RecordValue(2196, 13934));
                SetField(StringTable.Get(13973), RecordValue(2200, 13973));
                SetField(StringTable.Get(14040), IsFlagSet(2204, 14040) ? StringTable.Get(5841) : string.Empty);
                SetField(StringTable.Get(14075), RecordValue(2208, 14075));

                // The loop ends at whichever comes first, itemCount or the ResourceBlob 2220
                // limit. Rows beyond that limit are left to the continuation pages, which start
                // from their own ResourceBlob offset.
                int row = ResourceBlob.ReadInt32(2212);
                int itemCount = InstanceHolder108.Invoke(SingletonHolder272.Invoke(items));
                // Each field name is entry 14110 or a similar prefix, followed by the row number
                // as text from SelfHolder013, followed by suffix 14177. Because row is passed by
                // reference, the same counter names the field and selects the item row.
                for (; row < itemCount && row < ResourceBlob.ReadInt32(2220); row += ResourceBlob.ReadInt32(2216))
                {
                    // When InstanceHolder0872 reports true for the 9541 value, the field shows the
                    // 9465 value alone. Otherwise it shows the 9465 value, then entry 14180, then
                    // the 9541 value. Each of these item values goes through SingletonHolder1
                    // first.
                    SetField(InstanceHolder010.Call(StringTable.Get(14110), SelfHolder013.Call(ref row), StringTable.Get(14177)),
                        InstanceHolder0872.Call(ItemValue(row, 9541))
                            ? SingletonHolder1.Invoke(ItemValue(row, 9465))
                            : InstanceHolder010.Call(SingletonHolder1.Invoke(ItemValue(row, 9465)), StringTable.Get(14180), SingletonHolder1.Invoke(ItemValue(row, 9541))));
                    SetField(InstanceHolder010.Call(StringTable.Get(14187), SelfHolder013.Call(ref row), StringTable.Get(14177)), SingletonHolder1.Invoke(ItemValue(row, 9507)));
                    SetField(InstanceHolder010.Call(StringTable.Get(14208), SelfHolder013.Call(ref row), StringTable.Get(14177)), SingletonHolder1.Invoke(ItemValue(row, 9409)));
                    SetField(InstanceHolder010.Call(StringTable.Get(14245), SelfHolder013.Call(ref row), StringTable.Get(14177)), SingletonHolder1.Invoke(ItemValue(row, 9355)));
                    SetField(InstanceHolder010.Call(StringTable.Get(14264), SelfHolder013.Call(ref row), StringTable.Get(14177)), SingletonHolder1.Invoke(ItemValue(row, 9579)));
                }
                SetField(StringTable.Get(14307), RecordValue(2224, 14307));

                // markText keeps its empty starting value unless this flag is set. It is passed
                // unchanged to ExtractPages for every continuation page, so those pages show the
                // mark only in that case.
                if (IsFlagSet(2228, 14366))
                {
                    markText = StringTable.Get(5841);
                    SetField(StringTable.Get(14366), markText);
                    string numberList = string.Empty;
                    char[] separators = new char[ResourceBlob.ReadInt32(2232)];
                    separators[ResourceBlob.ReadInt32(2236)] = (char)ResourceBlob.ReadInt32(2240);
                    separators[ResourceBlob.ReadInt32(2244)] = (char)ResourceBlob.ReadInt32(2248);
                    // The 14383 text is split on two separator characters taken from ResourceBlob.
                    // The pieces are then matched against numbers as text rather than parsed as
                    // numbers.
                    string[] parts = InstanceHolder0173.Invoke(RecordValue(2252, 14383), separators);
                    bool first = ResourceBlob.ReadInt32(2256) != 0;
                    // Numbers are collected in loop order, not in the order they appear in the
                    // text. For example, if the split yields "7" and "3" and the loop reaches
                    // both, "3" is found first and becomes numberList. The text for 7 is then
                    // appended using format 14414.
                    for (int number = ResourceBlob.ReadInt32(2260); number <= ResourceBlob.ReadInt32(2272); number += ResourceBlob.ReadInt32(2268))
                    {
                        // Contains checks whether the number is present at all. A number listed
                        // twice in the text is added only once, pieces outside the loop's range
                        // are dropped, and empty text leaves numberList empty.
                        if (parts.Contains(SelfHolder013.Call(ref number)))
                        {
                            // While first holds, numberList is replaced instead of appended to,
                            // and first is then reset from offset 2264. This keeps the 14414
                            // format away from the first number.
                            if (first)
                            {
                                first = ResourceBlob.ReadInt32(2264) != 0;
                                numberList = SelfHolder013.Call(ref number);
                            }
                            else
                            {
                                numberList = InstanceHolder1102.Call(numberList, InstanceHolder0582.Call(StringTable.Get(14414), number));
                            }
                        }
                    }
                    // The number list is written only inside the flag branch. When the 14366 flag
                    // is not set, field 14383 is never written here.
                    SetField(StringTable.Get(14383), numberList);
                }
                SetField(StringTable.Get(14425), IsFlagSet(2276, 14425) ? StringTable.Get(5841) : string.Empty);
                SetField(StringTable.Get(14432), RecordValue(2280, 14432));

                // The 1238 settings value is used alone when InstanceHolder0872 reports true for
                // the 14471 value. Otherwise both values are combined by InstanceHolder1032 with
                // entry 13147.
                string contactName = InstanceHolder0872.Call(SettingsValue(2284, 14471))
                    ? SingletonHolder1.Invoke(SettingsValue(2296, 1238))
                    : InstanceHolder1032.Call(StringTable.Get(13147), SingletonHolder1.Invoke(SettingsValue(2288, 1238)), SingletonHolder1.Invoke(SettingsValue(2292, 14471)));
                string addressFormat = StringTable.Get(14486);
                // Five address parts are placed at ResourceBlob indices. InstanceHolder0493 then
                // expands format entry 14486 with them, so the format's placeholders follow those
                // indices.
                object[] addressParts = new object[ResourceBlob.ReadInt32(2300)];
                addressParts[ResourceBlob.ReadInt32(2304)] = SingletonHolder1.Invoke(SettingsValue(2308, 1219));
                addressParts[ResourceBlob.ReadInt32(2312)] = contactName;
                addressParts[ResourceBlob.ReadInt32(2316)] = SingletonHolder1.Invoke(SettingsValue(2320, 1253));
                addressParts[ResourceBlob.ReadInt32(2324)] = SingletonHolder1.Invoke(SettingsValue(2328, 1262));
                addressParts[ResourceBlob.ReadInt32(2332)] = SingletonHolder1.Invoke(SettingsValue(2336, 1273));
                string address = InstanceHolder0493.Call(addressFormat, addressParts);
                SetField(StringTable.Get(14527), address);
                SetField(StringTable.Get(14580), RecordValue(2340, 14580));
                SetField(StringTable.Get(14651), RecordValue(2344, 14651));
                SetField(StringTable.Get(14708), RecordValue(2348, 14708));

                if (InstanceHolder1153.Call())
                {
                    // The image block, including the check date and inspection fields after the
                    // image loop, runs only when images has more rows than the ResourceBlob 2352
                    // count. If the images query returns too few rows, all of these fields are
                    // skipped.
                    if (InstanceHolder108.Invoke(SingletonHolder272.Invoke(images)) > ResourceBlob.ReadInt32(2352))
                    {
                        // altLayout keeps its starting value from offset 2356 unless one of the
                        // matches below assigns it. This includes the case where value matches
                        // entry 14841 but otherValue matches none of its four strings.
                        bool altLayout = ResourceBlob.ReadInt32(2356) != 0;
                        string value;
                        // When the 14767 value matches entry 14790, field 4979 is set here and the
                        // 14803 checks are skipped. In that case value stays unassigned until the
                        // inspection block reads it again.
                        if (Sentinel026.Call(RecordValue(2360, 14767), StringTable.Get(14790)))
                        {
                            altLayout = ResourceBlob.ReadInt32(2364) != 0;
                            SetField(StringTable.Get(4979), RecordValue(2368, 14767));
                        }
                        else
                        {
                            value = RecordValue(2372, 14803);
                            if (Sentinel026.Call(value, StringTable.Get(14832)))
                            {
                                altLayout = ResourceBlob.ReadInt32(2376) != 0;
                            }
                            else if (Sentinel026.Call(value, StringTable.Get(14835)))
                            {
                                altLayout = ResourceBlob.ReadInt32(2380) != 0;
                            }
                            else if (Sentinel026.Call(value, StringTable.Get(14838)))
                            {
                                altLayout = ResourceBlob.ReadInt32(2384) != 0;
                            }
                            else if (Sentinel026.Call(value, StringTable.Get(14841)))
                            {
                                // Only the fourth 14803 result looks at the 14844 column. Its
                                // entry 14881 case takes the place of the 14841 entry used at the
                                // upper level.
                                string otherValue = RecordValue(2388, 14844);
                                if (Sentinel026.Call(otherValue, StringTable.Get(14832)))
                                {
                                    altLayout = ResourceBlob.ReadInt32(2392) != 0;
                                }
                                else if (Sentinel026.Call(otherValue, StringTable.Get(14835)))
                                {
                                    altLayout = ResourceBlob.ReadInt32(2396) != 0;
                                }
                                else if (Sentinel026.Call(otherValue, StringTable.Get(14838)))
                                {
                                    altLayout = ResourceBlob.ReadInt32(2400) != 0;
                                }
                                else if (Sentinel026.Call(otherValue, StringTable.Get(14881)))
                                {
                                    altLayout = ResourceBlob.ReadInt32(2404) != 0;
                                }
                            }
                        }

                        // The whole body of each image row is inside a try with an empty catch. An
                        // exception from the load, the Bitmap cast or any pdfLibrary call skips
                        // the rest of that row and moves on to the next one. Rows loaded before it
                        // stay in the document.
                        foreach (DataRow imageRow in SingletonHolder272.Invoke(images))
                        {
                            try
                            {
                                // The image is fetched through dbConnection using the int values
                                // of columns 14884 and 14899. Column 14899 is read a second time
                                // for the switch below, so it both helps locate the image and
                                // chooses where it goes.
                                Bitmap image = (Bitmap)Sentinel056.Call(Sentinel021.Invoke(dbConnection, SelfHolder014.Call(InstanceHolder004.Invoke(imageRow, StringTable.Get(14884))), SelfHolder014.Call(InstanceHolder004.Invoke(imageRow, StringTable.Get(14899)))));
                                InstanceHolder0993.Invoke(image, InstanceHolder1363.Call());
                                // Sentinel132 returns an id for the converted bitmap, and that id
                                // is passed to SelfHolder063. This happens for every row that
                                // loads, including rows whose 14899 value matches no case.
                                int imageId = Sentinel132.Invoke(pdfLibrary, BitmapConverter.Call(image), ResourceBlob.ReadInt32(2408));
                                SelfHolder063.Invoke(pdfLibrary, imageId);
                                SharedHolder011.Invoke(pdfLibrary, ResourceBlob.ReadInt32(2412));
                                double width = ResourceBlob.ReadDouble(2416);
                                double height = ResourceBlob.ReadDouble(2424);
                                int left = ResourceBlob.ReadInt32(2432);
                                int top = ResourceBlob.ReadInt32(2436);
                                // Case 0 and case 2 always draw with the default width and height.
                                // Case 1 draws only when altLayout is true, and then uses its own
                                // size from offsets 2464 and 2472. A 14899 value outside 0 to 2
                                // gives no draw call from this switch.
                                switch (SelfHolder014.Call(InstanceHolder004.Invoke(imageRow, StringTable.Get(14899))))
                                {
                                    case 0:
                                        SelfHolder124.Invoke(pdfLibrary, ResourceBlob.ReadInt32(2440));
                                        left = ResourceBlob.ReadInt32(2444);
                                        top = ResourceBlob.ReadInt32(2448);
                                        InstanceHolder028.Invoke(pdfLibrary, left, top, width, height);
                                        break;
                                    case 1:
                                        if (altLayout)
                                        {
                                            SelfHolder124.Invoke(pdfLibrary, ResourceBlob.ReadInt32(2452));
                                            left = ResourceBlob.ReadInt32(2456);
                                            top = ResourceBlob.ReadInt32(2460);
                                            InstanceHolder028.Invoke(pdfLibrary, left, top, ResourceBlob.ReadDouble(2464), ResourceBlob.ReadDouble(2472));
                                            string dateTitle = StringTable.Get(14908);
                                            // Column 14949 goes through Sentinel025 into
                                            // dateValue. InstanceHolder1163 then formats it by
                                            // reference for field 14908, and field 4979 is filled
                                            // again from the 14767 value.
                                            dateValue = Sentinel025.Call(RecordCell(2480, 14949));
                                            SetField(dateTitle, InstanceHolder1163.Call(ref dateValue));
                                            SetField(StringTable.Get(4979), RecordValue(2484, 14767));
                                        }
                                        break;
                                    case 2:
                                        SelfHolder124.Invoke(pdfLibrary, ResourceBlob.ReadInt32(2488));
                                        left = ResourceBlob.ReadInt32(2492);
                                        top = ResourceBlob.ReadInt32(2496);
                                        InstanceHolder028.Invoke(pdfLibrary, left, top, width, height);
                                        string signedTitle = StringTable.Get(14978);
                                        // The date in field 14978 comes from column 15027. It is
                                        // written only for an image row that reaches case 2
                                        // without an exception.
                                        dateValue = Sentinel025.Call(RecordCell(2500, 15027));
                                        SetField(signedTitle, InstanceHolder1163.Call(ref dateValue));
                                        break;
                                }
                            }
                            catch
                            {
                            }
                        }

                        string checkDateTitle = StringTable.Get(15058);
                        // The check date is written once after the loop, whether or not any image
                        // row failed.
                        dateValue = Sentinel025.Call(RecordCell(2504, 15103));
                        SetField(checkDateTitle, InstanceHolder1163.Call(ref dateValue));

                        // The 14040 value written as a mark earlier is tested again here through
                        // SelfHolder110 against entry 11468. Inside, all the inspection fields
                        // also require a non-empty result from InstanceHolder0872 for column
                        // 15130.
                        if (SelfHolder110.Call(RecordValue(2508, 14040), StringTable.Get(11468)))
                        {
                            if (!InstanceHolder0872.Call(RecordValue(2512, 15130)))
                            {
                                // Three fields are built from the same 15130 cell. Sentinel025
                                // converts it, and then three different format strings are
                                // applied: 15222, 15302 and 15384.
                                SetField(StringTable.Get(15151), InstanceHolder0582.Call(StringTable.Get(15222), Sentinel025.Call(RecordCell(2516, 15130))));
                                SetField(StringTable.Get(15235), InstanceHolder0582.Call(StringTable.Get(15302), Sentinel025.Call(RecordCell(2520, 15130))));
                                SetField(StringTable.Get(15315), InstanceHolder0582.Call(StringTable.Get(15384), Sentinel025.Call(RecordCell(2524, 15130))));
                                SetField(StringTable.Get(15401), RecordValue(2528, 15458));
                                // Exactly one of the four mark fields 15477 to 15554 is set when
                                // the 14803 value matches one of the four strings. If none
                                // matches, all four stay unwritten.
                                value = RecordValue(2532, 14803);
                                if (Sentinel026.Call(value, StringTable.Get(14832)))
                                {
                                    SetField(StringTable.Get(15477), StringTable.Get(5841));
                                }
                                else if (Sentinel026.Call(value, StringTable.Get(14835)))
                                {
                                    SetField(StringTable.Get(15502), StringTable.Get(5841));
                                }
                                else if (Sentinel026.Call(value, StringTable.Get(14838)))
                                {
                                    SetField(StringTable.Get(15525), StringTable.Get(5841));
                                }
                                else if (Sentinel026.Call(value, StringTable.Get(14841)))
                                {
                                    SetField(StringTable.Get(15554), StringTable.Get(5841));
                                }

                                if (!InstanceHolder0872.Call(RecordValue(2536, 14844)))
                                {
                                    // For the first three results, a mark is written along with a
                                    // date field from column 15639. Each of the three titles is
                                    // different, but all of them take the date from that same
                                    // column. The 14881 result writes only the 15792 mark.
                                    value = RecordValue(2540, 14844);
                                    if (Sentinel026.Call(value, StringTable.Get(14832)))
                                    {
                                        SetField(StringTable.Get(15579), StringTable.Get(5841));
                                        string title = StringTable.Get(15604);
                                        dateValue = Sentinel025.Call(RecordCell(2544, 15639));
                                        SetField(title, InstanceHolder1163.Call(ref dateValue));
                                    }
                                    else if (Sentinel026.Call(value, StringTable.Get(14835)))
                                    {
                                        SetField(StringTable.Get(15668), StringTable.Get(5841));
                                        string title = StringTable.Get(15691);
                                        dateValue = Sentinel025.Call(RecordCell(2548, 15639));
                                        SetField(title, InstanceHolder1163.Call(ref dateValue));
                                    }
                                    else if (Sentinel026.Call(value, StringTable.Get(14838)))
                                    {
                                        SetField(StringTable.Get(15724), StringTable.Get(5841));
                                        string title = StringTable.Get(15753);
                                        dateValue = Sentinel025.Call(RecordCell(2552, 15639));
                                        SetField(title, InstanceHolder1163.Call(ref dateValue));
                                    }
                                    else if (Sentinel026.Call(value, StringTable.Get(14881)))
                                    {
                                        SetField(StringTable.Get(15792), StringTable.Get(5841));
                                    }
                                }
                            }
                        }
                    }
                }

                // The loop runs downward from the SingletonHolder141 value, stopping before offset
                // 2572. When InstanceHolder1153 is true, the three indices from offsets 2556, 2560
                // and 2564 are left out, so they are never passed to SelfHolder072. Otherwise
                // every index in the range is passed.
                for (int fieldIndex = SingletonHolder141.Invoke(pdfLibrary); fieldIndex > ResourceBlob.ReadInt32(2572); fieldIndex -= ResourceBlob.ReadInt32(2568))
                {
                    if (InstanceHolder1153.Call())
                    {
                        if (fieldIndex != ResourceBlob.ReadInt32(2556) && fieldIndex != ResourceBlob.ReadInt32(2560) && fieldIndex != ResourceBlob.ReadInt32(2564))
                        {
                            SelfHolder072.Invoke(pdfLibrary, fieldIndex);
                        }
                    }
                    else
                    {
                        SelfHolder072.Invoke(pdfLibrary, fieldIndex);
                    }
                }
                if (!InstanceHolder1153.Call())
                {
                    // This call runs only when InstanceHolder1153 is false. Its last argument is
                    // the result of Sentinel137 called with eight ResourceBlob values.
                    SharedHolder030.Invoke(pdfLibrary, "", "", ResourceBlob.ReadInt32(2576), Sentinel137.Invoke(pdfLibrary, ResourceBlob.ReadInt32(2580), ResourceBlob.ReadInt32(2584), ResourceBlob.ReadInt32(2588), ResourceBlob.ReadInt32(2592), ResourceBlob.ReadInt32(2596), ResourceBlob.ReadInt32(2600), ResourceBlob.ReadInt32(2604), ResourceBlob.ReadInt32(2608)));
                }
                // The document is saved to outputPath before the continuation loop. Each
                // WriteTextField call below receives the same path.
                SingletonHolder57.Invoke(pdfLibrary, outputPath);

                // Continuation pages exist only when itemCount exceeds the ResourceBlob 2612
                // threshold. Otherwise the saved document is opened as it is.
                if (itemCount > ResourceBlob.ReadInt32(2612))
                {
                    int remaining = itemCount - ResourceBlob.ReadInt32(2616);
                    // remaining / d uses integer division, so any fraction is already gone before
                    // SingletonHolder76 sees the value. Writing remaining as q·d + r, the base
                    // page count comes from q, and one more page is added when r reaches the 2628
                    // threshold.
                    int pageCount = InstanceHolder0032.Call(InstanceHolder056.Call(SingletonHolder76.Call(remaining / ResourceBlob.ReadInt32(2620))));
                    if (remaining % ResourceBlob.ReadInt32(2624) >= ResourceBlob.ReadInt32(2628))
                    {
                        pageCount += ResourceBlob.ReadInt32(2632);
                    }
                    int startRow = ResourceBlob.ReadInt32(2636);
                    // For each page, ExtractPages receives the current startRow, itemCount, the
                    // page number, items, recordId, the 11027 and 14383 record values and
                    // markText. Its result is passed to WriteTextField with outputPath. startRow
                    // then advances by the 2656 step, so each page covers the next block of rows.
                    for (int page = ResourceBlob.ReadInt32(2640); page <= pageCount; page += ResourceBlob.ReadInt32(2660))
                    {
                        WriteTextField(ExtractPages(startRow, itemCount, page, items, recordId, RecordValue(2644, 11027), markText, RecordValue(2648, 14383)), outputPath, ResourceBlob.ReadInt32(2652) != 0);
                        startRow += ResourceBlob.ReadInt32(2656);
                    }
                }
                // OpenDocument is called only inside the branch that the InstanceHolder0042 result
                // allows. This happens after the save and after every continuation page has been
                // written.
                OpenDocument(outputPath);
            }
        }
    }
}

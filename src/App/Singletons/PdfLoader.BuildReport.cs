using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml.Serialization;

namespace App.Singletons
{
    internal sealed partial class PdfLoader
    {
        /// <summary>
        /// Reads every job setting in a fixed order: stored lists, then result rows, detail rows,
        /// summary, lookup tables and timestamp parts, and finally starts page processing. Later
        /// steps read values set by earlier ones, such as PageTotal and the lookup table.
        /// </summary>
        public void BuildReport()
        {
            string[] parts;
            string head;
            string tail;
            string sql;
            DateTime date;
            int datePart;

            // Any failure while caching or reading the stored lists is swallowed. In that case the
            // list and watermark/bookmark properties keep their previous values and the rest of
            // the load still runs.
            try
            {
                // CreateDirectory does nothing if the folder already exists; the check only skips
                // that call.
                if (!Directory.Exists(Text(6534)))
                {
                    Directory.CreateDirectory(Text(6534));
                }

                KeywordList = LoadStoredList(6569, 928, 932, 6800, 936, 940, 944).ToArray();
                FileNameList = LoadStoredList(6862, 948, 952, 6949, 956, 960, 964).ToArray();

                // The settings list is indexed by position, so the stored list must have at least
                // as many entries as the largest index read below. Otherwise an
                // ArgumentOutOfRangeException is thrown and swallowed by the catch.
                List<string> settings = LoadStoredList(7002, 968, 972, 7093, 976, 980, 984);
                WatermarkImage = settings[Number(988)];
                WatermarkOpacity = settings[Number(992)];
                BookmarkLevel = settings[Number(996)];
                BookmarkPage = settings[Number(1000)];
            }
            catch
            {
            }

            ResultTable = Holder096.Invoke(dbConnection);
            // Every occurrence of the Text(7150) string is removed from the stored chapter value.
            Chapter = CellText(ResultTable, 1004, 1350).Replace(Text(7150), "");
            Subtitle = CellText(ResultTable, 1008, 1289);
            Header3 = CellText(ResultTable, 1012, 7153);

            // Separators returns an array where only one slot is set and the others stay '\0', so
            // the split also breaks on NUL characters.
            parts = CellText(ResultTable, 1016, 1308).Split(Separators(1020, 1024, 1028));
            head = parts[Number(1032)];
            tail = string.Empty;
            // Start index and step both come from Number, so which parts join the tail depends on
            // that data. Each appended part is followed by Text(1266), so a non-empty tail always
            // ends with that separator.
            for (int index = Number(1036); index < parts.Length; index += Number(1040))
            {
                tail = tail + parts[index] + Text(1266);
            }

            // The array length and every index come from Number. Slots left unset stay null, and
            // string.Concat treats them as empty.
            string[] sectionParts = new string[Number(1044)];
            sectionParts[Number(1048)] = head;
            sectionParts[Number(1052)] = Text(1269);
            sectionParts[Number(1056)] = tail;
            sectionParts[Number(1060)] = Text(1269);
            sectionParts[Number(1064)] = CellText(ResultTable, 1068, 1323);
            sectionParts[Number(1072)] = Text(1269);
            sectionParts[Number(1076)] = CellText(ResultTable, 1080, 1332);
            sectionParts[Number(1084)] = Text(1269);
            sectionParts[Number(1088)] = CellText(ResultTable, 1092, 1343);
            Section = string.Concat(sectionParts);

            // The detail rows are fetched for PageTotal, so PageTotal must be set before this
            // method runs.
            DetailTable = SingletonHolder0472.Invoke(dbConnection, PageTotal);
            PrintPermission = CellText(DetailTable, 1096, 7164);
            CopyPermission = CellText(DetailTable, 1100, 7183);
            EditPermission = CellText(DetailTable, 1104, 7204);
            SplitPrefix = CellText(DetailTable, 1108, 7227);

            string[] passwordParts;
            // When the split-prefix column is non-empty it is appended as an extra segment.
            // Without it, only the three permission values are joined.
            if (!string.IsNullOrEmpty(CellText(DetailTable, 1112, 7227)))
            {
                passwordParts = new string[Number(1116)];
                passwordParts[Number(1120)] = CellText(DetailTable, 1124, 7183);
                passwordParts[Number(1128)] = Text(1266);
                passwordParts[Number(1132)] = CellText(DetailTable, 1136, 7204);
                passwordParts[Number(1140)] = Text(1266);
                passwordParts[Number(1144)] = CellText(DetailTable, 1148, 7164);
                passwordParts[Number(1152)] = Text(1269);
                passwordParts[Number(1156)] = CellText(DetailTable, 1160, 7227);
            }
            else
            {
                passwordParts = new string[Number(1164)];
                passwordParts[Number(1168)] = CellText(DetailTable, 1172, 7183);
                passwordParts[Number(1176)] = Text(1266);
                passwordParts[Number(1180)] = CellText(DetailTable, 1184, 7204);
                passwordParts[Number(1188)] = Text(1266);
                passwordParts[Number(1192)] = CellText(DetailTable, 1196, 7164);
            }
            UserPassword = string.Concat(passwordParts);

            string[] annotationParts;
            // Same branch rule as the password text, but the permission values are joined in a
            // different order.
            if (!string.IsNullOrEmpty(CellText(DetailTable, 1200, 7227)))
            {
                annotationParts = new string[Number(1204)];
                annotationParts[Number(1208)] = CellText(DetailTable, 1212, 7164);
                annotationParts[Number(1216)] = Text(1266);
                annotationParts[Number(1220)] = CellText(DetailTable, 1224, 7227);
                annotationParts[Number(1228)] = Text(1269);
                annotationParts[Number(1232)] = CellText(DetailTable, 1236, 7183);
                annotationParts[Number(1240)] = Text(1269);
                annotationParts[Number(1244)] = CellText(DetailTable, 1248, 7204);
            }
            else
            {
                annotationParts = new string[Number(1252)];
                annotationParts[Number(1256)] = CellText(DetailTable, 1260, 7164);
                annotationParts[Number(1264)] = Text(1269);
                annotationParts[Number(1268)] = CellText(DetailTable, 1272, 7183);
                annotationParts[Number(1276)] = Text(1269);
                annotationParts[Number(1280)] = CellText(DetailTable, 1284, 7204);
            }
            AnnotationText = string.Concat(annotationParts);

            Version = CellText(DetailTable, 1288, 7242);
            Language = string.Empty;
            // Builds the producer text the same way the section text is built. The language
            // segment is always empty here because Language is reset on the line before.
            parts = Version.Split(Separators(1292, 1296, 1300));
            head = parts[Number(1304)];
            tail = string.Empty;
            for (int index = Number(1308); index < parts.Length; index += Number(1312))
            {
                tail = tail + parts[index] + Text(1266);
            }

            string[] producerParts = new string[Number(1316)];
            producerParts[Number(1320)] = head;
            producerParts[Number(1324)] = Text(1269);
            producerParts[Number(1328)] = tail;
            producerParts[Number(1332)] = Text(1269);
            producerParts[Number(1336)] = Language;
            Producer = string.Concat(producerParts);

            Orientation = CellText(DetailTable, 1340, 7271);
            PaperSize = CellText(DetailTable, 1344, 7280);
            // Footer3 is set only on a match. Otherwise it keeps whatever value it already had.
            if (PaperSize == Text(7291))
            {
                Footer3 = Text(7296);
            }
            Watermark = CellText(DetailTable, 1348, 7303);
            HeaderText = CellText(DetailTable, 1352, 7318);

            string[] footerParts = new string[Number(1356)];
            footerParts[Number(1360)] = Orientation;
            footerParts[Number(1364)] = Text(1269);
            footerParts[Number(1368)] = PaperSize;
            footerParts[Number(1372)] = Text(1269);
            footerParts[Number(1376)] = Watermark;
            footerParts[Number(1380)] = Text(1269);
            footerParts[Number(1384)] = HeaderText;
            FooterText = string.Concat(footerParts);

            // An empty output format falls back to another column plus the Text(7367) suffix.
            OutputFormat = string.IsNullOrEmpty(CellText(DetailTable, 1388, 7331))
                ? CellText(DetailTable, 1396, 7354) + Text(7367)
                : CellText(DetailTable, 1392, 7331);

            // Convert.ToDateTime parses with the current culture and throws FormatException on an
            // empty cell. The date is re-read before each call because each call takes it by ref
            // and may change it.
            date = Convert.ToDateTime(CellText(DetailTable, 1400, 7378));
            datePart = SingletonHolder065.Invoke(ref date);
            LastError = datePart.ToString();
            date = Convert.ToDateTime(CellText(DetailTable, 1404, 7378));
            datePart = InstanceHolder104.Invoke(ref date);
            LastSaved = datePart.ToString();
            date = Convert.ToDateTime(CellText(DetailTable, 1408, 7378));
            datePart = Holder032.Invoke(ref date);
            DocumentId = datePart.ToString();

            string[] folderParts = new string[Number(1412)];
            folderParts[Number(1416)] = LastError;
            folderParts[Number(1420)] = Text(7385);
            folderParts[Number(1424)] = LastSaved;
            folderParts[Number(1428)] = Text(7385);
            folderParts[Number(1432)] = DocumentId;
            DefaultFolder = string.Concat(folderParts);

            SignatureName = CellText(DetailTable, 1436, 7388);
            SignatureReason = CellText(DetailTable, 1440, 7388).Replace(Text(7150), string.Empty);
            SignatureLocation = CellText(DetailTable, 1444, 7395);
            // CellFlag uses Convert.ToBoolean on the cell text, so only "True" or "False"
            // (case-insensitive) is accepted. An empty or DBNull cell throws FormatException.
            ContactInfo = CellFlag(DetailTable, 1448, 7404) ? Text(7421) : string.Empty;
            // Inverse of the line above: the same flag yields the text when false.
            BookmarkTitle = CellFlag(DetailTable, 1452, 7404) ? string.Empty : Text(7421);
            LinkUrl = CellFlag(DetailTable, 1456, 7424) ? Text(7421) : string.Empty;
            LinkText = CellFlag(DetailTable, 1460, 7429) ? Text(7421) : string.Empty;
            ImagePath = CellFlag(DetailTable, 1464, 7434) ? Text(7421) : string.Empty;
            ImageCaption = CellFlag(DetailTable, 1468, 7445) ? Text(7421) : string.Empty;
            FontName = CellFlag(DetailTable, 1472, 7456) ? Text(7421) : string.Empty;
            BookmarkTarget = Text(7434);
            Title = CellFlag(DetailTable, 1476, 7424) ? Text(7296) : Text(7473);
            Author = CellFlag(DetailTable, 1480, 7445) ? Text(7296) : Text(7473);
            Creator = CellFlag(DetailTable, 1484, 7456) ? Text(7296) : Text(7473);
            Subject = CellFlag(DetailTable, 1488, 7429) ? Text(7296) : Text(7473);
            Keywords = CellFlag(DetailTable, 1492, 7434) ? Text(7296) : Text(7473);
            StampText = CellText(DetailTable, 1496, 7478);
            StampAuthor = CellText(DetailTable, 1500, 7497);
            // FontFile is built from StampText and StampAuthor, so both must be assigned first.
            FontFile = StampText + Text(7516) + StampAuthor;
            FormFieldName = CellText(DetailTable, 1504, 7519);
            FormFieldTooltip = CellText(DetailTable, 1508, 7532) == Text(7545) ? Text(7421) : string.Empty;
            ArchiveNote = CellText(DetailTable, 1512, 7532) == Text(7548) ? Text(7421) : string.Empty;
            // Depends on FormFieldTooltip from two lines up, so the two lines must stay in this
            // order.
            FormFieldValue = FormFieldTooltip == Text(7421) ? Text(7564) : Text(7551);
            RedactionText = CellText(DetailTable, 1516, 2289);
            RedactionReason = CellText(DetailTable, 1520, 7164);
            MergeSourceName = CellText(DetailTable, 1524, 7183);
            MergeTargetName = CellText(DetailTable, 1528, 7204);
            // This reassigns SplitPrefix from the same column read earlier.
            SplitPrefix = CellText(DetailTable, 1532, 7227);
            SplitSuffix = CellText(DetailTable, 1536, 7242);
            ExportDirectory = CellText(DetailTable, 1540, 7271);
            ExportFilePrefix = CellText(DetailTable, 1544, 7318);
            ExportFileSuffix = CellText(DetailTable, 1548, 7280);
            ImportDirectory = CellText(DetailTable, 1552, 7303);
            ImportFilePattern = string.Empty;
            ImportDelimiter = CellText(DetailTable, 1556, 7354);
            MetaCreatedBy = CellText(DetailTable, 1560, 7331);
            MetaModifiedBy = CellText(DetailTable, 1564, 7478);
            MetaCompany = CellText(DetailTable, 1568, 7497);
            MetaCategory = CellText(DetailTable, 1572, 7519);
            MetaComments = CellText(DetailTable, 1576, 7532) == Text(7545) ? Text(7421) : string.Empty;
            MetaKeywordsList = CellText(DetailTable, 1580, 7532) == Text(7548) ? Text(7421) : string.Empty;

            date = Convert.ToDateTime(CellText(DetailTable, 1584, 7378));
            datePart = SingletonHolder065.Invoke(ref date);
            MetaRevision = datePart.ToString();
            date = Convert.ToDateTime(CellText(DetailTable, 1588, 7378));
            datePart = InstanceHolder104.Invoke(ref date);
            MetaTemplate = datePart.ToString();
            date = Convert.ToDateTime(CellText(DetailTable, 1592, 7378));
            datePart = Holder032.Invoke(ref date);
            MetaManager = datePart.ToString();

            MetaStatus = CellText(DetailTable, 1596, 7388);
            MetaTag = CellText(DetailTable, 1600, 7395);
            PrinterName = CellFlag(DetailTable, 1604, 7404) ? Text(7421) : string.Empty;
            PrinterPort = CellFlag(DetailTable, 1608, 7404) ? string.Empty : Text(7421);
            PrinterDriver = CellFlag(DetailTable, 1612, 7424) ? Text(7421) : string.Empty;
            PaperTray = CellFlag(DetailTable, 1616, 7429) ? Text(7421) : string.Empty;
            DuplexMode = CellFlag(DetailTable, 1620, 7434) ? Text(7421) : string.Empty;
            Collation = CellFlag(DetailTable, 1624, 7445) ? Text(7421) : string.Empty;
            Copies = CellFlag(DetailTable, 1628, 7456) ? Text(7421) : string.Empty;
            PageRange = CellText(DetailTable, 1632, 7573) == Text(7582) ? Text(7421) : string.Empty;
            PageLayout = CellFlag(DetailTable, 1636, 7585) ? Text(7421) : string.Empty;
            PageScale = CellFlag(DetailTable, 1640, 7594) ? Text(7421) : string.Empty;
            MarginTop = CellFlag(DetailTable, 1644, 7603) ? Text(7421) : string.Empty;
            MarginBottom = CellFlag(DetailTable, 1648, 7612) ? Text(7421) : string.Empty;
            MarginLeft = CellFlag(DetailTable, 1652, 7621) ? Text(7421) : string.Empty;
            MarginRight = CellFlag(DetailTable, 1656, 7630) ? Text(7421) : string.Empty;
            ZoomLevel = CellFlag(DetailTable, 1660, 7639) ? Text(7421) : string.Empty;
            ViewMode = CellFlag(DetailTable, 1664, 7648) ? Text(7421) : string.Empty;
            ViewerTheme = CellFlag(DetailTable, 1668, 7657) ? Text(7421) : string.Empty;
            ToolbarLabel = CellFlag(DetailTable, 1672, 7666) ? Text(7421) : string.Empty;
            // The DBNull check comes first because CellFlag would throw on a null cell. When the
            // cell is null, StatusBarText keeps its previous value.
            if (CellValue(DetailTable, 1676, 7675) != DBNull.Value)
            {
                StatusBarText = CellFlag(DetailTable, 1680, 7675) ? Text(7421) : string.Empty;
            }
            DialogTitle = CellText(DetailTable, 1684, 7573) == Text(7686) ? Text(7421) : string.Empty;
            DialogMessage = CellFlag(DetailTable, 1688, 7585) ? string.Empty : Text(7421);
            ConfirmButtonText = CellFlag(DetailTable, 1692, 7594) ? string.Empty : Text(7421);
            CancelButtonText = CellFlag(DetailTable, 1696, 7603) ? string.Empty : Text(7421);
            BrowseFolderText = CellFlag(DetailTable, 1700, 7612) ? string.Empty : Text(7421);
            SaveFileFilter = CellFlag(DetailTable, 1704, 7621) ? string.Empty : Text(7421);
            OpenFileFilter = CellFlag(DetailTable, 1708, 7630) ? string.Empty : Text(7421);
            RecentFileName = CellFlag(DetailTable, 1712, 7639) ? string.Empty : Text(7421);
            RecentFileDate = CellFlag(DetailTable, 1716, 7648) ? string.Empty : Text(7421);
            TempFolder = CellFlag(DetailTable, 1720, 7657) ? string.Empty : Text(7421);
            LogFileName = CellFlag(DetailTable, 1724, 7666) ? string.Empty : Text(7421);
            if (CellValue(DetailTable, 1728, 7675) != DBNull.Value)
            {
                LogLevelText = CellFlag(DetailTable, 1732, 7675) ? string.Empty : Text(7421);
            }
            // When the column is null, both log fields keep their previous values.
            if (CellValue(DetailTable, 1736, 7689) != DBNull.Value)
            {
                LogTimestamp = CellText(DetailTable, 1740, 7689) == Text(7582) ? Text(7582) : string.Empty;
                LogPrefix = CellText(DetailTable, 1744, 7689) == Text(7686) ? Text(7686) : string.Empty;
            }
            LogSuffix = CellText(DetailTable, 1748, 7280);
            ServerUrl = CellFlag(DetailTable, 1752, 7700) ? Text(7421) : string.Empty;
            // Reviewer follows ServerUrl, so it must be set after ServerUrl.
            Reviewer = ServerUrl == Text(7421) ? Text(7296) : Text(7473);
            ServerPort = CellFlag(DetailTable, 1756, 7721) ? Text(7421) : string.Empty;
            ServerUser = CellText(DetailTable, 1760, 7752);
            ServerPassword = CellText(DetailTable, 1764, 7777);
            ServerPath = CellFlag(DetailTable, 1768, 7786) ? Text(7421) : string.Empty;
            ServerProtocol = CellFlag(DetailTable, 1772, 7801) ? Text(7421) : string.Empty;
            ProxyAddress = CellFlag(DetailTable, 1776, 7816) ? Text(7421) : string.Empty;
            ProxyPort = CellText(DetailTable, 1780, 7827);
            ProxyUser = CellText(DetailTable, 1784, 7848);
            ProxyPassword = CellText(DetailTable, 1788, 7885);
            CacheFolder = CellText(DetailTable, 1792, 7902);
            CacheLimit = CellText(DetailTable, 1796, 7941);
            CacheKeyPrefix = CellText(DetailTable, 1800, 7956);

            // CellValue is passed straight to Convert.ToDateTime here. A DBNull cell throws
            // InvalidCastException instead of being parsed as text.
            date = Convert.ToDateTime(CellValue(DetailTable, 1804, 7975));
            datePart = SingletonHolder065.Invoke(ref date);
            ConfigFileName = datePart.ToString();
            date = Convert.ToDateTime(CellValue(DetailTable, 1808, 7975));
            datePart = InstanceHolder104.Invoke(ref date);
            ConfigSection = datePart.ToString();
            date = Convert.ToDateTime(CellValue(DetailTable, 1812, 7975));
            datePart = Holder032.Invoke(ref date);
            ConfigKeyName = datePart.ToString();

            ConfigValueText = CellText(DetailTable, 1816, 7996);
            DefaultEncoding = CellText(DetailTable, 1820, 8043);
            DefaultCulture = CellFlag(DetailTable, 1824, 8076) ? Text(7421) : string.Empty;
            DefaultCurrency = CellFlag(DetailTable, 1828, 8097) ? Text(7421) : string.Empty;
            DefaultDateFormat = CellText(DetailTable, 1832, 8124);
            DefaultTimeFormat = CellText(DetailTable, 1836, 8157);
            DefaultSeparator = CellText(DetailTable, 1840, 8186);
            TimeoutSeconds = CellText(DetailTable, 1844, 8215);
            RetryCount = CellText(DetailTable, 1848, 8242);
            RetryDelay = CellText(DetailTable, 1852, 8269);
            UserDisplayName = CellFlag(DetailTable, 1856, 8284) ? Text(7421) : string.Empty;
            UserEmail = CellFlag(DetailTable, 1860, 8284) ? string.Empty : Text(7421);
            UserPhone = CellText(DetailTable, 1864, 8299);

            // The format string must have placeholders only up to the number of values supplied; a
            // higher placeholder throws FormatException. DBNull values format as empty text.
            if (!string.IsNullOrEmpty(CellText(ResultTable, 1868, 8324)))
            {
                string format = Text(8339);
                object[] values = new object[Number(1872)];
                values[Number(1876)] = CellValue(ResultTable, 1880, 1289);
                values[Number(1884)] = CellValue(ResultTable, 1888, 1308);
                values[Number(1892)] = CellValue(ResultTable, 1896, 8324);
                values[Number(1900)] = CellValue(ResultTable, 1904, 1323);
                values[Number(1908)] = CellValue(ResultTable, 1912, 1332);
                values[Number(1916)] = CellValue(ResultTable, 1920, 1343);
                UserDepartment = string.Format(format, values);
            }
            else
            {
                string format = Text(8394);
                object[] values = new object[Number(1924)];
                values[Number(1928)] = CellValue(ResultTable, 1932, 1289);
                values[Number(1936)] = CellValue(ResultTable, 1940, 1308);
                values[Number(1944)] = CellValue(ResultTable, 1948, 1323);
                values[Number(1952)] = CellValue(ResultTable, 1956, 1332);
                values[Number(1960)] = CellValue(ResultTable, 1964, 1343);
                UserDepartment = string.Format(format, values);
            }
            UserLocale = CellText(ResultTable, 1968, 1350);
            UserTimeZone = CellText(DetailTable, 1972, 8439);

            // The summary is queried with the value from LanternHolder, not PageTotal.
            SummaryTable = SingletonHolder1133.Invoke(dbConnection, Text(8456), LanternHolder.Invoke(), Number(1976), "", "", "", Number(1980) != 0);
            UserNotes = CellText(SummaryTable, 1984, 8551);

            sql = Text(8572);
            HistoryTable = SingletonHolder1133.Invoke(dbConnection, sql, PageTotal, Number(1988), "", "", "", Number(1992) != 0);
            sql = Text(9542);
            LookupTable = SingletonHolder1133.Invoke(dbConnection, sql, PageTotal, Number(1996), "", "", "", Number(2000) != 0);
            sql = Text(10708);
            ArchiveTable = SingletonHolder1133.Invoke(dbConnection, sql, PageTotal, Number(2004), Text(11916), Text(7582), "", Number(2008) != 0);
            // The overlay runs before the extra string columns are added, so it sees the lookup
            // table without them.
            OverlayHolder.Invoke(LookupTable, ArchiveTable);
            LookupTable.Columns.Add(Text(11927), typeof(string));
            LookupTable.Columns.Add(Text(11936), typeof(string));
            LookupTable.Columns.Add(Text(11947), typeof(string));
            LookupTable.Columns.Add(Text(11960), typeof(string));
            // PathList gets one slot per lookup row, counted after the overlay.
            RowLimit = LookupTable.Rows.Count;
            PathList = new string[RowLimit];

            // Slices the culture-formatted current time, so the result depends on the machine's
            // date/time format. The start offset and the length come from Number, while the length
            // is measured on a second DateTime.Now read.
            DateTime now = DateTime.Now;
            string stamp = now.ToString();
            int start = Number(2012);
            now = DateTime.Now;
            OutputPath = stamp.Substring(start, now.ToString().Length - Number(2016));
            // Both paths take one element of the split and trim it. The indexes must be within the
            // number of pieces, or an IndexOutOfRangeException is thrown.
            FirstPath = OutputPath.Split(Separators(2020, 2024, 2028))[Number(2032)].Trim();
            SecondPath = OutputPath.Split(Separators(2036, 2040, 2044))[Number(2048)].Trim();

            now = DateTime.Now;
            stamp = now.ToString();
            now = DateTime.Now;
            // Takes the tail of the formatted time and maps it to one of two fixed texts. Any
            // value other than the Text(11975) match gets Text(11985).
            ThirdPath = stamp.Substring(now.ToString().Length - Number(2052));
            if (ThirdPath == Text(11975))
            {
                ThirdPath = Text(11980);
            }
            else
            {
                ThirdPath = Text(11985);
            }

            // Runs last so that page processing sees every field set above.
            ProcessPages();
        }

        /// <summary>
        /// Reads a List&lt;string&gt; cached as an XML file and fills the cache from the database
        /// only when the file does not exist. An existing file is reused as-is, even if the
        /// database has changed.
        /// </summary>
        private List<string> LoadStoredList(int pathKey, int firstKey, int secondKey, int nameKey, int flagKey, int rowKey, int modeKey)
        {
            if (!File.Exists(Text(pathKey)))
            {
                // The flag argument is true for any non-zero stored number.
                DataTable table = SingletonHolder1133.Invoke(dbConnection, Text(6648), Number(firstKey), Number(secondKey), Text(nameKey), "", "", Number(flagKey) != 0);
                File.WriteAllText(Text(pathKey), CellText(table, rowKey, 6845));
            }

            // The file mode comes from stored data as a FileMode value.
            using (FileStream stream = new FileStream(Text(pathKey), (FileMode)Number(modeKey)))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<string>));
                // Deserialize throws InvalidOperationException on malformed XML. The "as" cast
                // yields null for any other root type, which callers then dereference.
                return serializer.Deserialize(stream) as List<string>;
            }
        }

        private static string Text(int key)
        {
            return EmbeddedStringReader.ReadString(key);
        }

        private static int Number(int key)
        {
            return EmbeddedDataReader.ReadInt32(key);
        }

        /// <summary>
        /// Both the row index and the column name are looked up by key, so a missing row or column
        /// throws instead of returning null.
        /// </summary>
        private static object CellValue(DataTable table, int rowKey, int columnKey)
        {
            return table.Rows[Number(rowKey)][Text(columnKey)];
        }

        private static string CellText(DataTable table, int rowKey, int columnKey)
        {
            // DBNull.ToString() is empty, so null cells read as "".
            return CellValue(table, rowKey, columnKey).ToString();
        }

        private static bool CellFlag(DataTable table, int rowKey, int columnKey)
        {
            return Convert.ToBoolean(CellText(table, rowKey, columnKey));
        }

        /// <summary>
        /// Builds a char array of the stored length with one stored character at the stored index.
        /// All other slots are '\0'.
        /// </summary>
        private static char[] Separators(int lengthKey, int indexKey, int charKey)
        {
            char[] separators = new char[Number(lengthKey)];
            separators[Number(indexKey)] = (char)Number(charKey);
            return separators;
        }
    }
}

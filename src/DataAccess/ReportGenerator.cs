/*
 * Fills PDF form templates with values taken from DataTables, saves each result under a folder in
 * a special folder path, and opens it through OpenPdf. The constructor sets up one PDF library
 * object that all methods share, so loading a template, setting fields through SetField and saving
 * act on whatever document that object holds at the moment. CreateMultiPageReport and
 * CreateRecordReport save their first page, then build each further page with
 * CreateContinuationPage or CreateContinuationSheet, which load a second template into the same
 * object, save it to its own path and hand it to MergeDocuments to be appended. Because of that
 * shared state, calls must not overlap and a main page must be saved before any continuation page
 * is built.
 */
using System;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Data;
using System.Windows.Forms;
using System.Windows;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using TelvoLio;
using System.Net.Mail;
using TelvoLio.Manufacturing;

namespace DataAccess
{
    internal sealed class ReportGenerator
    {
        /// <summary>
        /// Used for the file content and stored name read while placing the image in
        /// CreateMultiPageReport, and for InsertRows once a record report has been produced.
        /// </summary>
        private SqlDataAccess dataHelper = new SqlDataAccess();
        /// <summary>
        /// Set once in InitializePdfLibrary and shared by every method; SetField takes no document,
        /// so field values land in whichever template was loaded last.
        /// </summary>
        private DebenuPDFLibraryDLL1011.PDFLibrary pdfLibrary;
        /// <summary>
        /// Built once from resource 1894; only the licensee query in CreateRecordReport uses it.
        /// </summary>
        private DBConnect dbConnection = new DBConnect(ResourceStrings.Get(1894));

        /// <summary>
        /// InitializePdfLibrary reports problems through SingletonHolder1322 rather than throwing,
        /// so construction completes in every branch and the builders rely on the object it leaves
        /// in pdfLibrary.
        /// </summary>
        public ReportGenerator()
        {
            InitializePdfLibrary();
        }

        /// <summary>
        /// EnvironmentCheck picks which of two resource paths, both resolved against the
        /// application base from AppDomainInfo, is used to create the library object.
        /// SingletonHolder1182 is called with resource 31334 only when SingletonHolder0832 returns
        /// true for that object, and a zero result from SingletonHolder50 then passes resource
        /// 31385 to SingletonHolder1322. The other branch passes resource 31535 to the same call.
        /// In each case pdfLibrary keeps the created object.
        /// </summary>
        private void InitializePdfLibrary()
        {
            if (EnvironmentCheck.Invoke())
            {
                pdfLibrary = InstanceHolder010.Invoke(TextFormatter.Invoke(AppDomainInfo.Call(AppContext.Invoke()), ResourceStrings.Get(31216)));
            }
            else
            {
                pdfLibrary = InstanceHolder010.Invoke(TextFormatter.Invoke(AppDomainInfo.Call(AppContext.Invoke()), ResourceStrings.Get(31277)));
            }
            if (SingletonHolder0832.Call(pdfLibrary))
            {
                SingletonHolder1182.Call(pdfLibrary, ResourceStrings.Get(31334));
                if (SingletonHolder50.Call(pdfLibrary) == 0)
                {
                    SingletonHolder1322.Invoke(ResourceStrings.Get(31385));
                    return;
                }
            }
            else
            {
                SingletonHolder1322.Invoke(ResourceStrings.Get(31535));
            }
        }

        /// <summary>
        /// Reads one cell as text: row is an index into the collection Singleton023 returns for the
        /// table, which is the same collection whose count drives the row loops below, column is a
        /// column name, and InstanceHolder087 turns the value into a string.
        /// </summary>
        private static string CellText(DataTable table, int row, string column)
        {
            return InstanceHolder087.Call(RowFieldReader.Call(SingletonHolder0282.Call(Singleton023.Call(table), row), column));
        }

        /// <summary>
        /// Every template field goes through here. The integer result of SharedHolder80 is passed
        /// back, but no caller in this class reads it.
        /// </summary>
        private int SetField(string name, string value)
        {
            return SharedHolder80.Call(pdfLibrary, name, value);
        }

        /// <summary>
        /// Loads the file at appendPath and then the file at targetPath, taking each document's id
        /// with SingletonHolder065 right after its own load; swapping the two loads would swap the
        /// ids. The target id goes to SingletonHolder087 and the appended id to PageTextReader
        /// before the target path is saved, so the order of these calls carries the merge.
        /// </summary>
        private void MergeDocuments(string appendPath, string targetPath, bool deleteAppended)
        {
            Singleton027.Call(pdfLibrary, appendPath, string.Empty);
            int appendedDocument = SingletonHolder065.Call(pdfLibrary);
            Singleton027.Call(pdfLibrary, targetPath, string.Empty);
            int targetDocument = SingletonHolder065.Call(pdfLibrary);
            SingletonHolder087.Call(pdfLibrary, targetDocument);
            PageTextReader.Call(pdfLibrary, appendedDocument);
            SingletonHolder069.Call(pdfLibrary, targetPath);
            // Each call site derives deleteAppended from a setting compared with zero (1812 and
            // 2124). When it is true, FileLauncher is called on appendPath after the save.
            if (deleteAppended)
            {
                FileLauncher.Invoke(appendPath);
            }
        }

        /// <summary>
        /// Builds the name in three steps. Resource 1196 is replaced by resource 31669. The text is
        /// then split on SplitSeparators with options from setting 1160 and the pieces joined back
        /// with nothing between them, which drops every separator character. Finally, a result
        /// longer than setting 1164 is passed through SingletonHolder144 with settings 1168 and
        /// 1172. Callers pass the whole name, suffix included, so the length test counts the suffix
        /// too.
        /// </summary>
        public static string SanitizeFileName(string fileName)
        {
            string result = fileName;
            result = TextReplacer.Call(result, ResourceStrings.Get(1196), ResourceStrings.Get(31669));
            result = FilterCriteriaBuilder.Invoke(SingletonHolder0982.Call(result, SplitSeparators.Invoke(), (StringSplitOptions)ConfigValues.GetInt(1160)));
            if (SingletonHolder036.Call(result) > ConfigValues.GetInt(1164))
            {
                result = SingletonHolder144.Call(result, ConfigValues.GetInt(1168), ConfigValues.GetInt(1172));
            }
            return result;
        }

        /// <summary>
        /// Fills one form from reportData. Each template field shares its name with the column it
        /// is read from, and each field's row index comes from its own setting. The output file is
        /// named after a column-31764 value plus suffix 31773 with no timestamp, so two reports
        /// with the same value resolve to the same path.
        /// </summary>
        public void CreateFormReport(DataTable reportData)
        {
            // SharedHolder43 is called on the folder path built from setting 1180 only when
            // SingletonHolder022 returns false for the path built from setting 1176. Both settings
            // must name the same special folder for the check and the call to agree.
            if (!SingletonHolder022.Invoke(TextFormatter.Invoke(FolderPathGetter.Invoke((Environment.SpecialFolder)ConfigValues.GetInt(1176)), ResourceStrings.Get(31672))))
            {
                SharedHolder43.Invoke(TextFormatter.Invoke(FolderPathGetter.Invoke((Environment.SpecialFolder)ConfigValues.GetInt(1180)), ResourceStrings.Get(31672)));
            }
            string templatePath = TextFormatter.Invoke(AppDomainInfo.Call(AppContext.Invoke()), ResourceStrings.Get(31709));
            // Row setting 1188 selects which record's 31764 value names the file. It is read
            // separately from setting 1220, which feeds the field of that name, so the file name
            // and the field can come from different rows.
            string outputPath = InstanceHolder144.Invoke(FolderPathGetter.Invoke((Environment.SpecialFolder)ConfigValues.GetInt(1184)), ResourceStrings.Get(31672), SanitizeFileName(TextFormatter.Invoke(CellText(reportData, ConfigValues.GetInt(1188), ResourceStrings.Get(31764)), ResourceStrings.Get(31773))));
            // When SingletonHolder055 returns true for the output path, FileLauncher is run on it
            // first. If that throws, message 31810 goes to SingletonHolder1322 and the method
            // returns before the template is loaded, so nothing is written.
            if (SingletonHolder055.Invoke(outputPath))
            {
                try
                {
                    FileLauncher.Invoke(outputPath);
                }
                catch
                {
                    SingletonHolder1322.Invoke(ResourceStrings.Get(31810));
                    return;
                }
            }
            // Fields are set only when loading the template returns the value from setting 1192.
            // Any other result leaves the method without saving, opening or reporting anything.
            if (Singleton027.Call(pdfLibrary, templatePath, string.Empty) == ConfigValues.GetInt(1192))
            {
                SetField(ResourceStrings.Get(31948), CellText(reportData, ConfigValues.GetInt(1196), ResourceStrings.Get(31948)));
                SetField(ResourceStrings.Get(31965), CellText(reportData, ConfigValues.GetInt(1200), ResourceStrings.Get(31965)));
                SetField(ResourceStrings.Get(31984), CellText(reportData, ConfigValues.GetInt(1204), ResourceStrings.Get(31984)));
                SetField(ResourceStrings.Get(31991), CellText(reportData, ConfigValues.GetInt(1208), ResourceStrings.Get(31991)));
                SetField(ResourceStrings.Get(31998), CellText(reportData, ConfigValues.GetInt(1212), ResourceStrings.Get(31998)));
                SetField(ResourceStrings.Get(32013), CellText(reportData, ConfigValues.GetInt(1216), ResourceStrings.Get(32013)));
                // This field alone passes its value through SingletonHolder144, with settings 1224
                // and 1228, which is the same call SanitizeFileName applies to long names.
                SetField(ResourceStrings.Get(31764), SingletonHolder144.Call(CellText(reportData, ConfigValues.GetInt(1220), ResourceStrings.Get(31764)), ConfigValues.GetInt(1224), ConfigValues.GetInt(1228)));
                SetField(ResourceStrings.Get(32022), CellText(reportData, ConfigValues.GetInt(1232), ResourceStrings.Get(32022)));
                SetField(ResourceStrings.Get(32029), CellText(reportData, ConfigValues.GetInt(1236), ResourceStrings.Get(32029)));
                SetField(ResourceStrings.Get(32036), CellText(reportData, ConfigValues.GetInt(1240), ResourceStrings.Get(32036)));
                SetField(ResourceStrings.Get(32043), CellText(reportData, ConfigValues.GetInt(1244), ResourceStrings.Get(32043)));
                SetField(ResourceStrings.Get(32050), CellText(reportData, ConfigValues.GetInt(1248), ResourceStrings.Get(32050)));
                SetField(ResourceStrings.Get(32059), CellText(reportData, ConfigValues.GetInt(1252), ResourceStrings.Get(32059)));
                SetField(ResourceStrings.Get(32064), CellText(reportData, ConfigValues.GetInt(1256), ResourceStrings.Get(32064)));
                SetField(ResourceStrings.Get(32071), CellText(reportData, ConfigValues.GetInt(1260), ResourceStrings.Get(32071)));
                SetField(ResourceStrings.Get(32084), CellText(reportData, ConfigValues.GetInt(1264), ResourceStrings.Get(32084)));
                SetField(ResourceStrings.Get(32091), CellText(reportData, ConfigValues.GetInt(1268), ResourceStrings.Get(32091)));
                SetField(ResourceStrings.Get(32098), CellText(reportData, ConfigValues.GetInt(1272), ResourceStrings.Get(32098)));
                SetField(ResourceStrings.Get(32105), CellText(reportData, ConfigValues.GetInt(1276), ResourceStrings.Get(32105)));
                SetField(ResourceStrings.Get(32114), CellText(reportData, ConfigValues.GetInt(1280), ResourceStrings.Get(32114)));
                SetField(ResourceStrings.Get(32121), CellText(reportData, ConfigValues.GetInt(1284), ResourceStrings.Get(32121)));
                SetField(ResourceStrings.Get(32128), CellText(reportData, ConfigValues.GetInt(1288), ResourceStrings.Get(32128)));
                SetField(ResourceStrings.Get(32141), CellText(reportData, ConfigValues.GetInt(1292), ResourceStrings.Get(32141)));
                SetField(ResourceStrings.Get(32154), CellText(reportData, ConfigValues.GetInt(1296), ResourceStrings.Get(32154)));
                SetField(ResourceStrings.Get(32171), CellText(reportData, ConfigValues.GetInt(1300), ResourceStrings.Get(32171)));
                SetField(ResourceStrings.Get(32194), CellText(reportData, ConfigValues.GetInt(1304), ResourceStrings.Get(32194)));
                SetField(ResourceStrings.Get(32201), CellText(reportData, ConfigValues.GetInt(1308), ResourceStrings.Get(32201)));
                SetField(ResourceStrings.Get(32208), CellText(reportData, ConfigValues.GetInt(1312), ResourceStrings.Get(32208)));
                SetField(ResourceStrings.Get(32215), CellText(reportData, ConfigValues.GetInt(1316), ResourceStrings.Get(32215)));
                SetField(ResourceStrings.Get(32234), CellText(reportData, ConfigValues.GetInt(1320), ResourceStrings.Get(32234)));
                SetField(ResourceStrings.Get(32261), CellText(reportData, ConfigValues.GetInt(1324), ResourceStrings.Get(32261)));
                SetField(ResourceStrings.Get(32286), CellText(reportData, ConfigValues.GetInt(1328), ResourceStrings.Get(32286)));
                SetField(ResourceStrings.Get(32315), CellText(reportData, ConfigValues.GetInt(1332), ResourceStrings.Get(32315)));
                SetField(ResourceStrings.Get(32338), CellText(reportData, ConfigValues.GetInt(1336), ResourceStrings.Get(32338)));
                SetField(ResourceStrings.Get(32365), CellText(reportData, ConfigValues.GetInt(1340), ResourceStrings.Get(32365)));
                SetField(ResourceStrings.Get(32398), CellText(reportData, ConfigValues.GetInt(1344), ResourceStrings.Get(32398)));
                SetField(ResourceStrings.Get(32415), CellText(reportData, ConfigValues.GetInt(1348), ResourceStrings.Get(32415)));
                SetField(ResourceStrings.Get(32432), CellText(reportData, ConfigValues.GetInt(1352), ResourceStrings.Get(32432)));
                SetField(ResourceStrings.Get(32449), CellText(reportData, ConfigValues.GetInt(1356), ResourceStrings.Get(32449)));
                SetField(ResourceStrings.Get(32478), CellText(reportData, ConfigValues.GetInt(1360), ResourceStrings.Get(32478)));
                SetField(ResourceStrings.Get(32515), CellText(reportData, ConfigValues.GetInt(1364), ResourceStrings.Get(32515)));
                SetField(ResourceStrings.Get(32524), CellText(reportData, ConfigValues.GetInt(1368), ResourceStrings.Get(32524)));
                SetField(ResourceStrings.Get(32535), CellText(reportData, ConfigValues.GetInt(1372), ResourceStrings.Get(32535)));
                SetField(ResourceStrings.Get(32546), CellText(reportData, ConfigValues.GetInt(1376), ResourceStrings.Get(32546)));
                // The save comes after the last field, and OpenPdf receives that same path.
                SingletonHolder069.Call(pdfLibrary, outputPath);
                OpenPdf(outputPath);
            }
        }

        /// <summary>
        /// Builds a report whose first page takes up to firstPageRows line items, with the rest
        /// spilling onto continuation pages that are merged in afterwards. TableSource supplies the
        /// record and recipient details, the table from SingletonHolder121 supplies the licensee
        /// and premises details, and recordNumber appears only in the file name.
        /// </summary>
        public void CreateMultiPageReport(DataTable lineItems, DataTable TableSource, int recordNumber)
        {
            string templateName = string.Empty;
            int firstPageRows = ConfigValues.GetInt(1380);
            int rowsPerPage = ConfigValues.GetInt(1384);
            templateName = ResourceStrings.Get(32555);
            // These two settings feed the page arithmetic and the first-page loop. rowsPerPage
            // must match the page size CreateContinuationPage reads from setting 1824, because
            // this method moves startRow by its own value while the callee fills lines up to its
            // own.
            firstPageRows = ConfigValues.GetInt(1388);
            rowsPerPage = ConfigValues.GetInt(1392);
            if (!SingletonHolder022.Invoke(TextFormatter.Invoke(FolderPathGetter.Invoke((Environment.SpecialFolder)ConfigValues.GetInt(1396)), ResourceStrings.Get(32610))))
            {
                SharedHolder43.Invoke(TextFormatter.Invoke(FolderPathGetter.Invoke((Environment.SpecialFolder)ConfigValues.GetInt(1400)), ResourceStrings.Get(32610)));
            }
            string templatePath = TextFormatter.Invoke(AppDomainInfo.Call(AppContext.Invoke()), templateName);
            string documentsPath = FolderPathGetter.Invoke((Environment.SpecialFolder)ConfigValues.GetInt(1404));
            string folderName = ResourceStrings.Get(32610);
            // The name parts are the current time formatted with 32657, separator 32678, the
            // record name from TableSource, the separator again, recordNumber and suffix 32696.
            // Each part is placed at an index read from a setting, and every index must lie below
            // the array length from setting 1408.
            string[] nameParts = new string[ConfigValues.GetInt(1408)];
            DateTime now = InstanceHolder094.Invoke();
            nameParts[ConfigValues.GetInt(1412)] = SingletonHolder0783.Invoke(ref now, ResourceStrings.Get(32657));
            nameParts[ConfigValues.GetInt(1416)] = ResourceStrings.Get(32678);
            nameParts[ConfigValues.GetInt(1420)] = CellText(TableSource, ConfigValues.GetInt(1424), ResourceStrings.Get(32681));
            nameParts[ConfigValues.GetInt(1428)] = ResourceStrings.Get(32678);
            nameParts[ConfigValues.GetInt(1432)] = ByRefBox.Invoke(ref recordNumber);
            nameParts[ConfigValues.GetInt(1436)] = ResourceStrings.Get(32696);
            string outputPath = InstanceHolder144.Invoke(documentsPath, folderName, SanitizeFileName(FilterCriteriaBuilder.Invoke(nameParts)));
            // Stays at setting 1440 unless the item count exceeds firstPageRows.
            int extraPages = ConfigValues.GetInt(1440);
            if (Singleton027.Call(pdfLibrary, templatePath, string.Empty) == ConfigValues.GetInt(1444))
            {
                SetField(ResourceStrings.Get(32705), SingletonHolder63.Call(CellText(SingletonHolder121.Invoke(), ConfigValues.GetInt(1448), ResourceStrings.Get(1219))));
                SetField(ResourceStrings.Get(32718), SingletonHolder63.Call(CellText(SingletonHolder121.Invoke(), ConfigValues.GetInt(1452), ResourceStrings.Get(1238))));
                // The licensee and premises addresses are built the same way. Three values are
                // read from the SingletonHolder121 table under columns 1253, 1262 and 1273, with
                // resources 1199 and 1196 placed between them, and joined into one string; only
                // the row settings differ. The first two parts pass through SingletonHolder63 and
                // the last does not.
                string[] licenseeAddress = new string[ConfigValues.GetInt(1456)];
                licenseeAddress[ConfigValues.GetInt(1460)] = SingletonHolder63.Call(CellText(SingletonHolder121.Invoke(), ConfigValues.GetInt(1464), ResourceStrings.Get(1253)));
                licenseeAddress[ConfigValues.GetInt(1468)] = ResourceStrings.Get(1199);
                licenseeAddress[ConfigValues.GetInt(1472)] = SingletonHolder63.Call(CellText(SingletonHolder121.Invoke(), ConfigValues.GetInt(1476), ResourceStrings.Get(1262)));
                licenseeAddress[ConfigValues.GetInt(1480)] = ResourceStrings.Get(1196);
                licenseeAddress[ConfigValues.GetInt(1484)] = CellText(SingletonHolder121.Invoke(), ConfigValues.GetInt(1488), ResourceStrings.Get(1273));
                SetField(ResourceStrings.Get(32731), FilterCriteriaBuilder.Invoke(licenseeAddress));
                SetField(ResourceStrings.Get(32546), CellText(TableSource, ConfigValues.GetInt(1492), ResourceStrings.Get(32756)));
                SetField(ResourceStrings.Get(32771), SingletonHolder63.Call(CellText(SingletonHolder121.Invoke(), ConfigValues.GetInt(1496), ResourceStrings.Get(1219))));
                SetField(ResourceStrings.Get(32786), SingletonHolder63.Call(CellText(SingletonHolder121.Invoke(), ConfigValues.GetInt(1500), ResourceStrings.Get(1238))));
                string[] premisesAddress = new string[ConfigValues.GetInt(1504)];
                premisesAddress[ConfigValues.GetInt(1508)] = SingletonHolder63.Call(CellText(SingletonHolder121.Invoke(), ConfigValues.GetInt(1512), ResourceStrings.Get(1253)));
                premisesAddress[ConfigValues.GetInt(1516)] = ResourceStrings.Get(1199);
                premisesAddress[ConfigValues.GetInt(1520)] = SingletonHolder63.Call(CellText(SingletonHolder121.Invoke(), ConfigValues.GetInt(1524), ResourceStrings.Get(1262)));
                premisesAddress[ConfigValues.GetInt(1528)] = ResourceStrings.Get(1196);
                premisesAddress[ConfigValues.GetInt(1532)] = CellText(SingletonHolder121.Invoke(), ConfigValues.GetInt(1536), ResourceStrings.Get(1273));
                SetField(ResourceStrings.Get(32805), FilterCriteriaBuilder.Invoke(premisesAddress));
                SetField(ResourceStrings.Get(7798), CellText(SingletonHolder121.Invoke(), ConfigValues.GetInt(1540), ResourceStrings.Get(1280)));
                SetField(ResourceStrings.Get(32836), CellText(TableSource, ConfigValues.GetInt(1544), ResourceStrings.Get(32681)));
                SetField(ResourceStrings.Get(32855), CellText(TableSource, ConfigValues.GetInt(1548), ResourceStrings.Get(32878)));
                // The recipient address follows the same three-part pattern, but reads TableSource
                // columns 32932, 32947 and 32964 and skips SingletonHolder63.
                string[] recipientAddress = new string[ConfigValues.GetInt(1552)];
                recipientAddress[ConfigValues.GetInt(1556)] = CellText(TableSource, ConfigValues.GetInt(1560), ResourceStrings.Get(32932));
                recipientAddress[ConfigValues.GetInt(1564)] = ResourceStrings.Get(1199);
                recipientAddress[ConfigValues.GetInt(1568)] = CellText(TableSource, ConfigValues.GetInt(1572), ResourceStrings.Get(32947));
                recipientAddress[ConfigValues.GetInt(1576)] = ResourceStrings.Get(1196);
                recipientAddress[ConfigValues.GetInt(1580)] = CellText(TableSource, ConfigValues.GetInt(1584), ResourceStrings.Get(32964));
                SetField(ResourceStrings.Get(32897), FilterCriteriaBuilder.Invoke(recipientAddress));
                SetField(ResourceStrings.Get(32977), CellText(TableSource, ConfigValues.GetInt(1588), ResourceStrings.Get(33006)));
                SetField(ResourceStrings.Get(33019), CellText(TableSource, ConfigValues.GetInt(1592), ResourceStrings.Get(33050)));
                // itemCount bounds both the first-page loop and the continuation pages.
                int itemCount = SingletonHolder010.Call(Singleton023.Call(lineItems));
                if (itemCount > firstPageRows)
                {
                    int remaining = itemCount - firstPageRows;
                    // The division of remaining by rowsPerPage is integer division, so the
                    // whole-page count is formed before SingletonHolder26 and CeilingRounder see
                    // it. A leftover (remaining % rowsPerPage) at or above setting 1596 adds
                    // setting 1600 more pages. For example, with 40 items, firstPageRows 10 and
                    // rowsPerPage 12, remaining is 30, the quotient is 2, and the leftover 6
                    // decides whether more pages are added.
                    extraPages = SingletonHolder1112.Invoke(CeilingRounder.Invoke(SingletonHolder26.Invoke((itemCount - firstPageRows) / rowsPerPage)));
                    if (remaining % rowsPerPage >= ConfigValues.GetInt(1596))
                    {
                        extraPages += ConfigValues.GetInt(1600);
                    }
                }
                // Field 33057 gets resource 33068, which is the same text the page-count field
                // falls back to when there are no extra pages.
                SetField(ResourceStrings.Get(33057), ResourceStrings.Get(33068));
                string pageCountText;
                if (extraPages > 0)
                {
                    // The total shown here is extraPages plus setting 1604, while each
                    // continuation page receives extraPages plus setting 1808. Those two settings
                    // must agree for every page to show the same count.
                    int totalPages = extraPages + ConfigValues.GetInt(1604);
                    pageCountText = ByRefBox.Invoke(ref totalPages);
                }
                else
                {
                    pageCountText = ResourceStrings.Get(33068);
                }
                SetField(ResourceStrings.Get(33071), pageCountText);
                // line numbers the template rows and row indexes lineItems. Each field name is its
                // prefix followed by line, and the first field's value is line itself, so the
                // printed number matches the field suffix. The loop ends at the last item or once
                // line reaches firstPageRows plus setting 1624, whichever comes first. With fewer
                // items, the later template fields stay as loaded.
                for (int line = ConfigValues.GetInt(1608), row = ConfigValues.GetInt(1612); row < itemCount && line < firstPageRows + ConfigValues.GetInt(1624); line += ConfigValues.GetInt(1616), row += ConfigValues.GetInt(1620))
                {
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(33082), ByRefBox.Invoke(ref line)), ByRefBox.Invoke(ref line));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(33093), ByRefBox.Invoke(ref line)), SingletonHolder63.Call(CellText(lineItems, row, ResourceStrings.Get(9692))));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(33126), ByRefBox.Invoke(ref line)), SingletonHolder63.Call(CellText(lineItems, row, ResourceStrings.Get(9639))));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(33157), ByRefBox.Invoke(ref line)), SingletonHolder63.Call(CellText(lineItems, row, ResourceStrings.Get(9664))));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(33180), ByRefBox.Invoke(ref line)), SingletonHolder63.Call(CellText(lineItems, row, ResourceStrings.Get(9681))));
                    // These two fields read columns 20979 and 2154 here, while
                    // CreateContinuationPage fills the same field prefixes from columns 9717 and
                    // 9740. Field 33243 is set only on this first page.
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(33197), ByRefBox.Invoke(ref line)), SingletonHolder63.Call(CellText(lineItems, row, ResourceStrings.Get(20979))));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(33212), ByRefBox.Invoke(ref line)), SingletonHolder63.Call(CellText(lineItems, row, ResourceStrings.Get(2154))));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(33243), ByRefBox.Invoke(ref line)), CellText(lineItems, row, ResourceStrings.Get(7472)));
                }
                // Walks downward from the value SingletonHolder030 returns, stopping above setting
                // 1632, and passes each page number to InstanceHolder091. The continuation methods
                // and CreateRecordReport repeat this loop before their saves.
                for (int page = SingletonHolder030.Call(pdfLibrary); page > ConfigValues.GetInt(1632); page -= ConfigValues.GetInt(1628))
                {
                    InstanceHolder091.Call(pdfLibrary, page);
                }
                // The image first comes from dataHelper.GetFileContent with settings 1636 and
                // 1640. The drawn size is a fixed fraction of the page's width and height (width ÷
                // setting 1652 × setting 1660), so it follows the template's page size.
                try
                {
                    InstanceHolder017.Call(pdfLibrary, SingletonHolder0273.Call(pdfLibrary, dataHelper.GetFileContent(ConfigValues.GetInt(1636), ConfigValues.GetInt(1640)), ConfigValues.GetInt(1644)));
                    SingletonHolder025.Call(pdfLibrary, ConfigValues.GetInt(1648));
                    double imageWidth = PageWidthReader.Call(pdfLibrary) / ConfigValues.GetDouble(1652) * ConfigValues.GetDouble(1660);
                    double imageHeight = SingletonHolder0052.Call(pdfLibrary) / ConfigValues.GetDouble(1668) * ConfigValues.GetDouble(1676);
                    SingletonHolder30.Call(pdfLibrary, ConfigValues.GetDouble(1684), ConfigValues.GetDouble(1692), imageWidth, imageHeight);
                }
                catch
                {
                    // Any exception in the try lands here. The stored name read with key 33256
                    // decides the source: a name equal to 33273 takes the bytes from
                    // SingletonHolder0462, and any other name is appended to resource 33292 and
                    // loaded through Singleton125. Placement then repeats the try block's steps
                    // with its own settings. An exception thrown here is not caught, so it leaves
                    // the method before the save.
                    int imageId = ConfigValues.GetInt(1700);
                    string imageName = dataHelper.ReadStringValue(ResourceStrings.Get(33256));
                    if (SingletonHolder0272.Invoke(imageName, ResourceStrings.Get(33273)))
                    {
                        imageId = SingletonHolder0273.Call(pdfLibrary, SingletonHolder0462.Invoke(), ConfigValues.GetInt(1704));
                    }
                    else
                    {
                        imageId = Singleton125.Call(pdfLibrary, TextFormatter.Invoke(ResourceStrings.Get(33292), imageName), ConfigValues.GetInt(1708));
                    }
                    InstanceHolder017.Call(pdfLibrary, imageId);
                    SingletonHolder025.Call(pdfLibrary, ConfigValues.GetInt(1712));
                    double imageWidth = PageWidthReader.Call(pdfLibrary) / ConfigValues.GetDouble(1716) * ConfigValues.GetDouble(1724);
                    double imageHeight = SingletonHolder0052.Call(pdfLibrary) / ConfigValues.GetDouble(1732) * ConfigValues.GetDouble(1740);
                    SingletonHolder30.Call(pdfLibrary, ConfigValues.GetDouble(1748), ConfigValues.GetDouble(1756), imageWidth, imageHeight);
                }
                // The call that takes eight settings comes after the fields and the image are in
                // place and before the save, as in the other multi-page methods.
                Singleton031.Call(pdfLibrary, string.Empty, string.Empty, ConfigValues.GetInt(1764), SingletonHolder0452.Call(pdfLibrary, ConfigValues.GetInt(1768), ConfigValues.GetInt(1772), ConfigValues.GetInt(1776), ConfigValues.GetInt(1780), ConfigValues.GetInt(1784), ConfigValues.GetInt(1788), ConfigValues.GetInt(1792), ConfigValues.GetInt(1796)));
                // The first page is saved before any continuation page is built, because
                // CreateContinuationPage loads its own template into this same library object.
                SingletonHolder069.Call(pdfLibrary, outputPath);
                if (itemCount > firstPageRows)
                {
                    int startRow = firstPageRows;
                    // Page numbers run from setting 1800 up to extraPages. startRow begins at
                    // firstPageRows and moves by rowsPerPage, and each continuation file is
                    // appended to the saved output.
                    for (int page = ConfigValues.GetInt(1800); page <= extraPages; page += ConfigValues.GetInt(1816))
                    {
                        MergeDocuments(CreateContinuationPage(startRow, itemCount, page, lineItems, CellText(TableSource, ConfigValues.GetInt(1804), ResourceStrings.Get(32681)), extraPages + ConfigValues.GetInt(1808)), outputPath, ConfigValues.GetInt(1812) != 0);
                        startRow += rowsPerPage;
                    }
                }
                // OpenPdf runs only in the branch where the template loaded, and only after all
                // merges.
                OpenPdf(outputPath);
            }
        }

        /// <summary>
        /// Fills one continuation page from lineItems, starting at startRow, and returns its path.
        /// endRow is an exclusive row limit; the caller passes the total item count. The path is
        /// returned even when the template fails to load, in which case nothing is saved there.
        /// </summary>
        public string CreateContinuationPage(int startRow, int endRow, int pageNumber, DataTable lineItems, string recordName, int totalPages)
        {
            string templateName = string.Empty;
            int rowsPerPage = ConfigValues.GetInt(1820);
            templateName = ResourceStrings.Get(33327);
            // The template comes from resource 33327, and rowsPerPage from setting 1824 caps how
            // many lines this page fills.
            rowsPerPage = ConfigValues.GetInt(1824);
            string templatePath = TextFormatter.Invoke(AppDomainInfo.Call(AppContext.Invoke()), templateName);
            string documentsPath = FolderPathGetter.Invoke((Environment.SpecialFolder)ConfigValues.GetInt(1828));
            string folderName = ResourceStrings.Get(32610);
            // The name parts mirror CreateMultiPageReport's, except that separator 33398 precedes
            // the page number, so continuation files and the main file get different names. The
            // time is read again here.
            string[] nameParts = new string[ConfigValues.GetInt(1832)];
            DateTime now = InstanceHolder094.Invoke();
            nameParts[ConfigValues.GetInt(1836)] = SingletonHolder0783.Invoke(ref now, ResourceStrings.Get(32657));
            nameParts[ConfigValues.GetInt(1840)] = ResourceStrings.Get(32678);
            nameParts[ConfigValues.GetInt(1844)] = recordName;
            nameParts[ConfigValues.GetInt(1848)] = ResourceStrings.Get(33398);
            nameParts[ConfigValues.GetInt(1852)] = ByRefBox.Invoke(ref pageNumber);
            nameParts[ConfigValues.GetInt(1856)] = ResourceStrings.Get(32696);
            string outputPath = InstanceHolder144.Invoke(documentsPath, folderName, SanitizeFileName(FilterCriteriaBuilder.Invoke(nameParts)));
            if (Singleton027.Call(pdfLibrary, templatePath, string.Empty) == ConfigValues.GetInt(1860))
            {
                // The page label is pageNumber plus setting 1864, and the total comes from the
                // caller, so the page fields never depend on this page's own row count.
                int pageLabel = pageNumber + ConfigValues.GetInt(1864);
                SetField(ResourceStrings.Get(33057), ByRefBox.Invoke(ref pageLabel));
                SetField(ResourceStrings.Get(33071), ByRefBox.Invoke(ref totalPages));
                // lineNumber continues the item numbering from startRow (startRow 10 gives 10 plus
                // setting 1868). line restarts at setting 1872 to address this template's own
                // field suffixes. row, line and lineNumber each advance by their own setting on
                // every pass, and filling stops at endRow or when line passes rowsPerPage.
                int lineNumber = startRow + ConfigValues.GetInt(1868);
                int row = startRow;
                int line = ConfigValues.GetInt(1872);
                while (row < endRow && line <= rowsPerPage)
                {
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(33082), ByRefBox.Invoke(ref line)), ByRefBox.Invoke(ref lineNumber));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(33093), ByRefBox.Invoke(ref line)), SingletonHolder63.Call(CellText(lineItems, row, ResourceStrings.Get(9692))));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(33126), ByRefBox.Invoke(ref line)), SingletonHolder63.Call(CellText(lineItems, row, ResourceStrings.Get(9639))));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(33157), ByRefBox.Invoke(ref line)), SingletonHolder63.Call(CellText(lineItems, row, ResourceStrings.Get(9664))));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(33180), ByRefBox.Invoke(ref line)), SingletonHolder63.Call(CellText(lineItems, row, ResourceStrings.Get(9681))));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(33197), ByRefBox.Invoke(ref line)), SingletonHolder63.Call(CellText(lineItems, row, ResourceStrings.Get(9717))));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(33212), ByRefBox.Invoke(ref line)), SingletonHolder63.Call(CellText(lineItems, row, ResourceStrings.Get(9740))));
                    row += ConfigValues.GetInt(1876);
                    line += ConfigValues.GetInt(1880);
                    lineNumber += ConfigValues.GetInt(1884);
                }
                // The same downward page walk and eight-setting call as on the first page run
                // here, each with its own settings, before the page is saved to its own path.
                for (int page = SingletonHolder030.Call(pdfLibrary); page > ConfigValues.GetInt(1892); page -= ConfigValues.GetInt(1888))
                {
                    InstanceHolder091.Call(pdfLibrary, page);
                }
                Singleton031.Call(pdfLibrary, string.Empty, string.Empty, ConfigValues.GetInt(1896), SingletonHolder0452.Call(pdfLibrary, ConfigValues.GetInt(1900), ConfigValues.GetInt(1904), ConfigValues.GetInt(1908), ConfigValues.GetInt(1912), ConfigValues.GetInt(1916), ConfigValues.GetInt(1920), ConfigValues.GetInt(1924), ConfigValues.GetInt(1928)));
                SingletonHolder069.Call(pdfLibrary, outputPath);
            }
            return outputPath;
        }

        /// <summary>
        /// Looks up the licensee by a split license number, then fills the header and the first
        /// sheet of records and saves. When recordCount exceeds setting 2076 it appends
        /// continuation sheets, then saves again, opens the result and finally calls
        /// dataHelper.InsertRows with records. The output path is returned whether or not the
        /// template loaded.
        /// </summary>
        public string CreateRecordReport(DateTime recordDate, DataTable records, string preparedBy, int reportNumber)
        {
            int recordCount = SingletonHolder010.Call(Singleton023.Call(records));
            int pageCount = ConfigValues.GetInt(1932);
            DateTime now = InstanceHolder094.Invoke();
            string dateText = SingletonHolder0783.Invoke(ref now, ResourceStrings.Get(33409));
            string query = ResourceStrings.Get(33448);
            string licenseNumber = CellText(SingletonHolder121.Invoke(), ConfigValues.GetInt(1936), ResourceStrings.Get(1280));
            // The license number from SingletonHolder121 is split on one character taken from
            // setting 1948. The parts at indexes 1960, 1964 and 1968 feed the query, so a number
            // with too few parts throws when indexed, before any folder or file work.
            char[] separator = new char[ConfigValues.GetInt(1940)];
            separator[ConfigValues.GetInt(1944)] = (char)ConfigValues.GetInt(1948);
            string[] licenseParts = StringSplitter.Call(licenseNumber, separator);
            DataTable licensee = Singleton075.Call(this.dbConnection, query, ConfigValues.GetInt(1952), ConfigValues.GetInt(1956), licenseParts[ConfigValues.GetInt(1960)], licenseParts[ConfigValues.GetInt(1964)], licenseParts[ConfigValues.GetInt(1968)], ConfigValues.GetInt(1972) != 0);
            // When StringChecker returns true for the column-1219 value, the name is the
            // column-34491 value alone. Otherwise, InstanceHolder117 combines resource 34472, that
            // value, resource 34514 and the column-1219 value.
            string licenseeName = StringChecker.Invoke(CellText(licensee, ConfigValues.GetInt(1976), ResourceStrings.Get(1219))) ? CellText(licensee, ConfigValues.GetInt(1988), ResourceStrings.Get(34491)) : InstanceHolder117.Invoke(ResourceStrings.Get(34472), CellText(licensee, ConfigValues.GetInt(1980), ResourceStrings.Get(34491)), ResourceStrings.Get(34514), CellText(licensee, ConfigValues.GetInt(1984), ResourceStrings.Get(1219)));
            if (!SingletonHolder022.Invoke(TextFormatter.Invoke(FolderPathGetter.Invoke((Environment.SpecialFolder)ConfigValues.GetInt(1992)), ResourceStrings.Get(34517))))
            {
                SharedHolder43.Invoke(TextFormatter.Invoke(FolderPathGetter.Invoke((Environment.SpecialFolder)ConfigValues.GetInt(1996)), ResourceStrings.Get(34517)));
            }
            string templatePath = TextFormatter.Invoke(AppDomainInfo.Call(AppContext.Invoke()), ResourceStrings.Get(34552));
            // The file name is dateText, resource 31669, reportNumber and suffix 34597. The same
            // dateText is handed to each continuation sheet, so their files share the prefix.
            string outputPath = InstanceHolder144.Invoke(FolderPathGetter.Invoke((Environment.SpecialFolder)ConfigValues.GetInt(2000)), ResourceStrings.Get(34517), SanitizeFileName(SingletonHolder001.Invoke(dateText, ResourceStrings.Get(31669), ByRefBox.Invoke(ref reportNumber), ResourceStrings.Get(34597))));
            if (Singleton027.Call(pdfLibrary, templatePath, string.Empty) == ConfigValues.GetInt(2004))
            {
                // Field 34624 is always set to 34649. At most one of three further fields then
                // gets that same value, chosen by the first of the three resources that
                // licenseType matches, and none is set if it matches none.
                SetField(ResourceStrings.Get(34624), ResourceStrings.Get(34649));
                string licenseType = CellText(SingletonHolder121.Invoke(), ConfigValues.GetInt(2008), ResourceStrings.Get(34654));
                if (SingletonHolder0272.Invoke(licenseType, ResourceStrings.Get(34663)))
                {
                    SetField(ResourceStrings.Get(34672), ResourceStrings.Get(34649));
                }
                else if (SingletonHolder0272.Invoke(licenseType, ResourceStrings.Get(34666)))
                {
                    SetField(ResourceStrings.Get(34701), ResourceStrings.Get(34649));
                }
                else if (SingletonHolder0272.Invoke(licenseType, ResourceStrings.Get(34669)))
                {
                    SetField(ResourceStrings.Get(34724), ResourceStrings.Get(34649));
                }
                // Each argument goes in at an index read from a setting, so the array length from
                // setting 2012 must exceed every one of those indexes. InstanceHolder143 then
                // fills format 34770 from the array.
                string formatString = ResourceStrings.Get(34770);
                object[] args = new object[ConfigValues.GetInt(2012)];
                args[ConfigValues.GetInt(2016)] = licenseeName;
                args[ConfigValues.GetInt(2020)] = ResourceStrings.Get(34514);
                args[ConfigValues.GetInt(2024)] = CellText(licensee, ConfigValues.GetInt(2028), ResourceStrings.Get(16951));
                args[ConfigValues.GetInt(2032)] = ResourceStrings.Get(34514);
                args[ConfigValues.GetInt(2036)] = CellText(licensee, ConfigValues.GetInt(2040), ResourceStrings.Get(1253));
                args[ConfigValues.GetInt(2044)] = CellText(licensee, ConfigValues.GetInt(2048), ResourceStrings.Get(1262));
                args[ConfigValues.GetInt(2052)] = CellText(licensee, ConfigValues.GetInt(2056), ResourceStrings.Get(1273));
                SetField(ResourceStrings.Get(34747), InstanceHolder143.Invoke(formatString, args));
                SetField(ResourceStrings.Get(7798), CellText(SingletonHolder121.Invoke(), ConfigValues.GetInt(2060), ResourceStrings.Get(30787)));
                SetField(ResourceStrings.Get(31991), CellText(SingletonHolder121.Invoke(), ConfigValues.GetInt(2064), ResourceStrings.Get(34821)));
                SetField(ResourceStrings.Get(34828), ByRefBox.Invoke(ref recordCount));
                SetField(ResourceStrings.Get(34861), CellText(SingletonHolder121.Invoke(), ConfigValues.GetInt(2068), ResourceStrings.Get(15787)));
                SetField(ResourceStrings.Get(34892), SingletonHolder0783.Invoke(ref recordDate, ResourceStrings.Get(34927)));
                SetField(ResourceStrings.Get(34948), preparedBy);
                // The current time is read again for this field, separately from the value behind
                // dateText in the file name.
                now = InstanceHolder094.Invoke();
                SetField(ResourceStrings.Get(34967), SingletonHolder0783.Invoke(ref now, ResourceStrings.Get(34927)));
                // hasContinuation selects the last row index and the row step for the first sheet.
                // row doubles as the data index and the field suffix, so these fields are numbered
                // by record position.
                bool hasContinuation = recordCount > ConfigValues.GetInt(2076);
                int lastRow = hasContinuation ? ConfigValues.GetInt(2092) : ConfigValues.GetInt(2084);
                int rowStep = hasContinuation ? ConfigValues.GetInt(2088) : ConfigValues.GetInt(2080);
                for (int row = ConfigValues.GetInt(2072); row < recordCount && row <= lastRow; row += rowStep)
                {
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(34988), ByRefBox.Invoke(ref row)), CellText(records, row, ResourceStrings.Get(9717)));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(34999), ByRefBox.Invoke(ref row)), CellText(records, row, ResourceStrings.Get(9765)));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(35024), ByRefBox.Invoke(ref row)), CellText(records, row, ResourceStrings.Get(9740)));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(35051), ByRefBox.Invoke(ref row)), CellText(records, row, ResourceStrings.Get(9681)));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(35064), ByRefBox.Invoke(ref row)), CellText(records, row, ResourceStrings.Get(35079)));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(35092), ByRefBox.Invoke(ref row)), CellText(records, row, ResourceStrings.Get(35109)));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(35124), ByRefBox.Invoke(ref row)), CellText(records, row, ResourceStrings.Get(9692)));
                }
                // Saved here before CreateContinuationSheet loads its own template into the shared
                // library object.
                SingletonHolder069.Call(pdfLibrary, outputPath);
                if (hasContinuation)
                {
                    // The sheet count divides the records beyond setting 2096 by setting 2100
                    // using integer division, and a remainder (by setting 2104) at or above
                    // setting 2108 adds setting 2112 more sheets. startRow begins at setting 2116
                    // and moves by setting 2128, which must equal the per-page span of setting
                    // 2200 in CreateContinuationSheet so sheets neither overlap nor skip rows.
                    int remaining = recordCount - ConfigValues.GetInt(2096);
                    pageCount = SingletonHolder1112.Invoke(CeilingRounder.Invoke(SingletonHolder26.Invoke(remaining / ConfigValues.GetInt(2100))));
                    if (remaining % ConfigValues.GetInt(2104) >= ConfigValues.GetInt(2108))
                    {
                        pageCount += ConfigValues.GetInt(2112);
                    }
                    int startRow = ConfigValues.GetInt(2116);
                    for (int page = ConfigValues.GetInt(2120); page <= pageCount; page += ConfigValues.GetInt(2132))
                    {
                        MergeDocuments(CreateContinuationSheet(startRow, recordCount, page, records, dateText), outputPath, ConfigValues.GetInt(2124) != 0);
                        startRow += ConfigValues.GetInt(2128);
                    }
                }
                // After the last merge, the page walk, the eight-setting call and a second save
                // act on the current document, and then the file is opened. InsertRows runs last
                // and only in this branch, so records are stored only when the template loaded.
                for (int page = SingletonHolder030.Call(pdfLibrary); page > ConfigValues.GetInt(2140); page -= ConfigValues.GetInt(2136))
                {
                    InstanceHolder091.Call(pdfLibrary, page);
                }
                Singleton031.Call(pdfLibrary, string.Empty, string.Empty, ConfigValues.GetInt(2144), SingletonHolder0452.Call(pdfLibrary, ConfigValues.GetInt(2148), ConfigValues.GetInt(2152), ConfigValues.GetInt(2156), ConfigValues.GetInt(2160), ConfigValues.GetInt(2164), ConfigValues.GetInt(2168), ConfigValues.GetInt(2172), ConfigValues.GetInt(2176)));
                SingletonHolder069.Call(pdfLibrary, outputPath);
                OpenPdf(outputPath);
                dataHelper.InsertRows(records);
            }
            return outputPath;
        }

        /// <summary>
        /// Fills one continuation sheet from records and returns its path. The path is built from
        /// dateText, resource 35200, the page number and suffix 35211, and it is returned whether
        /// or not the template loaded.
        /// </summary>
        public string CreateContinuationSheet(int startRow, int endRow, int pageNumber, DataTable records, string dateText)
        {
            string templatePath = TextFormatter.Invoke(AppDomainInfo.Call(AppContext.Invoke()), ResourceStrings.Get(35151));
            string outputPath = InstanceHolder144.Invoke(FolderPathGetter.Invoke((Environment.SpecialFolder)ConfigValues.GetInt(2180)), ResourceStrings.Get(34517), SanitizeFileName(SingletonHolder001.Invoke(dateText, ResourceStrings.Get(35200), ByRefBox.Invoke(ref pageNumber), ResourceStrings.Get(35211))));
            if (Singleton027.Call(pdfLibrary, templatePath, string.Empty) == ConfigValues.GetInt(2184))
            {
                int row = startRow;
                int line = ConfigValues.GetInt(2188);
                // The upper row index grows with pageNumber (pageNumber × setting 2200 + setting
                // 2204, inclusive), so which rows land on a sheet depends on the page number as
                // well as on startRow, and endRow still stops at the last record. line restarts at
                // setting 2188 and supplies the field suffix, while row indexes records.
                while (row < endRow && row <= pageNumber * ConfigValues.GetInt(2200) + ConfigValues.GetInt(2204))
                {
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(34988), ByRefBox.Invoke(ref line)), CellText(records, row, ResourceStrings.Get(9717)));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(34999), ByRefBox.Invoke(ref line)), CellText(records, row, ResourceStrings.Get(9765)));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(35024), ByRefBox.Invoke(ref line)), CellText(records, row, ResourceStrings.Get(9740)));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(35051), ByRefBox.Invoke(ref line)), CellText(records, row, ResourceStrings.Get(9681)));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(35064), ByRefBox.Invoke(ref line)), CellText(records, row, ResourceStrings.Get(35079)));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(35092), ByRefBox.Invoke(ref line)), CellText(records, row, ResourceStrings.Get(35109)));
                    SetField(TextFormatter.Invoke(ResourceStrings.Get(35124), ByRefBox.Invoke(ref line)), CellText(records, row, ResourceStrings.Get(9692)));
                    row += ConfigValues.GetInt(2192);
                    line += ConfigValues.GetInt(2196);
                }
                for (int page = SingletonHolder030.Call(pdfLibrary); page > ConfigValues.GetInt(2212); page -= ConfigValues.GetInt(2208))
                {
                    InstanceHolder091.Call(pdfLibrary, page);
                }
                Singleton031.Call(pdfLibrary, string.Empty, string.Empty, ConfigValues.GetInt(2216), SingletonHolder0452.Call(pdfLibrary, ConfigValues.GetInt(2220), ConfigValues.GetInt(2224), ConfigValues.GetInt(2228), ConfigValues.GetInt(2232), ConfigValues.GetInt(2236), ConfigValues.GetInt(2240), ConfigValues.GetInt(2244), ConfigValues.GetInt(2248)));
                SingletonHolder069.Call(pdfLibrary, outputPath);
            }
            return outputPath;
        }

        /// <summary>
        /// Reads a viewer path under key 35242 through a TelvoLio.DataAccess object, and the
        /// finally block passes that object to SingletonHolder119 whether or not the lookup throws.
        /// A stored value that is not a string becomes null through the as cast.
        /// </summary>
        private void OpenPdf(string filePath)
        {
            string viewerPath = string.Empty;
            TelvoLio.DataAccess dataAccess = SingletonHolder070.Invoke();
            try
            {
                viewerPath = (InstanceHolder085.Call(dataAccess, InstanceHolder077.Invoke(), ResourceStrings.Get(35242)) as string);
            }
            finally
            {
                if (dataAccess != null)
                {
                    SingletonHolder119.Call(dataAccess);
                }
            }
            // When StringChecker returns false for the viewer path, the process gets the viewer
            // path and the file path as two separate values; otherwise it gets the file path
            // alone. In both branches a failure to start falls back to SingletonHolder08 with the
            // file path, and SingletonHolder1022 runs on the process afterwards.
            if (!StringChecker.Invoke(viewerPath))
            {
                System.Diagnostics.Process process = SingletonHolder1302.Invoke();
                try
                {
                    // A null path is passed on as an empty string.
                    SingletonHolder1303.Call(SharedHolder05.Call(process), viewerPath ?? string.Empty);
                    SharedHolder23.Call(SharedHolder05.Call(process), filePath ?? string.Empty);
                    SingletonHolder0233.Call(process);
                }
                catch
                {
                    SingletonHolder08.Invoke(filePath ?? string.Empty);
                }
                finally
                {
                    SingletonHolder1022.Call(process);
                }
            }
            else
            {
                System.Diagnostics.Process process = SingletonHolder1302.Invoke();
                try
                {
                    SingletonHolder1303.Call(SharedHolder05.Call(process), filePath ?? string.Empty);
                    SingletonHolder0233.Call(process);
                }
                catch
                {
                    SingletonHolder08.Invoke(filePath ?? string.Empty);
                }
                finally
                {
                    SingletonHolder1022.Call(process);
                }
            }
        }
    }
}

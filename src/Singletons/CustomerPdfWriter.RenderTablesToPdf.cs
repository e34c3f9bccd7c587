/*
 * Fills a PDF template with values from a customer table and an item table, saves it under a
 * generated file name and passes the saved path to OpenDocument. RenderTablesToPdf first ensures a
 * folder and builds the output path from the current time, documentNumber and an item-table value.
 * It continues only when the template call on the pdfLibrary field returns the expected constant.
 * It then places a page-sized element, falling back to a customer-table source if that throws.
 * Next it writes the customer, date and per-row item fields, works out subtotal, tax and total,
 * and saves. The PDF steps act on the one pdfLibrary field, so their order matters.
 */
namespace Singletons
{
    using System;
    using DebenuPDFLibraryDLL1011;
    
    
    internal partial class CustomerPdfWriter : IDisposable
    {
        
        /// <summary>
        /// Takes documentNumber for both the file name and a document field, and uses extraCharge
        /// as a flat amount added to the total. itemPrice is applied to every item row, so the
        /// subtotal depends on the item table's row count and not on any per-row price column.
        /// Nothing is written when the template step fails.
        /// </summary>
        public void RenderTablesToPdf(System.Data.DataTable customerTable, System.Data.DataTable itemTable, string documentNumber, double extraCharge, double itemPrice)
        {
            // The folder test and the call in its body both append string resource 8218 to a
            // FolderLocator path; the same resource later serves as subFolder in outputPath. The
            // output folder should exist before the save.
            if (!InstanceHolder332.Invoke(InstanceHolder10910.Invoke(FolderLocator.Invoke(((System.Environment.SpecialFolder)(IntConstants.GetFlag(12976)))), StringResources.GetString(8218))))
            {
                // createdFolder is not read again; the call matters only for its effect.
                System.IO.DirectoryInfo createdFolder = InstanceHolder0066.Invoke(InstanceHolder10910.Invoke(FolderLocator.Invoke(((System.Environment.SpecialFolder)(IntConstants.GetFlag(12980)))), StringResources.GetString(8218)));
            }
            // The template path joins the InstanceHolder0506 result over Jasper with resource
            // 8265. It is opened later by SingletonHolder1095.
            string templatePath = InstanceHolder10910.Invoke(InstanceHolder0506.Call(Jasper.Invoke()), StringResources.GetString(8265));
            string baseFolder = FolderLocator.Invoke(((System.Environment.SpecialFolder)(IntConstants.GetFlag(12984))));
            string subFolder = StringResources.GetString(8218);
            // Holds the pieces of the output file name, which InstanceHolder1008 joins into one
            // string below.
            string[] nameParts = new string[IntConstants.GetFlag(12988)];
            // firstParts refers to the same array object as nameParts, so the write through
            // firstParts fills a slot of nameParts.
            string[] firstParts = nameParts;
            int firstIndex = IntConstants.GetFlag(12992);
            string outputPath;
            // Captures the time once for the file name. It is read again before the date field, so
            // the two values can differ slightly.
            System.DateTime now = SingletonHolder0765.Invoke();
            firstParts[firstIndex] = InstanceHolder0594.Invoke(ref now, StringResources.GetString(785));
            nameParts[IntConstants.GetFlag(12996)] = StringResources.GetString(629);
            nameParts[IntConstants.GetFlag(13000)] = documentNumber;
            nameParts[IntConstants.GetFlag(13004)] = StringResources.GetString(629);
            // This name piece comes from the item table at a row chosen by a constant. An empty
            // item table would make this lookup fail before any PDF work starts.
            nameParts[IntConstants.GetFlag(13008)] = StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(itemTable), IntConstants.GetFlag(13012)), StringResources.GetString(26368)));
            nameParts[IntConstants.GetFlag(13016)] = StringResources.GetString(8310);
            // NormalizeText runs on the joined file name only; baseFolder and subFolder are
            // combined around it unchanged.
            outputPath = SingletonHolder1113.Invoke(baseFolder, subFolder, NormalizeText(InstanceHolder1008.Invoke(nameParts)));
            // When the template call returns anything other than the GetFlag(13020) constant, the
            // whole block is skipped, and the method returns without saving or opening anything.
            if ((SingletonHolder1095.Call(pdfLibrary, templatePath, "") == IntConstants.GetFlag(13020)))
            {
                double subtotal;
                double taxRate;
                double taxAmount;
                double total;
                double imageWidth;
                double imageHeight;
                int imageId;
                double fileImageWidth;
                double fileImageHeight;
                // This first attempt uses a source fetched through dbConnection. Any exception
                // thrown anywhere in the block, including during sizing or drawing, sends control
                // to the catch branch.
                try
                {
                    // The InstanceHolder0136 result is passed to PdfDocumentInfo, and that value
                    // is handed to SingletonHolder0732 before the page readers are queried.
                    SingletonHolder0732.Call(pdfLibrary, PdfDocumentInfo.Call(pdfLibrary, InstanceHolder0136.Call(dbConnection, IntConstants.GetFlag(13024), IntConstants.GetFlag(13028)), IntConstants.GetFlag(13032)));
                    SingletonHolder0176.Call(pdfLibrary, IntConstants.GetFlag(13036));
                    // Each dimension is a page reading divided by one constant and multiplied by
                    // another, so it scales with the page. For example, a reading of 600 with a
                    // divisor of 100 and a multiplier of 20 gives 120.
                    imageWidth = ((PdfPageWidthReader.Call(pdfLibrary) / ((double)(IntConstants.GetDouble(13040)))) 
                                * ((double)(IntConstants.GetDouble(13048))));
                    imageHeight = ((InstanceHolder132.Call(pdfLibrary) / ((double)(IntConstants.GetDouble(13056)))) 
                                * ((double)(IntConstants.GetDouble(13064))));
                    // Draws at two constant coordinates using the scaled width and height computed
                    // just above.
                    InstanceHolder1266.Call(pdfLibrary, ((double)(IntConstants.GetDouble(13072))), ((double)(IntConstants.GetDouble(13080))), imageWidth, imageHeight);
                }
                catch
                {
                    // imageId starts at a constant, so it keeps that value when the customer
                    // column fails the check and nothing is drawn.
                    imageId = IntConstants.GetFlag(13088);
                    // The fallback runs only when SingletonHolder0036 returns false for the
                    // customer column named by resource 131160. When it returns true, the
                    // exception is swallowed and no element is placed.
                    if (!SingletonHolder0036.Invoke(StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(customerTable), IntConstants.GetFlag(13092)), StringResources.GetString(131160)))))
                    {
                        // The source is built from a prefix resource joined to the customer column
                        // value. It repeats the try block's select, size and draw steps with its
                        // own constants. An exception here leaves the method.
                        imageId = PdfTextWriter.Call(pdfLibrary, InstanceHolder10910.Invoke(StringResources.GetString(130980), StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(customerTable), IntConstants.GetFlag(13096)), StringResources.GetString(131160)))), IntConstants.GetFlag(13100));
                        int selectResult = SingletonHolder0732.Call(pdfLibrary, imageId);
                        SingletonHolder0176.Call(pdfLibrary, IntConstants.GetFlag(13104));
                        fileImageWidth = ((PdfPageWidthReader.Call(pdfLibrary) / ((double)(IntConstants.GetDouble(13108)))) 
                                    * ((double)(IntConstants.GetDouble(13116))));
                        fileImageHeight = ((InstanceHolder132.Call(pdfLibrary) / ((double)(IntConstants.GetDouble(13124)))) 
                                    * ((double)(IntConstants.GetDouble(13132))));
                        int drawResult = InstanceHolder1266.Call(pdfLibrary, ((double)(IntConstants.GetDouble(13140))), ((double)(IntConstants.GetDouble(13148))), fileImageWidth, fileImageHeight);
                    }
                }
                // This field reads from the table returned by SingletonHolder0242, not from either
                // parameter.
                int fieldResult1 = StaticHolder107.Call(pdfLibrary, StringResources.GetString(8325), StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(SingletonHolder0242.Invoke()), IntConstants.GetFlag(13156)), StringResources.GetString(8336))));
                // Each of these five customer fields gets a label resource joined to the column
                // value when SingletonHolder0036 returns false for that value, and string.Empty
                // otherwise. A field is therefore written even when its column gives nothing.
                StaticHolder107.Call(pdfLibrary, StringResources.GetString(8355), (!SingletonHolder0036.Invoke(StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(customerTable), IntConstants.GetFlag(13160)), StringResources.GetString(8362)))) ? InstanceHolder10910.Invoke(StringResources.GetString(8373), StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(customerTable), IntConstants.GetFlag(13164)), StringResources.GetString(8362)))) : string.Empty));
                int fieldResult2 = StaticHolder107.Call(pdfLibrary, StringResources.GetString(8392), (!SingletonHolder0036.Invoke(StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(customerTable), IntConstants.GetFlag(13168)), StringResources.GetString(8403)))) ? InstanceHolder10910.Invoke(StringResources.GetString(8418), StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(customerTable), IntConstants.GetFlag(13172)), StringResources.GetString(8403)))) : string.Empty));
                int fieldResult3 = StaticHolder107.Call(pdfLibrary, StringResources.GetString(8435), (!SingletonHolder0036.Invoke(StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(customerTable), IntConstants.GetFlag(13176)), StringResources.GetString(8442)))) ? InstanceHolder10910.Invoke(StringResources.GetString(8453), StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(customerTable), IntConstants.GetFlag(13180)), StringResources.GetString(8442)))) : string.Empty));
                int fieldResult4 = StaticHolder107.Call(pdfLibrary, StringResources.GetString(8470), (!SingletonHolder0036.Invoke(StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(customerTable), IntConstants.GetFlag(13184)), StringResources.GetString(8485)))) ? InstanceHolder10910.Invoke(StringResources.GetString(8496), StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(customerTable), IntConstants.GetFlag(13188)), StringResources.GetString(8485)))) : string.Empty));
                int fieldResult5 = StaticHolder107.Call(pdfLibrary, StringResources.GetString(8539), (!SingletonHolder0036.Invoke(StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(customerTable), IntConstants.GetFlag(13192)), StringResources.GetString(8554)))) ? InstanceHolder10910.Invoke(StringResources.GetString(8565), StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(customerTable), IntConstants.GetFlag(13196)), StringResources.GetString(8554)))) : string.Empty));
                // dateLibrary and the later local aliases hold the same pdfLibrary reference. They
                // do not create separate library instances.
                DebenuPDFLibraryDLL1011.PDFLibrary dateLibrary = pdfLibrary;
                string dateFieldName = StringResources.GetString(8606);
                // Re-reads the time, so the date field shows the render moment and may not match
                // the timestamp in the file name.
                now = SingletonHolder0765.Invoke();
                int dateResult = StaticHolder107.Call(dateLibrary, dateFieldName, InstanceHolder0594.Invoke(ref now, StringResources.GetString(2262)));
                StaticHolder107.Call(pdfLibrary, StringResources.GetString(8615), documentNumber);
                StaticHolder107.Call(pdfLibrary, StringResources.GetString(8630), StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(itemTable), IntConstants.GetFlag(13200)), StringResources.GetString(26368))));
                int fieldResult6 = StaticHolder107.Call(pdfLibrary, StringResources.GetString(8647), StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(itemTable), IntConstants.GetFlag(13204)), StringResources.GetString(26399))));
                DebenuPDFLibraryDLL1011.PDFLibrary lineLibrary = pdfLibrary;
                string lineFieldName = StringResources.GetString(1155);
                // The summary line joins three columns from one item row chosen by a constant,
                // with separator resources between them.
                string[] lineParts = new string[IntConstants.GetFlag(13208)];
                lineParts[IntConstants.GetFlag(13212)] = StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(itemTable), IntConstants.GetFlag(13216)), StringResources.GetString(26473)));
                lineParts[IntConstants.GetFlag(13220)] = StringResources.GetString(651);
                lineParts[IntConstants.GetFlag(13224)] = StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(itemTable), IntConstants.GetFlag(13228)), StringResources.GetString(26504)));
                lineParts[IntConstants.GetFlag(13232)] = StringResources.GetString(626);
                lineParts[IntConstants.GetFlag(13236)] = StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(itemTable), IntConstants.GetFlag(13240)), StringResources.GetString(26537)));
                StaticHolder107.Call(lineLibrary, lineFieldName, InstanceHolder1008.Invoke(lineParts));
                int rowIndex = IntConstants.GetFlag(13244);
                // The row count is re-read on every pass. The step and start come from constants,
                // and each row fills three fields whose names end in a number derived from
                // rowIndex.
                for (
                ; (rowIndex 
                            < InstanceHolder0583.Call(InstanceHolder713.Call(itemTable))); 
                    rowIndex = (rowIndex + IntConstants.GetFlag(13292)))
                {
                    // When the column named by 49592 passes the SingletonHolder0036 check, the
                    // item name becomes column 11050, a separator and column 49592. Otherwise it
                    // is column 11050 alone.
                    string itemName = (!SingletonHolder0036.Invoke(StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(itemTable), rowIndex), StringResources.GetString(49592)))) ? SingletonHolder1113.Invoke(StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(itemTable), rowIndex), StringResources.GetString(11050))), StringResources.GetString(860), StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(itemTable), rowIndex), StringResources.GetString(49592)))) : StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(itemTable), rowIndex), StringResources.GetString(11050))));
                    DebenuPDFLibraryDLL1011.PDFLibrary firstFieldLibrary = pdfLibrary;
                    string firstFieldPrefix = StringResources.GetString(131173);
                    // The field suffix is rowIndex plus a constant offset and is turned into text
                    // by SingletonHolder078. The offsets must match the numbered field names in
                    // the template, or the writes will target fields that do not exist.
                    int lineNumber = (rowIndex + IntConstants.GetFlag(13248));
                    int firstFieldResult = StaticHolder107.Call(firstFieldLibrary, InstanceHolder10910.Invoke(firstFieldPrefix, SingletonHolder078.Invoke(ref lineNumber)), StringResources.GetString(4813));
                    DebenuPDFLibraryDLL1011.PDFLibrary detailFieldLibrary = pdfLibrary;
                    string detailFieldPrefix = StringResources.GetString(131182);
                    lineNumber = (rowIndex + IntConstants.GetFlag(13252));
                    string detailFieldName = InstanceHolder10910.Invoke(detailFieldPrefix, SingletonHolder078.Invoke(ref lineNumber));
                    // The detail text joins the item name with three further columns of the same
                    // row, separated by resources 626 and 8702.
                    string[] detailParts = new string[IntConstants.GetFlag(13256)];
                    detailParts[IntConstants.GetFlag(13260)] = itemName;
                    detailParts[IntConstants.GetFlag(13264)] = StringResources.GetString(626);
                    detailParts[IntConstants.GetFlag(13268)] = StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(itemTable), rowIndex), StringResources.GetString(11075)));
                    detailParts[IntConstants.GetFlag(13272)] = StringResources.GetString(626);
                    detailParts[IntConstants.GetFlag(13276)] = StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(itemTable), rowIndex), StringResources.GetString(11134)));
                    detailParts[IntConstants.GetFlag(13280)] = StringResources.GetString(8702);
                    detailParts[IntConstants.GetFlag(13284)] = StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(itemTable), rowIndex), StringResources.GetString(11086)));
                    int detailFieldResult = StaticHolder107.Call(detailFieldLibrary, detailFieldName, InstanceHolder1008.Invoke(detailParts));
                    DebenuPDFLibraryDLL1011.PDFLibrary priceFieldLibrary = pdfLibrary;
                    string priceFieldPrefix = StringResources.GetString(131203);
                    lineNumber = (rowIndex + IntConstants.GetFlag(13288));
                    // Every row's price field shows the same itemPrice, formatted with resource
                    // 8730 like the other money amounts.
                    int priceFieldResult = StaticHolder107.Call(priceFieldLibrary, InstanceHolder10910.Invoke(priceFieldPrefix, SingletonHolder078.Invoke(ref lineNumber)), SingletonHolder1262.Invoke(StringResources.GetString(8730), ((object)(itemPrice))));
                }
                // For example, an itemPrice of 10.0 with three item rows gives a subtotal of 30.0.
                subtotal = (itemPrice * ((double)(InstanceHolder0583.Call(InstanceHolder713.Call(itemTable)))));
                // The tax rate comes from a customer column converted by RowCountFormatter when
                // SingletonHolder0036 returns false for that column. Otherwise it falls back to
                // the GetDouble(13300) default.
                taxRate = ((!SingletonHolder0036.Invoke(StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(customerTable), IntConstants.GetFlag(13296)), StringResources.GetString(8761)))) ? RowCountFormatter.Invoke(StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(customerTable), IntConstants.GetFlag(13308)), StringResources.GetString(8761)))) : ((double)(IntConstants.GetDouble(13300)))));
                // The rate is scaled by the GetDouble(13312) factor before it is applied.
                // Continuing the example, taxAmount is 30.0 times taxRate times that factor, and
                // total then adds extraCharge.
                taxAmount = (subtotal * (taxRate * ((double)(IntConstants.GetDouble(13312)))));
                total = (subtotal + taxAmount + extraCharge);
                int subtotalResult = StaticHolder107.Call(pdfLibrary, StringResources.GetString(8772), SingletonHolder1262.Invoke(StringResources.GetString(8730), ((object)(subtotal))));
                // The rate uses format resource 8804, unlike the other amounts, which use 8730.
                int taxRateResult = StaticHolder107.Call(pdfLibrary, StringResources.GetString(8789), SingletonHolder1262.Invoke(StringResources.GetString(8804), ((object)(taxRate))));
                StaticHolder107.Call(pdfLibrary, StringResources.GetString(8825), SingletonHolder1262.Invoke(StringResources.GetString(8730), ((object)(taxAmount))));
                StaticHolder107.Call(pdfLibrary, StringResources.GetString(8842), SingletonHolder1262.Invoke(StringResources.GetString(8730), ((object)(extraCharge))));
                int totalResult = StaticHolder107.Call(pdfLibrary, StringResources.GetString(8859), SingletonHolder1262.Invoke(StringResources.GetString(8730), ((object)(total))));
                int fieldResult7 = StaticHolder107.Call(pdfLibrary, StringResources.GetString(8870), StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(customerTable), IntConstants.GetFlag(13320)), StringResources.GetString(8881))));
                // This call gets two empty strings, a constant and the SingletonHolder0034 result
                // computed from eight constants. It runs after every field write and before the
                // save.
                InstanceHolder1369.Call(pdfLibrary, "", "", IntConstants.GetFlag(13324), SingletonHolder0034.Call(pdfLibrary, IntConstants.GetFlag(13328), IntConstants.GetFlag(13332), IntConstants.GetFlag(13336), IntConstants.GetFlag(13340), IntConstants.GetFlag(13344), IntConstants.GetFlag(13348), IntConstants.GetFlag(13352), IntConstants.GetFlag(13356)));
                int saveResult = Plover.Call(pdfLibrary, outputPath);
                // OpenDocument receives outputPath whatever value saveResult holds.
                OpenDocument(outputPath);
            }
        }
    }
}

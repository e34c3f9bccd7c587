/*
 * Fills a PDF template through the Debenu PDF Library object held in pdfLibrary and saves it to a
 * path built from a special folder, a folder name and a generated file name. GenerateReport may
 * first create a folder, then builds the file name from the current time, the document number and
 * an item cell. It goes on only when loading the template returns the expected code. It then
 * places an image, writes customer, date, item and per-row values, and computes subtotal, tax and
 * total from unitPrice, shipping and a customer tax rate. Finally it saves the file and passes the
 * path to OpenSupportMail. The pdfLibrary and logoImage fields are shared with the rest of the
 * partial class.
 */
namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : System.IDisposable
    {
        /// <summary>
        /// Every table read here uses the same nested chain, which takes a table, a row index and a
        /// column name from ResourceStrings and yields a string. customerTable is read only at
        /// fixed rows, while itemTable is read at fixed rows and at every row in the loop. shipping
        /// is added to the total without tax. unitPrice is used both as each row's price and for
        /// the subtotal. If the template load check fails, nothing is saved and OpenSupportMail is
        /// not called.
        /// </summary>
        public void GenerateReport(System.Data.DataTable customerTable, System.Data.DataTable itemTable, string documentNumber, double shipping, double unitPrice)
        {
            // The check runs on a special folder path combined with a resource-string name. Only
            // when that check returns false does the combined path go to the helper that returns a
            // DirectoryInfo.
            if (!DefaultHolder06.Invoke(Holder059.Invoke(SingletonHolder0652.Invoke((System.Environment.SpecialFolder)EmbeddedBlob.ReadInt32(6644)), ResourceStrings.Get(26656))))
            {
                System.IO.DirectoryInfo createdFolder = SingletonHolder1142.Invoke(Holder059.Invoke(SingletonHolder0652.Invoke((System.Environment.SpecialFolder)EmbeddedBlob.ReadInt32(6648)), ResourceStrings.Get(26656)));
            }

            // The template path is a resource-string name combined onto a base path from an
            // instance helper. Only the load call at the if below reads it.
            string templatePath = Holder059.Invoke(InstanceHolder37.Call(SelfInstanceHolder054.Invoke()), ResourceStrings.Get(26703));
            string documentsFolder = SingletonHolder0652.Invoke((System.Environment.SpecialFolder)EmbeddedBlob.ReadInt32(6652));
            string reportFolderName = ResourceStrings.Get(26656);
            // The parts array is sized from the embedded data and filled slot by slot. nameParts
            // is the same array under a second name, so the date written through it lands in
            // fileNameParts. Any slot left unfilled stays null when the parts are joined.
            string[] fileNameParts = new string[EmbeddedBlob.ReadInt32(6656)];
            string[] nameParts = fileNameParts;
            int dateIndex = EmbeddedBlob.ReadInt32(6660);
            string outputPath;
            System.DateTime now = SingletonHolder015.Invoke();
            // now is passed by ref to the formatter along with a format string. The clock is read
            // again later for the date value, so that value can differ from the one in the file
            // name.
            nameParts[dateIndex] = Archive.Invoke(ref now, ResourceStrings.Get(4633));
            fileNameParts[EmbeddedBlob.ReadInt32(6664)] = ResourceStrings.Get(4530);
            fileNameParts[EmbeddedBlob.ReadInt32(6668)] = documentNumber;
            fileNameParts[EmbeddedBlob.ReadInt32(6672)] = ResourceStrings.Get(4530);
            // One cell of itemTable, at a row index from the embedded data, becomes part of the
            // file name. It sits alongside documentNumber and the separator strings.
            fileNameParts[EmbeddedBlob.ReadInt32(6676)] = SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(itemTable), EmbeddedBlob.ReadInt32(6680)), ResourceStrings.Get(26748)));
            fileNameParts[EmbeddedBlob.ReadInt32(6684)] = ResourceStrings.Get(26779);
            // Only the joined file name goes through CleanFileName. The folder and folder name are
            // combined as they are.
            outputPath = DefaultHolder119.Invoke(documentsFolder, reportFolderName, CleanFileName(StringJoiner.Invoke(fileNameParts)));
            // The template is loaded with an empty second argument, and the return code is
            // compared to a value from the embedded data. Any other code skips the whole fill,
            // save and mail sequence, and the caller gets no exception or result to show it.
            if (SharedHolder22.Call(pdfLibrary, templatePath, "") == EmbeddedBlob.ReadInt32(6688))
            {
                double subtotal;
                double taxRate;
                double tax;
                double total;
                double logoWidth;
                double logoHeight;
                int logoImageId;
                double fallbackWidth;
                double fallbackHeight;
                // The try covers selecting, placing and sizing an image built from the logoImage
                // field. If any step throws, the catch turns to an image named in customerTable
                // instead.
                try
                {
                    int selectResult = SingletonHolder081.Call(pdfLibrary, InstanceHolder01.Call(pdfLibrary, PdfRectBuilder.Call(logoImage, EmbeddedBlob.ReadInt32(6692), EmbeddedBlob.ReadInt32(6696)), EmbeddedBlob.ReadInt32(6700)));
                    int originResult = SelfInstanceHolder069.Call(pdfLibrary, EmbeddedBlob.ReadInt32(6704));
                    // Width and height are each the size read back from the library, divided by
                    // one embedded double and multiplied by another. Each dimension is scaled by
                    // its own pair of constants before the draw call places the image at an
                    // embedded position.
                    logoWidth = PdfWidthReader.Call(pdfLibrary) / EmbeddedBlob.ReadDouble(6708) * EmbeddedBlob.ReadDouble(6716);
                    logoHeight = SelfInstanceHolder074.Call(pdfLibrary) / EmbeddedBlob.ReadDouble(6724) * EmbeddedBlob.ReadDouble(6732);
                    int drawResult = Holder071.Call(pdfLibrary, EmbeddedBlob.ReadDouble(6740), EmbeddedBlob.ReadDouble(6748), logoWidth, logoHeight);
                }
                catch
                {
                    // logoImageId starts at an embedded default. It is replaced only when the
                    // check on the customer cell returns false; otherwise no fallback image is
                    // loaded or drawn and the fill continues.
                    logoImageId = EmbeddedBlob.ReadInt32(6756);
                    if (!DefaultHolder99.Invoke(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(customerTable), EmbeddedBlob.ReadInt32(6760)), ResourceStrings.Get(26794)))))
                    {
                        // The fallback path is a resource-string base combined with the customer
                        // cell. The loaded id then goes through the same select, origin, scale and
                        // draw steps as the try block, using its own constants. Exceptions thrown
                        // here are not caught.
                        logoImageId = SingletonHolder0812.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.Get(26476), SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(customerTable), EmbeddedBlob.ReadInt32(6764)), ResourceStrings.Get(26794)))), EmbeddedBlob.ReadInt32(6768));
                        int fallbackSelectResult = SingletonHolder081.Call(pdfLibrary, logoImageId);
                        int fallbackOriginResult = SelfInstanceHolder069.Call(pdfLibrary, EmbeddedBlob.ReadInt32(6772));
                        fallbackWidth = PdfWidthReader.Call(pdfLibrary) / EmbeddedBlob.ReadDouble(6776) * EmbeddedBlob.ReadDouble(6784);
                        fallbackHeight = SelfInstanceHolder074.Call(pdfLibrary) / EmbeddedBlob.ReadDouble(6792) * EmbeddedBlob.ReadDouble(6800);
                        int fallbackDrawResult = Holder071.Call(pdfLibrary, EmbeddedBlob.ReadDouble(6808), EmbeddedBlob.ReadDouble(6816), fallbackWidth, fallbackHeight);
                    }
                }

                // Each of these calls passes pdfLibrary, a name from ResourceStrings and a text
                // value. This first value comes from the table returned by DefaultHolder05, not
                // from either parameter.
                int headerFieldResult = SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(26807), SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(DefaultHolder05.Invoke()), EmbeddedBlob.ReadInt32(6824)), ResourceStrings.Get(1219))));
                // When the check on the customer cell returns false, the value written is a
                // resource-string prefix combined with that cell. Otherwise an empty string is
                // written under the name.
                int customerField1Result = SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(26818), !DefaultHolder99.Invoke(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(customerTable), EmbeddedBlob.ReadInt32(6828)), ResourceStrings.Get(26825)))) ? Holder059.Invoke(ResourceStrings.Get(26836), SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(customerTable), EmbeddedBlob.ReadInt32(6832)), ResourceStrings.Get(26825)))) : string.Empty);
                int customerField2Result = SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(24820), !DefaultHolder99.Invoke(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(customerTable), EmbeddedBlob.ReadInt32(6836)), ResourceStrings.Get(26855)))) ? Holder059.Invoke(ResourceStrings.Get(26870), SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(customerTable), EmbeddedBlob.ReadInt32(6840)), ResourceStrings.Get(26855)))) : string.Empty);
                int customerField3Result = SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(26887), !DefaultHolder99.Invoke(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(customerTable), EmbeddedBlob.ReadInt32(6844)), ResourceStrings.Get(26894)))) ? Holder059.Invoke(ResourceStrings.Get(26905), SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(customerTable), EmbeddedBlob.ReadInt32(6848)), ResourceStrings.Get(26894)))) : string.Empty);
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(26922), !DefaultHolder99.Invoke(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(customerTable), EmbeddedBlob.ReadInt32(6852)), ResourceStrings.Get(26937)))) ? Holder059.Invoke(ResourceStrings.Get(26948), SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(customerTable), EmbeddedBlob.ReadInt32(6856)), ResourceStrings.Get(26937)))) : string.Empty);
                int customerField5Result = SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(26991), !DefaultHolder99.Invoke(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(customerTable), EmbeddedBlob.ReadInt32(6860)), ResourceStrings.Get(27006)))) ? Holder059.Invoke(ResourceStrings.Get(27017), SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(customerTable), EmbeddedBlob.ReadInt32(6864)), ResourceStrings.Get(27006)))) : string.Empty);
                DebenuPDFLibraryDLL1011.PDFLibrary dateLibrary = pdfLibrary;
                string dateFieldName = ResourceStrings.Get(6757);
                now = SingletonHolder015.Invoke();
                // The clock is read again here and formatted with a different format string from
                // the one used in the file name.
                SingletonHolder056.Call(dateLibrary, dateFieldName, Archive.Invoke(ref now, ResourceStrings.Get(17712)));
                int documentNumberResult = SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(27058), documentNumber);
                // These two item values come from fixed rows of itemTable, separate from the
                // per-row loop below.
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(27073), SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(itemTable), EmbeddedBlob.ReadInt32(6868)), ResourceStrings.Get(26748))));
                int itemFieldResult = SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(25781), SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(itemTable), EmbeddedBlob.ReadInt32(6872)), ResourceStrings.Get(27090))));
                DebenuPDFLibraryDLL1011.PDFLibrary addressLibrary = pdfLibrary;
                string addressFieldName = ResourceStrings.Get(6781);
                // Three item cells from fixed rows are interleaved with two resource-string
                // separators. They are joined in the order set by the embedded slot indices and
                // written under one name.
                string[] addressParts = new string[EmbeddedBlob.ReadInt32(6876)];
                addressParts[EmbeddedBlob.ReadInt32(6880)] = SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(itemTable), EmbeddedBlob.ReadInt32(6884)), ResourceStrings.Get(27127)));
                addressParts[EmbeddedBlob.ReadInt32(6888)] = ResourceStrings.Get(1199);
                addressParts[EmbeddedBlob.ReadInt32(6892)] = SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(itemTable), EmbeddedBlob.ReadInt32(6896)), ResourceStrings.Get(27158)));
                addressParts[EmbeddedBlob.ReadInt32(6900)] = ResourceStrings.Get(1196);
                addressParts[EmbeddedBlob.ReadInt32(6904)] = SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(itemTable), EmbeddedBlob.ReadInt32(6908)), ResourceStrings.Get(27191)));
                SingletonHolder056.Call(addressLibrary, addressFieldName, StringJoiner.Invoke(addressParts));
                // The loop starts at an embedded index and runs while rowIndex is below the row
                // count, which is re-read on every pass. The step size also comes from the
                // embedded data.
                int rowIndex = EmbeddedBlob.ReadInt32(6912);
                while (rowIndex < SingletonHolder120.Call(ComboDataSource.Call(itemTable)))
                {
                    // When the check on the second column returns false, the description combines
                    // the first column, a separator and the second column. Otherwise it is the
                    // first column alone.
                    string description = !DefaultHolder99.Invoke(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(itemTable), rowIndex), ResourceStrings.Get(9541)))) ? DefaultHolder119.Invoke(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(itemTable), rowIndex), ResourceStrings.Get(9465))), ResourceStrings.Get(14207), SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(itemTable), rowIndex), ResourceStrings.Get(9541)))) : SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(itemTable), rowIndex), ResourceStrings.Get(9465)));
                    DebenuPDFLibraryDLL1011.PDFLibrary quantityLibrary = pdfLibrary;
                    string quantityFieldPrefix = ResourceStrings.Get(27220);
                    // Each per-row name is a resource-string prefix plus rowIndex shifted by an
                    // embedded offset and turned into text. Name numbering therefore follows that
                    // offset rather than rowIndex itself.
                    int rowNumber = rowIndex + EmbeddedBlob.ReadInt32(6916);
                    // Every row gets the same quantity text, a resource string, rather than a
                    // value from itemTable.
                    int quantityResult = SingletonHolder056.Call(quantityLibrary, Holder059.Invoke(quantityFieldPrefix, SingletonHolder138.Invoke(ref rowNumber)), ResourceStrings.Get(5841));
                    DebenuPDFLibraryDLL1011.PDFLibrary descriptionLibrary = pdfLibrary;
                    string descriptionFieldPrefix = ResourceStrings.Get(27229);
                    rowNumber = rowIndex + EmbeddedBlob.ReadInt32(6920);
                    string descriptionFieldName = Holder059.Invoke(descriptionFieldPrefix, SingletonHolder138.Invoke(ref rowNumber));
                    // The description value joins description with three more cells of the same
                    // row and separator strings. The order is set by the embedded slot indices.
                    string[] descriptionParts = new string[EmbeddedBlob.ReadInt32(6924)];
                    descriptionParts[EmbeddedBlob.ReadInt32(6928)] = description;
                    descriptionParts[EmbeddedBlob.ReadInt32(6932)] = ResourceStrings.Get(1196);
                    descriptionParts[EmbeddedBlob.ReadInt32(6936)] = SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(itemTable), rowIndex), ResourceStrings.Get(9507)));
                    descriptionParts[EmbeddedBlob.ReadInt32(6940)] = ResourceStrings.Get(1196);
                    descriptionParts[EmbeddedBlob.ReadInt32(6944)] = SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(itemTable), rowIndex), ResourceStrings.Get(9579)));
                    descriptionParts[EmbeddedBlob.ReadInt32(6948)] = ResourceStrings.Get(27250);
                    descriptionParts[EmbeddedBlob.ReadInt32(6952)] = SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(itemTable), rowIndex), ResourceStrings.Get(9409)));
                    int descriptionResult = SingletonHolder056.Call(descriptionLibrary, descriptionFieldName, StringJoiner.Invoke(descriptionParts));
                    DebenuPDFLibraryDLL1011.PDFLibrary priceLibrary = pdfLibrary;
                    string priceFieldPrefix = ResourceStrings.Get(27263);
                    rowNumber = rowIndex + EmbeddedBlob.ReadInt32(6956);
                    // Every row gets the same price: unitPrice formatted with a resource-string
                    // format, whatever the item cells hold.
                    SingletonHolder056.Call(priceLibrary, Holder059.Invoke(priceFieldPrefix, SingletonHolder138.Invoke(ref rowNumber)), SingletonHolder088.Invoke(ResourceStrings.Get(5363), (object)unitPrice));
                    rowIndex += EmbeddedBlob.ReadInt32(6960);
                }

                // The subtotal multiplies unitPrice by the row count rather than summing
                // quantities. With unitPrice 10 and 3 item rows it is 30; an empty itemTable gives
                // 0.
                subtotal = unitPrice * SingletonHolder120.Call(ComboDataSource.Call(itemTable));
                // When the check on the customer cell returns false, the tax rate is parsed from
                // that cell. Otherwise an embedded default is used.
                taxRate = !DefaultHolder99.Invoke(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(customerTable), EmbeddedBlob.ReadInt32(6964)), ResourceStrings.Get(27272)))) ? OneSentinel.Invoke(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(customerTable), EmbeddedBlob.ReadInt32(6976)), ResourceStrings.Get(27272)))) : EmbeddedBlob.ReadDouble(6968);
                // The rate is multiplied by an embedded factor before it is applied to the
                // subtotal. Shipping is not part of the taxed amount.
                tax = subtotal * (taxRate * EmbeddedBlob.ReadDouble(6980));
                // For example, a subtotal of 30, tax of 3 and shipping of 5 give a total of 38.
                total = subtotal + tax + shipping;
                // Subtotal, tax, shipping and total share one format string; the tax rate uses its
                // own.
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(5423), SingletonHolder088.Invoke(ResourceStrings.Get(5363), (object)subtotal));
                int taxRateResult = SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(27283), SingletonHolder088.Invoke(ResourceStrings.Get(27298), (object)taxRate));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(27319), SingletonHolder088.Invoke(ResourceStrings.Get(5363), (object)tax));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(26274), SingletonHolder088.Invoke(ResourceStrings.Get(5363), (object)shipping));
                int totalResult = SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(6790), SingletonHolder088.Invoke(ResourceStrings.Get(5363), (object)total));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(27336), SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(customerTable), EmbeddedBlob.ReadInt32(6988)), ResourceStrings.Get(27347))));
                // This call runs on the loaded document before the save. It takes two empty
                // strings, an embedded value, and the result of a call built from eight embedded
                // integers.
                int protectResult = InstanceHolder51.Call(pdfLibrary, "", "", EmbeddedBlob.ReadInt32(6992), InstanceHolder09.Call(pdfLibrary, EmbeddedBlob.ReadInt32(6996), EmbeddedBlob.ReadInt32(7000), EmbeddedBlob.ReadInt32(7004), EmbeddedBlob.ReadInt32(7008), EmbeddedBlob.ReadInt32(7012), EmbeddedBlob.ReadInt32(7016), EmbeddedBlob.ReadInt32(7020), EmbeddedBlob.ReadInt32(7024)));
                // The document is written to outputPath, the path built near the top from the
                // folder, folder name and cleaned file name.
                int saveResult = SelfInstanceHolder035.Call(pdfLibrary, outputPath);
                // OpenSupportMail receives the same path the save call used.
                OpenSupportMail(outputPath);
            }
        }
    }
}

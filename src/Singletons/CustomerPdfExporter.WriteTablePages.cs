/*
 * Fills a PDF template with one page of rows from a DataTable, saves it under a generated file
 * name and returns that path. The output path is built first, from a folder, a subfolder and name
 * pieces placed into an array by position. The template is then opened through the class's
 * pdfLibrary field, and the page number, header texts and date are written. Each row from
 * startIndex onward is then copied into fields whose names end in a running line number. The
 * showCount flag carries over from one row to the next, so one row's amount and count can decide
 * how a later row's detail line is worded.
 */
using System;
using System.Data;
using DebenuPDFLibraryDLL1011;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : IDisposable
    {
        ///<summary>
        ///Fill in the PDF template for one page of table rows and save it
        ///</summary>
        public string WriteTablePages(int startIndex, int endIndex, int pageIndex, int lastPageIndex, DataTable table, string headerText, string subHeaderText, decimal total)
        {
            // Starting value of showCount; it is only reassigned inside the row loop, so rows
            // before the first reassignment use this value.
            bool showCount = EmbeddedBlob.ReadInt32(7512) != 0;
            string templateFile = Holder059.Call(InstanceHolder37.Invoke(SelfInstanceHolder054.Call()), ResourceStrings.Get(27691));
            string folder = SingletonHolder0652.Call((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(7516));
            string subFolder = ResourceStrings.Get(27754);
            // Name pieces are stored at positions read from EmbeddedBlob rather than in write
            // order, so the joined file name follows those positions.
            string[] nameParts = new string[EmbeddedBlob.ReadInt32(7520)];
            int datePart = EmbeddedBlob.ReadInt32(7524);
            string outputFile;
            // The same timestamp is formatted into the file name here; it is read again later for
            // the date field, so the two can differ slightly.
            DateTime now = SingletonHolder015.Call();
            nameParts[datePart] = Archive.Call(ref now, ResourceStrings.Get(27799));
            nameParts[EmbeddedBlob.ReadInt32(7528)] = ResourceStrings.Get(8183);
            // Takes a column value from the table row at a fixed position to make the file name
            // depend on the table's contents; a table without that row fails here.
            nameParts[EmbeddedBlob.ReadInt32(7532)] = SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(table), EmbeddedBlob.ReadInt32(7536)), ResourceStrings.Get(27838)));
            nameParts[EmbeddedBlob.ReadInt32(7540)] = ResourceStrings.Get(9919);
            // pageIndex is passed by ref only to format it; the loop bound below still uses it.
            nameParts[EmbeddedBlob.ReadInt32(7544)] = SingletonHolder138.Call(ref pageIndex);
            nameParts[EmbeddedBlob.ReadInt32(7548)] = ResourceStrings.Get(28437);
            // CleanFileName is applied only to the joined name, not to folder or subFolder, before
            // the three parts are combined.
            outputFile = DefaultHolder119.Call(folder, subFolder, CleanFileName(StringJoiner.Call(nameParts)));

            // outputFile is computed before this check, so the same path is returned whether or
            // not the template opens and the file is saved.
            if (SharedHolder22.Invoke(pdfLibrary, templateFile, "") == EmbeddedBlob.ReadInt32(7552))
            {
                //Page number, header texts and date
                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(27988), SelfInstanceHolder040.Call(ResourceStrings.Get(28470), pageIndex + EmbeddedBlob.ReadInt32(7556), lastPageIndex + EmbeddedBlob.ReadInt32(7560)));
                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(27510), headerText);
                string dateField = ResourceStrings.Get(6757);
                // The clock is read again so the printed date reflects when the fields were
                // filled.
                now = SingletonHolder015.Call();
                SingletonHolder056.Invoke(pdfLibrary, dateField, Archive.Call(ref now, ResourceStrings.Get(17712)));
                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(27073), subHeaderText);

                // Pages other than the last get one pair of calls with fixed numeric arguments;
                // the last page instead gets the total field, but only when the comparison of
                // total with zero holds.
                if (pageIndex != lastPageIndex)
                {
                    Holder020.Invoke(pdfLibrary, EmbeddedBlob.ReadInt32(7564), EmbeddedBlob.ReadDouble(7568), EmbeddedBlob.ReadDouble(7576), EmbeddedBlob.ReadDouble(7584));
                    SingletonHolder0992.Invoke(pdfLibrary, EmbeddedBlob.ReadInt32(7592), EmbeddedBlob.ReadDouble(7596), EmbeddedBlob.ReadDouble(7604), EmbeddedBlob.ReadDouble(7612));
                }
                else if (SingletonHolder0462.Call(total, decimal.Zero))
                {
                    Holder020.Invoke(pdfLibrary, EmbeddedBlob.ReadInt32(7620), EmbeddedBlob.ReadDouble(7624), EmbeddedBlob.ReadDouble(7632), EmbeddedBlob.ReadDouble(7640));
                    SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(6790), SingletonHolder088.Call(ResourceStrings.Get(28426), total));
                }

                // line is the suffix that ties each written field name to its row slot; index
                // walks the table rows.
                int index = startIndex;
                int line = EmbeddedBlob.ReadInt32(7648);
                // The second bound limits rows to those allowed for this pageIndex, so an endIndex
                // past the page's capacity does not spill rows onto it.
                while (index < endIndex && index <= pageIndex * EmbeddedBlob.ReadInt32(7672) + EmbeddedBlob.ReadInt32(7676))
                {
                    //Row text fields
                    SingletonHolder056.Invoke(pdfLibrary,
                        Holder059.Call(ResourceStrings.Get(10079), SingletonHolder138.Call(ref line)),
                        SingletonHolder136.Invoke(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(table), index), ResourceStrings.Get(9465)))));
                    // Each text field reads one column of the row at index and passes it through
                    // the same conversion before writing it.
                    SingletonHolder056.Invoke(pdfLibrary,
                        Holder059.Call(ResourceStrings.Get(10110), SingletonHolder138.Call(ref line)),
                        SingletonHolder136.Invoke(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(table), index), ResourceStrings.Get(9507)))));
                    SingletonHolder056.Invoke(pdfLibrary,
                        Holder059.Call(ResourceStrings.Get(24555), SingletonHolder138.Call(ref line)),
                        SingletonHolder136.Invoke(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(table), index), ResourceStrings.Get(9579)))));
                    SingletonHolder056.Invoke(pdfLibrary,
                        Holder059.Call(ResourceStrings.Get(10046), SingletonHolder138.Call(ref line)),
                        SingletonHolder136.Invoke(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(table), index), ResourceStrings.Get(9409)))));

                    //Row amount fields
                    SingletonHolder056.Invoke(pdfLibrary,
                        Holder059.Call(ResourceStrings.Get(28047), SingletonHolder138.Call(ref line)),
                        SingletonHolder088.Call(ResourceStrings.Get(28072), DefaultHolder92.Call(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(table), index), ResourceStrings.Get(28083))))));
                    SingletonHolder056.Invoke(pdfLibrary,
                        Holder059.Call(ResourceStrings.Get(28102), SingletonHolder138.Call(ref line)),
                        SingletonHolder088.Call(ResourceStrings.Get(28072), DefaultHolder92.Call(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(table), index), ResourceStrings.Get(28133))))));

                    // amount and count decide whether a detail line is written, and which of the
                    // two values it shows.
                    decimal amount = DefaultHolder92.Call(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(table), index), ResourceStrings.Get(28158))));
                    int count = Holder038.Call(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(table), index), ResourceStrings.Get(28193))));
                    if (SelfInstanceHolder058.Call(amount, decimal.Zero) || count != 0)
                    {
                        // When this comparison holds, the detail field shows the count and
                        // showCount is set from one stored value; otherwise it shows the amount
                        // and showCount is set from another stored value.
                        if (SingletonHolder0702.Call(amount, decimal.Zero))
                        {
                            SingletonHolder056.Invoke(pdfLibrary,
                                Holder059.Call(ResourceStrings.Get(28230), SingletonHolder138.Call(ref line)),
                                SingletonHolder088.Call(ResourceStrings.Get(28257), count));
                            showCount = EmbeddedBlob.ReadInt32(7652) != 0;
                        }
                        else
                        {
                            SingletonHolder056.Invoke(pdfLibrary,
                                Holder059.Call(ResourceStrings.Get(28230), SingletonHolder138.Call(ref line)),
                                SingletonHolder088.Call(ResourceStrings.Get(28072), amount));
                            showCount = EmbeddedBlob.ReadInt32(7656) != 0;
                        }
                    }

                    // The extra detail fields are written only when this column's integer value
                    // exceeds the stored threshold.
                    if (Holder038.Call(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(table), index), ResourceStrings.Get(1324)))) > EmbeddedBlob.ReadInt32(7660))
                    {
                        // lineTotal is read before the showCount branch because both branches lead
                        // to the same total field below.
                        decimal lineTotal = DefaultHolder92.Call(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(table), index), ResourceStrings.Get(28266))));
                        // If neither branch above ran for this row, showCount still holds the
                        // previous row's value (or the starting value), so the wording follows
                        // that earlier row.
                        if (showCount)
                        {
                            SingletonHolder056.Invoke(pdfLibrary,
                                Holder059.Call(ResourceStrings.Get(28230), SingletonHolder138.Call(ref line)),
                                SelfInstanceHolder040.Call(ResourceStrings.Get(28293), DefaultHolder92.Call(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(table), index), ResourceStrings.Get(28318)))), count));
                        }
                        else
                        {
                            SingletonHolder056.Invoke(pdfLibrary,
                                Holder059.Call(ResourceStrings.Get(28230), SingletonHolder138.Call(ref line)),
                                SelfInstanceHolder040.Call(ResourceStrings.Get(28339), DefaultHolder92.Call(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(table), index), ResourceStrings.Get(28318)))), ResourceStrings.Get(28362)));
                        }
                        // These fields use the same line suffix as the rest of the row, because
                        // line only changes at the end of the iteration.
                        SingletonHolder056.Invoke(pdfLibrary,
                            Holder059.Call(ResourceStrings.Get(28367), SingletonHolder138.Call(ref line)),
                            SingletonHolder088.Call(ResourceStrings.Get(28072), DefaultHolder92.Call(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(table), index), ResourceStrings.Get(28394))))));
                        SingletonHolder056.Invoke(pdfLibrary,
                            Holder059.Call(ResourceStrings.Get(28415), SingletonHolder138.Call(ref line)),
                            SingletonHolder088.Call(ResourceStrings.Get(28426), lineTotal));
                    }

                    // Row index and field suffix advance by separate stored steps, so one row can
                    // use several numbered slots.
                    index += EmbeddedBlob.ReadInt32(7664);
                    line += EmbeddedBlob.ReadInt32(7668);
                }

                // Walks page numbers downward, starting from the value pdfLibrary reports and
                // stopping at the stored lower bound, passing each number to PdfPageSelector.
                for (int page = SingletonHolder0332.Invoke(pdfLibrary); page > EmbeddedBlob.ReadInt32(7684); page -= EmbeddedBlob.ReadInt32(7680))
                {
                    PdfPageSelector.Invoke(pdfLibrary, page);
                }

                // The result of the inner call is passed as the last argument of the outer call,
                // so it must run first.
                InstanceHolder51.Invoke(pdfLibrary, "", "", EmbeddedBlob.ReadInt32(7688),
                    InstanceHolder09.Invoke(pdfLibrary,
                        EmbeddedBlob.ReadInt32(7692), EmbeddedBlob.ReadInt32(7696), EmbeddedBlob.ReadInt32(7700), EmbeddedBlob.ReadInt32(7704),
                        EmbeddedBlob.ReadInt32(7708), EmbeddedBlob.ReadInt32(7712), EmbeddedBlob.ReadInt32(7716), EmbeddedBlob.ReadInt32(7720)));
                // Saving happens only inside the successful-open branch.
                SelfInstanceHolder035.Invoke(pdfLibrary, outputFile);
            }
            return outputFile;
        }
    }
}

/*
 * Fills named fields on the shared pdfLibrary object from four data tables plus a remarks string
 * and the report date, and returns the output path it builds. All output work is gated on one call
 * that takes pdfLibrary and a template path. When that gate fails, nothing is filled and an empty
 * string is returned. Otherwise form, status and detail values go into fields first, then customer
 * data. A single customer row is written straight into fields. Any other count is split into page
 * batches through ExportPages and AppendPages, with the pages finished and handed to
 * OpenSupportMail at the end.
 */
using System;
using System.Data;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : IDisposable
    {
        /// <summary>
        /// Result is either string.Empty or the path built from the date prefix, report number and
        /// a form cell. The folder check at the start runs before the gate, so it happens whether
        /// or not a file is produced.
        /// </summary>
        public string ExportReport(DateTime reportDate, DataTable customers, string remarks, DataTable statusTable, DataTable formTable, DataTable detailTable, int reportNumber)
        {
            // Reads one cell by passing the table through ComboDataSource, then applying the row
            // index and column name in turn through SharedHolder71 and SingletonHolder1412, and
            // finally SelfInstanceHolder085. Every table read below goes through this chain.
            string Cell(DataTable table, int row, string column)
            {
                return SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(table), row), column));
            }

            // Every field write passes the same pdfLibrary instance, so all fields land on
            // whatever document that object currently holds.
            void SetField(string field, string value)
            {
                SingletonHolder056.Invoke(pdfLibrary, field, value);
            }

            // Maps a selection string onto one of three fixed values for the given field. The
            // first matching group wins, and a selection matching no group leaves the field unset.
            void MarkChoice(string selection, string field)
            {
                // A null selection returns before any comparison is made, so no field is written.
                if (selection == null)
                {
                    return;
                }
                if (SingletonHolder0632.Call(selection, ResourceStrings.GetString(18564))
                    || SingletonHolder0632.Call(selection, ResourceStrings.GetString(18574))
                    || SingletonHolder0632.Call(selection, ResourceStrings.GetString(18589)))
                {
                    SetField(field, ResourceStrings.GetString(12615));
                }
                else if (SingletonHolder0632.Call(selection, ResourceStrings.GetString(18579))
                    || SingletonHolder0632.Call(selection, ResourceStrings.GetString(18594)))
                {
                    SetField(field, ResourceStrings.GetString(11498));
                }
                else if (SingletonHolder0632.Call(selection, ResourceStrings.GetString(18584))
                    || SingletonHolder0632.Call(selection, ResourceStrings.GetString(18569)))
                {
                    SetField(field, ResourceStrings.GetString(5841));
                }
            }

            // The customer row count chosen here decides later between the single-row layout and
            // the paged layout.
            int customerCount = SingletonHolder120.Invoke(ComboDataSource.Invoke(customers));
            // This starting value only matters if the paged branch does not overwrite it.
            int pageCount = EmbeddedBlob.ReadInt32(3120);
            // reportDate is passed by ref and formatted once here. The same prefix is reused in
            // the file name and in every ExportPages call.
            string datePrefix = Archive.Call(ref reportDate, ResourceStrings.GetString(17302));
            // The same special-folder path joined with the folder name is checked. When
            // DefaultHolder06 returns false, that path goes to SingletonHolder1142 before any
            // output path inside it is used.
            if (!DefaultHolder06.Call(Holder059.Call(SingletonHolder0652.Call((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(3124)), ResourceStrings.GetString(18039))))
            {
                SingletonHolder1142.Call(Holder059.Call(SingletonHolder0652.Call((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(3128)), ResourceStrings.GetString(18039)));
            }
            // The template path is built from the result of SelfInstanceHolder054 joined with a
            // fixed name, not from the special folder above.
            string templatePath = Holder059.Call(InstanceHolder37.Invoke(SelfInstanceHolder054.Call()), ResourceStrings.GetString(18074));
            // Stays empty unless the gate below succeeds, which is what callers receive on
            // failure.
            string outputPath = string.Empty;
            // Only an exact match of the returned int with the stored value enters the export. Any
            // other result skips all field filling and returns the empty path.
            if (SharedHolder22.Invoke(pdfLibrary, templatePath, "") == EmbeddedBlob.ReadInt32(3132))
            {
                string documentsFolder = SingletonHolder0652.Call((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(3136));
                string folderName = ResourceStrings.GetString(18039);
                // The array size and every slot index come from stored values. Each slot written
                // must lie within the array, or an IndexOutOfRangeException is thrown.
                string[] nameParts = new string[EmbeddedBlob.ReadInt32(3140)];
                nameParts[EmbeddedBlob.ReadInt32(3144)] = datePrefix;
                nameParts[EmbeddedBlob.ReadInt32(3148)] = ResourceStrings.GetString(4530);
                nameParts[EmbeddedBlob.ReadInt32(3152)] = SingletonHolder138.Call(ref reportNumber);
                nameParts[EmbeddedBlob.ReadInt32(3156)] = ResourceStrings.GetString(4530);
                nameParts[EmbeddedBlob.ReadInt32(3160)] = Cell(formTable, EmbeddedBlob.ReadInt32(3164), ResourceStrings.GetString(17183));
                nameParts[EmbeddedBlob.ReadInt32(3168)] = ResourceStrings.GetString(18119);
                // Only the joined name parts go through CleanFileName. The folder and subfolder
                // parts are combined unchanged.
                outputPath = DefaultHolder119.Call(documentsFolder, folderName, CleanFileName(StringJoiner.Call(nameParts)));

                string statusText = string.Empty;
                // The status details are built only when statusTable has exactly the stored row
                // count. Otherwise a fixed text is used instead.
                if (SingletonHolder120.Invoke(ComboDataSource.Invoke(statusTable)) == EmbeddedBlob.ReadInt32(3172))
                {
                    // When DefaultHolder99 accepts the first cell, the other column is used alone.
                    // Otherwise two cells are joined with the separator string.
                    statusText = DefaultHolder99.Call(Cell(statusTable, EmbeddedBlob.ReadInt32(3176), ResourceStrings.GetString(1219)))
                        ? Cell(statusTable, EmbeddedBlob.ReadInt32(3188), ResourceStrings.GetString(17183))
                        : DefaultHolder119.Call(Cell(statusTable, EmbeddedBlob.ReadInt32(3180), ResourceStrings.GetString(17183)), ResourceStrings.GetString(17206), Cell(statusTable, EmbeddedBlob.ReadInt32(3184), ResourceStrings.GetString(1219)));
                    // The layout is the same as the form text below: the leading text, a
                    // separator, a converted cell, a separator, then three cells divided by fixed
                    // strings.
                    string[] statusParts = new string[EmbeddedBlob.ReadInt32(3192)];
                    statusParts[EmbeddedBlob.ReadInt32(3196)] = statusText;
                    statusParts[EmbeddedBlob.ReadInt32(3200)] = ResourceStrings.GetString(17206);
                    statusParts[EmbeddedBlob.ReadInt32(3204)] = SharedHolder81.Invoke(Cell(statusTable, EmbeddedBlob.ReadInt32(3208), ResourceStrings.GetString(17258)));
                    statusParts[EmbeddedBlob.ReadInt32(3212)] = ResourceStrings.GetString(17206);
                    statusParts[EmbeddedBlob.ReadInt32(3216)] = Cell(statusTable, EmbeddedBlob.ReadInt32(3220), ResourceStrings.GetString(1253));
                    statusParts[EmbeddedBlob.ReadInt32(3224)] = ResourceStrings.GetString(1199);
                    statusParts[EmbeddedBlob.ReadInt32(3228)] = Cell(statusTable, EmbeddedBlob.ReadInt32(3232), ResourceStrings.GetString(1262));
                    statusParts[EmbeddedBlob.ReadInt32(3236)] = ResourceStrings.GetString(1196);
                    statusParts[EmbeddedBlob.ReadInt32(3240)] = Cell(statusTable, EmbeddedBlob.ReadInt32(3244), ResourceStrings.GetString(1273));
                    statusText = StringJoiner.Call(statusParts);
                }
                else
                {
                    // Fallback used when statusTable does not have the expected row count.
                    statusText = ResourceStrings.GetString(17271);
                }

                // formTable has no row-count check like statusTable, so these reads assume the
                // needed rows exist.
                string formText = DefaultHolder99.Call(Cell(formTable, EmbeddedBlob.ReadInt32(3248), ResourceStrings.GetString(1219)))
                    ? Cell(formTable, EmbeddedBlob.ReadInt32(3260), ResourceStrings.GetString(17183))
                    : DefaultHolder119.Call(Cell(formTable, EmbeddedBlob.ReadInt32(3252), ResourceStrings.GetString(17183)), ResourceStrings.GetString(17206), Cell(formTable, EmbeddedBlob.ReadInt32(3256), ResourceStrings.GetString(1219)));
                string[] formParts = new string[EmbeddedBlob.ReadInt32(3264)];
                formParts[EmbeddedBlob.ReadInt32(3268)] = formText;
                formParts[EmbeddedBlob.ReadInt32(3272)] = ResourceStrings.GetString(17206);
                formParts[EmbeddedBlob.ReadInt32(3276)] = SharedHolder81.Invoke(Cell(formTable, EmbeddedBlob.ReadInt32(3280), ResourceStrings.GetString(17258)));
                formParts[EmbeddedBlob.ReadInt32(3284)] = ResourceStrings.GetString(17206);
                formParts[EmbeddedBlob.ReadInt32(3288)] = Cell(formTable, EmbeddedBlob.ReadInt32(3292), ResourceStrings.GetString(1253));
                formParts[EmbeddedBlob.ReadInt32(3296)] = ResourceStrings.GetString(1199);
                formParts[EmbeddedBlob.ReadInt32(3300)] = Cell(formTable, EmbeddedBlob.ReadInt32(3304), ResourceStrings.GetString(1262));
                formParts[EmbeddedBlob.ReadInt32(3308)] = ResourceStrings.GetString(1196);
                formParts[EmbeddedBlob.ReadInt32(3312)] = Cell(formTable, EmbeddedBlob.ReadInt32(3316), ResourceStrings.GetString(1273));
                // The form summary is written before any checkbox-style fields.
                SetField(ResourceStrings.GetString(18146), StringJoiner.Call(formParts));

                // Only the first matching option sets its field, and each option writes the same
                // value. An unmatched selection sets none of the three.
                string selection = Cell(formTable, EmbeddedBlob.ReadInt32(3320), ResourceStrings.GetString(18177));
                if (SingletonHolder0632.Call(selection, ResourceStrings.GetString(18196)))
                {
                    SetField(ResourceStrings.GetString(18199), ResourceStrings.GetString(17473));
                }
                else if (SingletonHolder0632.Call(selection, ResourceStrings.GetString(14859)))
                {
                    SetField(ResourceStrings.GetString(18232), ResourceStrings.GetString(17473));
                }
                else if (SingletonHolder0632.Call(selection, ResourceStrings.GetString(14865)))
                {
                    SetField(ResourceStrings.GetString(18259), ResourceStrings.GetString(17473));
                }
                // statusText is written in both cases, either the built details or the fallback.
                SetField(ResourceStrings.GetString(18286), statusText);

                // The same three-way pattern is applied to detailTable, with its own first
                // comparison string and its own target fields.
                selection = Cell(detailTable, EmbeddedBlob.ReadInt32(3324), ResourceStrings.GetString(17501));
                if (SingletonHolder0632.Call(selection, ResourceStrings.GetString(17510)))
                {
                    SetField(ResourceStrings.GetString(18317), ResourceStrings.GetString(17473));
                }
                else if (SingletonHolder0632.Call(selection, ResourceStrings.GetString(14859)))
                {
                    SetField(ResourceStrings.GetString(18350), ResourceStrings.GetString(17473));
                }
                else if (SingletonHolder0632.Call(selection, ResourceStrings.GetString(14865)))
                {
                    SetField(ResourceStrings.GetString(18377), ResourceStrings.GetString(17473));
                }
                // Detail cell copied directly into its field.
                SetField(ResourceStrings.GetString(18404), Cell(detailTable, EmbeddedBlob.ReadInt32(3328), ResourceStrings.GetString(17666)));

                // These five form cells are copied straight across. The next line then derives a
                // choice field from the same column read at 136.
                SetField(ResourceStrings.GetString(18423), Cell(formTable, EmbeddedBlob.ReadInt32(3332), ResourceStrings.GetString(18442)));
                SetField(ResourceStrings.GetString(18459), Cell(formTable, EmbeddedBlob.ReadInt32(3336), ResourceStrings.GetString(18470)));
                SetField(ResourceStrings.GetString(18487), Cell(formTable, EmbeddedBlob.ReadInt32(3340), ResourceStrings.GetString(18498)));
                SetField(ResourceStrings.GetString(18517), Cell(formTable, EmbeddedBlob.ReadInt32(3344), ResourceStrings.GetString(18536)));
                SetField(ResourceStrings.GetString(18553), Cell(formTable, EmbeddedBlob.ReadInt32(3348), ResourceStrings.GetString(17595)));
                // MarkChoice may leave this field empty when the cell matches no known value.
                MarkChoice(Cell(formTable, EmbeddedBlob.ReadInt32(3352), ResourceStrings.GetString(18470)), ResourceStrings.GetString(18599));

                // These fields mirror the form block above but read statusTable. The last value in
                // the group comes from detailTable.
                SetField(ResourceStrings.GetString(18614), Cell(statusTable, EmbeddedBlob.ReadInt32(3368), ResourceStrings.GetString(18442)));
                SetField(ResourceStrings.GetString(18633), Cell(statusTable, EmbeddedBlob.ReadInt32(3372), ResourceStrings.GetString(18470)));
                SetField(ResourceStrings.GetString(18644), Cell(statusTable, EmbeddedBlob.ReadInt32(3376), ResourceStrings.GetString(18498)));
                SetField(ResourceStrings.GetString(18655), Cell(statusTable, EmbeddedBlob.ReadInt32(3380), ResourceStrings.GetString(18536)));
                SetField(ResourceStrings.GetString(18674), Cell(detailTable, EmbeddedBlob.ReadInt32(3384), ResourceStrings.GetString(17595)));
                // Same choice mapping as for the form, but applied to the status cell.
                MarkChoice(Cell(statusTable, EmbeddedBlob.ReadInt32(3388), ResourceStrings.GetString(18470)), ResourceStrings.GetString(18685));

                // remarks is passed through as given, with no check here.
                SetField(ResourceStrings.GetString(17733), remarks);
                // The date field uses a second format string on the same reportDate, separate from
                // the file-name prefix.
                SetField(ResourceStrings.GetString(6757), Archive.Call(ref reportDate, ResourceStrings.GetString(17712)));
                // The row used only for the single-customer case.
                int row = EmbeddedBlob.ReadInt32(3404);
                // With exactly the stored count, one customer row fills the customer fields
                // directly. Any other count uses the paged route.
                if (customerCount == EmbeddedBlob.ReadInt32(3408))
                {
                    SetField(ResourceStrings.GetString(18700), Cell(customers, row, ResourceStrings.GetString(18700)));
                    SetField(ResourceStrings.GetString(18725), Cell(customers, row, ResourceStrings.GetString(9355)));
                    SetField(ResourceStrings.GetString(18734), Cell(customers, row, ResourceStrings.GetString(9579)));
                    SetField(ResourceStrings.GetString(18759), Cell(customers, row, ResourceStrings.GetString(9507)));
                    SetField(ResourceStrings.GetString(18770), Cell(customers, row, ResourceStrings.GetString(17887)));
                    SetField(ResourceStrings.GetString(18783), Cell(customers, row, ResourceStrings.GetString(17917)));
                    SetField(ResourceStrings.GetString(18798), Cell(customers, row, ResourceStrings.GetString(9409)));
                    SetField(ResourceStrings.GetString(18823), Cell(customers, row, ResourceStrings.GetString(17809)));
                    // This path is handed to SelfInstanceHolder035 here and again after the page
                    // loop.
                    SelfInstanceHolder035.Invoke(pdfLibrary, outputPath);
                }
                else
                {
                    // In the paged case, only a form value and a fixed text are written to the
                    // main fields. The customers go onto appended pages.
                    SetField(ResourceStrings.GetString(18846), Cell(formTable, EmbeddedBlob.ReadInt32(3416), ResourceStrings.GetString(18861)));
                    SetField(ResourceStrings.GetString(18798), ResourceStrings.GetString(18876));
                    SelfInstanceHolder035.Invoke(pdfLibrary, outputPath);
                    // Integer division drops any remainder. A zero divisor would throw
                    // DivideByZeroException.
                    pageCount = Holder048.Call(Holder086.Call(DefaultHolder120.Call(customerCount / EmbeddedBlob.ReadInt32(3420))));
                    // The remainder check adds a page for leftover customers that reach the
                    // threshold.
                    if (customerCount % EmbeddedBlob.ReadInt32(3424) >= EmbeddedBlob.ReadInt32(3428))
                    {
                        pageCount += EmbeddedBlob.ReadInt32(3432);
                    }
                    // Start row for the first batch. It advances by a fixed step after every page.
                    int firstRow = EmbeddedBlob.ReadInt32(3436);
                    // When pageCount is below the start value, the loop body never runs and no
                    // pages are appended.
                    for (int page = EmbeddedBlob.ReadInt32(3440); page <= pageCount; page += EmbeddedBlob.ReadInt32(3460))
                    {
                        // Each iteration re-reads the same two form cells and passes the current
                        // row offset and page number. The bool argument comes from comparing a
                        // stored value with zero.
                        AppendPages(ExportPages(firstRow, customerCount, page, customers, datePrefix, Cell(formTable, EmbeddedBlob.ReadInt32(3444), ResourceStrings.GetString(17183)), Cell(formTable, EmbeddedBlob.ReadInt32(3448), ResourceStrings.GetString(18861))), outputPath, EmbeddedBlob.ReadInt32(3452) != 0);
                        firstRow += EmbeddedBlob.ReadInt32(3456);
                    }
                }
                // Walks page numbers downward from the count returned for pdfLibrary, calling
                // PdfPageSelector on each page above the stored lower bound.
                for (int pageNumber = SingletonHolder0332.Invoke(pdfLibrary); pageNumber > EmbeddedBlob.ReadInt32(3468); pageNumber -= EmbeddedBlob.ReadInt32(3464))
                {
                    PdfPageSelector.Invoke(pdfLibrary, pageNumber);
                }
                // The result of InstanceHolder09 with eight stored values is passed into
                // InstanceHolder51 along with two empty strings.
                InstanceHolder51.Invoke(pdfLibrary, "", "", EmbeddedBlob.ReadInt32(3472), InstanceHolder09.Invoke(pdfLibrary, EmbeddedBlob.ReadInt32(3476), EmbeddedBlob.ReadInt32(3480), EmbeddedBlob.ReadInt32(3484), EmbeddedBlob.ReadInt32(3488), EmbeddedBlob.ReadInt32(3492), EmbeddedBlob.ReadInt32(3496), EmbeddedBlob.ReadInt32(3500), EmbeddedBlob.ReadInt32(3504)));
                // A second hand-off of the same path after the page work and the call above.
                SelfInstanceHolder035.Invoke(pdfLibrary, outputPath);
                // Runs only on the success path, with the final output path.
                OpenSupportMail(outputPath);
            }
            // Returns string.Empty when the gate at the top failed.
            return outputPath;
        }
    }
}

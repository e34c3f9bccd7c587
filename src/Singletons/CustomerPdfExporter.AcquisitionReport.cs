/*
 * Builds a PDF report from a template through pdfLibrary and returns the saved file's path, or an
 * empty string when the template step does not give the expected result. ExportTableToPdf first
 * reads a source table, looks up account records to build an owner line, and ensures an output
 * folder. It then writes header fields and report rows, saves, merges further pages through the
 * paged ExportTableToPdf overload, runs a final page pass and passes the file to OpenSupportMail.
 * FillReportRow and CellText are the helpers it uses to write row fields and read cells.
 */
using System;
using System.Data;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : IDisposable
    {
        /// <summary>
        /// Every pdfLibrary call below works on whatever document SharedHolder22 set up, so the
        /// field writes, saves and merges rely on running in this order.
        /// </summary>
        public string ExportTableToPdf(DateTime _asOfDate, DataTable _dtReports, string _vault)
        {
            DataTable dt = Holder029.Invoke(dataSource);
            string accountQuery = ResourceStrings.Get(16140);
            string varAccounts = CellText(dt, EmbeddedBlob.ReadInt32(2796), ResourceStrings.Get(1280));
            // Only one slot of this array is set here, and the array is then handed to Holder119
            // together with the cell text.
            char[] separators = new char[EmbeddedBlob.ReadInt32(2800)];
            separators[EmbeddedBlob.ReadInt32(2804)] = (char)EmbeddedBlob.ReadInt32(2808);
            string[] temp = Holder119.Invoke(varAccounts, separators);

            // Three arguments of the account query come from fixed positions in the pieces
            // Holder119 returned, so the cell text must yield enough pieces to reach those
            // positions.
            DataTable accountRecs = SharedHolder77.Invoke(dataSource, accountQuery, EmbeddedBlob.ReadInt32(2812), EmbeddedBlob.ReadInt32(2816), temp[EmbeddedBlob.ReadInt32(2820)], temp[EmbeddedBlob.ReadInt32(2824)], temp[EmbeddedBlob.ReadInt32(2828)], EmbeddedBlob.ReadInt32(2832) != 0);

            string ownerText = string.Empty;
            // The owner line is built only when the value derived from accountRecs equals the
            // stored constant; any other result uses a fixed resource text instead.
            if (SingletonHolder120.Invoke(ComboDataSource.Invoke(accountRecs)) == EmbeddedBlob.ReadInt32(2836))
            {
                // DefaultHolder99's result on one column decides between using a second column
                // alone or combining both columns with fixed resource texts.
                ownerText = DefaultHolder99.Run(CellText(accountRecs, EmbeddedBlob.ReadInt32(2840), ResourceStrings.Get(1219)))
                    ? CellText(accountRecs, EmbeddedBlob.ReadInt32(2852), ResourceStrings.Get(17183))
                    : SingletonHolder1122.Run(ResourceStrings.Get(17164), CellText(accountRecs, EmbeddedBlob.ReadInt32(2844), ResourceStrings.Get(17183)), ResourceStrings.Get(17206), CellText(accountRecs, EmbeddedBlob.ReadInt32(2848), ResourceStrings.Get(1219)));

                // The combined owner text is then passed again, with more account columns and
                // separator texts, into the parts handed to SelfInstanceHolder039 with this
                // format, and the result replaces ownerText.
                string format = ResourceStrings.Get(17209);
                object[] parts = new object[EmbeddedBlob.ReadInt32(2856)];
                parts[EmbeddedBlob.ReadInt32(2860)] = ownerText;
                parts[EmbeddedBlob.ReadInt32(2864)] = ResourceStrings.Get(17206);
                parts[EmbeddedBlob.ReadInt32(2868)] = CellText(accountRecs, EmbeddedBlob.ReadInt32(2872), ResourceStrings.Get(17258));
                parts[EmbeddedBlob.ReadInt32(2876)] = ResourceStrings.Get(17206);
                parts[EmbeddedBlob.ReadInt32(2880)] = CellText(accountRecs, EmbeddedBlob.ReadInt32(2884), ResourceStrings.Get(1253));
                parts[EmbeddedBlob.ReadInt32(2888)] = CellText(accountRecs, EmbeddedBlob.ReadInt32(2892), ResourceStrings.Get(1262));
                parts[EmbeddedBlob.ReadInt32(2896)] = CellText(accountRecs, EmbeddedBlob.ReadInt32(2900), ResourceStrings.Get(1273));
                ownerText = SelfInstanceHolder039.Run(format, parts);
            }
            else
            {
                ownerText = ResourceStrings.Get(17271);
            }

            // count is derived from _dtReports by the same call used on accountRecs, and it bounds
            // every row and page loop below.
            int count = SingletonHolder120.Invoke(ComboDataSource.Invoke(_dtReports));
            // _quotes keeps this starting value unless the multi-page branch below recomputes it.
            int _quotes = EmbeddedBlob.ReadInt32(2904);
            DateTime now = SingletonHolder015.Run();
            // _dateText is taken once from the current time and is reused for the file name and
            // every merged page.
            string _dateText = Archive.Run(ref now, ResourceStrings.Get(17302));

            // The same folder path is built twice; SingletonHolder1142 runs only when
            // DefaultHolder06's check on it returns false.
            if (!DefaultHolder06.Run(Holder059.Run(SingletonHolder0652.Run((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(2908)), ResourceStrings.Get(17341))))
            {
                SingletonHolder1142.Run(Holder059.Run(SingletonHolder0652.Run((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(2912)), ResourceStrings.Get(17341)));
            }

            string templatePath = Holder059.Run(InstanceHolder37.Invoke(SelfInstanceHolder054.Run()), ResourceStrings.Get(17376));
            var filePath = string.Empty;

            // When this call does not return the stored value, nothing is written and the method
            // returns the empty filePath.
            if (SharedHolder22.Invoke(pdfLibrary, templatePath, "") == EmbeddedBlob.ReadInt32(2916))
            {
                filePath = DefaultHolder119.Run(SingletonHolder0652.Run((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(2920)), ResourceStrings.Get(17341), BuildFileName(Holder059.Run(_dateText, ResourceStrings.Get(17421))));

                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(17448), ResourceStrings.Get(17473));
                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(17478), ownerText);

                string kind = CellText(dt, EmbeddedBlob.ReadInt32(2924), ResourceStrings.Get(17501));
                // At most one of these three branches sets a field; a kind that matches none of
                // them leaves all three fields unset.
                if (SingletonHolder0632.Run(kind, ResourceStrings.Get(17510)))
                {
                    SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(17513), ResourceStrings.Get(17473));
                }
                else if (SingletonHolder0632.Run(kind, ResourceStrings.Get(14859)))
                {
                    SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(17542), ResourceStrings.Get(17473));
                }
                else if (SingletonHolder0632.Run(kind, ResourceStrings.Get(14865)))
                {
                    SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(17565), ResourceStrings.Get(17473));
                }

                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(8443), CellText(dt, EmbeddedBlob.ReadInt32(2928), ResourceStrings.Get(1280)));
                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(17588), CellText(dt, EmbeddedBlob.ReadInt32(2932), ResourceStrings.Get(17595)));
                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(17602), SingletonHolder138.Run(ref count));
                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(17635), CellText(dt, EmbeddedBlob.ReadInt32(2936), ResourceStrings.Get(17666)));
                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(17677), Archive.Run(ref _asOfDate, ResourceStrings.Get(17712)));
                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(17733), _vault);

                string printedField = ResourceStrings.Get(17752);
                // now is read again here, so the printed time may differ from the time in
                // _dateText and the file name.
                now = SingletonHolder015.Run();
                SingletonHolder056.Invoke(pdfLibrary, printedField, Archive.Run(ref now, ResourceStrings.Get(17712)));

                int j = EmbeddedBlob.ReadInt32(2940);
                // The loop step and upper bound differ between these two branches, so the number
                // of rows on the first page depends on which branch runs.
                if (count > EmbeddedBlob.ReadInt32(2944))
                {
                    for (; j < count && j <= EmbeddedBlob.ReadInt32(2960); j += EmbeddedBlob.ReadInt32(2956))
                    {
                        FillReportRow(_dtReports, j);
                    }

                    // The first page is saved before any merge, because MergeInto adds the later
                    // pages to the file at filePath.
                    SelfInstanceHolder035.Invoke(pdfLibrary, filePath);

                    // The rows left after the first page are divided into pages, and a remainder
                    // at or above the stored bound adds one more page.
                    int remaining = count - EmbeddedBlob.ReadInt32(2964);
                    _quotes = Holder048.Run(Holder086.Run(DefaultHolder120.Run(remaining / EmbeddedBlob.ReadInt32(2968))));
                    if (remaining % EmbeddedBlob.ReadInt32(2972) >= EmbeddedBlob.ReadInt32(2976))
                    {
                        _quotes += EmbeddedBlob.ReadInt32(2980);
                    }

                    int start = EmbeddedBlob.ReadInt32(2984);
                    // Each pass builds one further page with the paged overload and merges it into
                    // filePath, then moves start forward by a fixed step for the next page.
                    for (int page = EmbeddedBlob.ReadInt32(2988); page <= _quotes; page += EmbeddedBlob.ReadInt32(3000))
                    {
                        MergeInto(ExportTableToPdf(start, count, page, _dtReports, _dateText), filePath, EmbeddedBlob.ReadInt32(2992) != 0);
                        start += EmbeddedBlob.ReadInt32(2996);
                    }
                }
                else
                {
                    for (; j < count && j <= EmbeddedBlob.ReadInt32(2952); j += EmbeddedBlob.ReadInt32(2948))
                    {
                        FillReportRow(_dtReports, j);
                    }

                    SelfInstanceHolder035.Invoke(pdfLibrary, filePath);
                }

                // Pages are visited from the last one down, and each page above the stored bound
                // is passed to PdfPageSelector.
                for (int p = SingletonHolder0332.Invoke(pdfLibrary); p > EmbeddedBlob.ReadInt32(3008); p -= EmbeddedBlob.ReadInt32(3004))
                {
                    PdfPageSelector.Invoke(pdfLibrary, p);
                }

                InstanceHolder51.Invoke(pdfLibrary, "", "", EmbeddedBlob.ReadInt32(3012), InstanceHolder09.Invoke(pdfLibrary, EmbeddedBlob.ReadInt32(3016), EmbeddedBlob.ReadInt32(3020), EmbeddedBlob.ReadInt32(3024), EmbeddedBlob.ReadInt32(3028), EmbeddedBlob.ReadInt32(3032), EmbeddedBlob.ReadInt32(3036), EmbeddedBlob.ReadInt32(3040), EmbeddedBlob.ReadInt32(3044)));
                // This is the last save, after the page pass and the InstanceHolder51 call, so
                // filePath now holds the finished document before OpenSupportMail receives it.
                SelfInstanceHolder035.Invoke(pdfLibrary, filePath);
                OpenSupportMail(filePath);
            }

            return filePath;
        }

        private void FillReportRow(DataTable _dtReports, int row)
        {
            // Each field name is a fixed prefix joined with the row index's text, so every row
            // writes its own set of fields. Seven columns of that row fill seven such fields.
            SingletonHolder056.Invoke(pdfLibrary, Holder059.Run(ResourceStrings.Get(17773), SingletonHolder138.Run(ref row)), CellText(_dtReports, row, ResourceStrings.Get(9355)));
            SingletonHolder056.Invoke(pdfLibrary, Holder059.Run(ResourceStrings.Get(17784), SingletonHolder138.Run(ref row)), CellText(_dtReports, row, ResourceStrings.Get(17809)));
            SingletonHolder056.Invoke(pdfLibrary, Holder059.Run(ResourceStrings.Get(17832), SingletonHolder138.Run(ref row)), CellText(_dtReports, row, ResourceStrings.Get(9579)));
            SingletonHolder056.Invoke(pdfLibrary, Holder059.Run(ResourceStrings.Get(17859), SingletonHolder138.Run(ref row)), CellText(_dtReports, row, ResourceStrings.Get(9507)));
            SingletonHolder056.Invoke(pdfLibrary, Holder059.Run(ResourceStrings.Get(17872), SingletonHolder138.Run(ref row)), CellText(_dtReports, row, ResourceStrings.Get(17887)));
            SingletonHolder056.Invoke(pdfLibrary, Holder059.Run(ResourceStrings.Get(17900), SingletonHolder138.Run(ref row)), CellText(_dtReports, row, ResourceStrings.Get(17917)));
            SingletonHolder056.Invoke(pdfLibrary, Holder059.Run(ResourceStrings.Get(17932), SingletonHolder138.Run(ref row)), CellText(_dtReports, row, ResourceStrings.Get(9409)));
        }

        private static string CellText(DataTable table, int row, string column)
        {
            // The row is chosen by index from the rows SharedHolder71 returns, the column by name,
            // and the cell is returned as text.
            return SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(table), row), column));
        }
    }
}

/*
 * Fills a blank PDF form with one customer's details, profit figures and item rows, then writes it
 * to a time-stamped path under a documents subfolder. ExportCustomerPdf first checks a folder path
 * and passes it to a second helper when that check fails. It then loads the blank form into the
 * shared pdfLibrary and sets fields by name, one value per call. Next it walks itemTable and, for
 * each item row, lowerContractFrameTable, numbering the fields with one shared counter. Finally it
 * trims pages, makes one more library call, saves the file and hands the saved path to
 * OpenSupportMail.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DebenuPDFLibraryDLL1011;
using TelvoLio.Models;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : IDisposable
    {
        public void ExportCustomerPdf(DataTable itemTable, Customer_Info active_customer_info, string[] aliasArr, bool use_alias, double cur_profit, double cur_profit_for_display, int cur_num_pages, bool use_mini_CAF, DataTable lowerContractFrameTable)
        {
            // The path checked here is the special folder joined with the subfolder resource
            // string; when the check is false, the same path goes to a second helper before the
            // output path is built on it.
            if (!DefaultHolder06.Call(Holder059.Call(SingletonHolder0652.Call((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(856)), ResourceStrings.Get(4533))))
            {
                SingletonHolder1142.Call(Holder059.Call(SingletonHolder0652.Call((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(860)), ResourceStrings.Get(4533)));
            }
            string blankFormPath = ResourceStrings.Get(7922);
            string documentsFolder = SingletonHolder0652.Call((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(864));
            string subFolder = ResourceStrings.Get(4533);
            DateTime now = SingletonHolder015.Call();
            // The output path joins the documents folder, the subfolder, the current time in a
            // resource-defined format and a fixed suffix.
            string outputPath = SelfInstanceHolder075.Call(documentsFolder, subFolder, DateFormatter.Call(ref now, ResourceStrings.Get(4633)), ResourceStrings.Get(4654));
            // All form filling and saving happens only when this load call on the blank form
            // returns the expected code. Any other result skips straight to the dialog at the end,
            // and no file is written.
            if (SharedHolder22.Invoke(pdfLibrary, blankFormPath, "") == EmbeddedBlob.ReadInt32(868))
            {
                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(6555), ResourceStrings.Get(7983));
                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(6591), ResourceStrings.Get(6604));
                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(6693), Holder058.Invoke(active_customer_info));
                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(6710), SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(itemTable), EmbeddedBlob.ReadInt32(872)), ResourceStrings.Get(6725))));
                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(6746), SingletonHolder013.Invoke(active_customer_info));
                string dateField = ResourceStrings.Get(6757);
                // The clock is read again, so the date field shows when filling happened rather
                // than the time used for the file name.
                now = SingletonHolder015.Call();
                SingletonHolder056.Invoke(pdfLibrary, dateField, DateStringConverter.Call(ref now));
                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(6766), InstanceHolder118.Invoke(active_customer_info));
                string nameField = ResourceStrings.Get(6781);
                // The array alternates customer values with separator strings and is joined into a
                // single name field. Its size and slot positions come from stored integers.
                string[] nameParts = new string[EmbeddedBlob.ReadInt32(876)];
                nameParts[EmbeddedBlob.ReadInt32(880)] = SingletonHolder0552.Invoke(active_customer_info);
                nameParts[EmbeddedBlob.ReadInt32(884)] = ResourceStrings.Get(1199);
                nameParts[EmbeddedBlob.ReadInt32(888)] = Holder118.Invoke(active_customer_info);
                nameParts[EmbeddedBlob.ReadInt32(892)] = ResourceStrings.Get(1196);
                nameParts[EmbeddedBlob.ReadInt32(896)] = SingletonHolder0972.Invoke(active_customer_info);
                SingletonHolder056.Invoke(pdfLibrary, nameField, StringJoiner.Call(nameParts));
                double amount;
                // The alias fields are only written when use_alias is set, and both aliasArr slots
                // are read only then.
                if (use_alias)
                {
                    SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(8028), ResourceStrings.Get(8045));
                    string feeField = ResourceStrings.Get(8066);
                    // The fee is pages times profit per page. For example, 3 pages at 2.5 gives
                    // 7.5, which is then formatted with the shared format string.
                    amount = cur_num_pages * cur_profit;
                    SingletonHolder056.Invoke(pdfLibrary, feeField, DefaultHolder24.Call(ref amount, ResourceStrings.Get(6801), DefaultHolder1.Call()));
                    SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(8085), DefaultHolder119.Call(ResourceStrings.Get(8110), aliasArr[EmbeddedBlob.ReadInt32(900)], ResourceStrings.Get(8135)));
                    SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(8154), Holder059.Call(ResourceStrings.Get(8183), aliasArr[EmbeddedBlob.ReadInt32(904)]));
                }
                // The same display profit, with the same formatting, goes into two different
                // fields.
                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(6790), DefaultHolder24.Call(ref cur_profit_for_display, ResourceStrings.Get(6801), DefaultHolder1.Call()));
                SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(5440), DefaultHolder24.Call(ref cur_profit_for_display, ResourceStrings.Get(6801), DefaultHolder1.Call()));
                // One counter numbers every row's fields. Item rows and frame rows both advance
                // it, so frame rows take numbers between item rows instead of reusing them.
                int fieldIndex = EmbeddedBlob.ReadInt32(908);
                IEnumerator rowEnumerator = SingletonHolder0682.Invoke(ComboDataSource.Invoke(itemTable));
                try
                {
                    while (Holder143.Invoke(rowEnumerator))
                    {
                        DataRow itemRow = (DataRow)SingletonHolder105.Invoke(rowEnumerator);
                        // Each row field name is a resource prefix followed by the counter as
                        // text, so every row writes to its own set of fields.
                        SingletonHolder056.Invoke(pdfLibrary, Holder059.Call(ResourceStrings.Get(6806), SingletonHolder138.Call(ref fieldIndex)), ResourceStrings.Get(8186));
                        string quantityField = Holder059.Call(ResourceStrings.Get(6884), SingletonHolder138.Call(ref fieldIndex));
                        // The quantity written is a table value plus a stored offset, not the raw
                        // cell.
                        int quantity = Holder047.Call(SingletonHolder1412.Invoke(itemRow, ResourceStrings.Get(6899))) + EmbeddedBlob.ReadInt32(912);
                        SingletonHolder056.Invoke(pdfLibrary, quantityField, SingletonHolder138.Call(ref quantity));
                        SingletonHolder056.Invoke(pdfLibrary, Holder059.Call(ResourceStrings.Get(6912), SingletonHolder138.Call(ref fieldIndex)), SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(itemRow, ResourceStrings.Get(6935))));
                        SingletonHolder056.Invoke(pdfLibrary, Holder059.Call(ResourceStrings.Get(6950), SingletonHolder138.Call(ref fieldIndex)), DefaultHolder24.Call(ref cur_profit, ResourceStrings.Get(6801), DefaultHolder1.Call()));
                        string totalField = Holder059.Call(ResourceStrings.Get(6977), SingletonHolder138.Call(ref fieldIndex));
                        // The line total is cur_profit times the row's value in the same column
                        // shown in the previous field. For example, a profit of 4 and a value of 3
                        // gives 12.
                        amount = cur_profit * Holder047.Call(SingletonHolder1412.Invoke(itemRow, ResourceStrings.Get(6935)));
                        SingletonHolder056.Invoke(pdfLibrary, totalField, DefaultHolder24.Call(ref amount, ResourceStrings.Get(6801), DefaultHolder1.Call()));
                        fieldIndex += EmbeddedBlob.ReadInt32(916);
                        // The frame table is walked again inside each item row, and only when the
                        // count taken from it exceeds a stored threshold. Its rows are therefore
                        // repeated after every item row.
                        if (SingletonHolder120.Invoke(ComboDataSource.Invoke(lowerContractFrameTable)) > EmbeddedBlob.ReadInt32(920))
                        {
                            IEnumerator frameEnumerator = SingletonHolder0682.Invoke(ComboDataSource.Invoke(lowerContractFrameTable));
                            try
                            {
                                while (Holder143.Invoke(frameEnumerator))
                                {
                                    DataRow frameRow = (DataRow)SingletonHolder105.Invoke(frameEnumerator);
                                    SingletonHolder056.Invoke(pdfLibrary, Holder059.Call(ResourceStrings.Get(6806), SingletonHolder138.Call(ref fieldIndex)), SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(frameRow, ResourceStrings.Get(8257))));
                                    string frameQuantityField = Holder059.Call(ResourceStrings.Get(6884), SingletonHolder138.Call(ref fieldIndex));
                                    quantity = Holder047.Call(SingletonHolder1412.Invoke(itemRow, ResourceStrings.Get(6899))) + EmbeddedBlob.ReadInt32(924);
                                    SingletonHolder056.Invoke(pdfLibrary, frameQuantityField, SingletonHolder138.Call(ref quantity));
                                    // The third field of every frame row gets the same fixed
                                    // resource string, whatever the row holds.
                                    SingletonHolder056.Invoke(pdfLibrary, Holder059.Call(ResourceStrings.Get(6912), SingletonHolder138.Call(ref fieldIndex)), ResourceStrings.Get(5841));
                                    SingletonHolder056.Invoke(pdfLibrary, Holder059.Call(ResourceStrings.Get(6950), SingletonHolder138.Call(ref fieldIndex)), SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(frameRow, ResourceStrings.Get(8266))));
                                    // The fourth and fifth fields of a frame row both take the
                                    // same frameRow column.
                                    SingletonHolder056.Invoke(pdfLibrary, Holder059.Call(ResourceStrings.Get(6977), SingletonHolder138.Call(ref fieldIndex)), SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(frameRow, ResourceStrings.Get(8266))));
                                    fieldIndex += EmbeddedBlob.ReadInt32(928);
                                }
                            }
                            finally
                            {
                                // Like a foreach, the enumerator is disposed only if it implements
                                // IDisposable, and the finally block runs even when filling a
                                // field throws.
                                IDisposable frameDisposable = frameEnumerator as IDisposable;
                                if (frameDisposable != null)
                                {
                                    SharedHolder5.Invoke(frameDisposable);
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // This disposes the item enumerator the same way, even if the inner frame loop
                    // throws.
                    IDisposable disposable = rowEnumerator as IDisposable;
                    if (disposable != null)
                    {
                        SharedHolder5.Invoke(disposable);
                    }
                }
                // The mini flag chooses which pair of values fills the same two fields. In the
                // mini case the second field is set to an empty string.
                if (use_mini_CAF)
                {
                    SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(6996), ResourceStrings.Get(7007));
                    SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(7032), string.Empty);
                }
                else
                {
                    SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(6996), ResourceStrings.Get(7047));
                    SingletonHolder056.Invoke(pdfLibrary, ResourceStrings.Get(7032), ResourceStrings.Get(7070));
                }
                // Page removal starts from the count returned for pdfLibrary and works down.
                // Removing the highest page first leaves the lower numbers still to be removed
                // unchanged.
                for (int page = SingletonHolder0332.Invoke(pdfLibrary); page > EmbeddedBlob.ReadInt32(936); page -= EmbeddedBlob.ReadInt32(932))
                {
                    PdfPageRemover.Invoke(pdfLibrary, page);
                }
                // The inner call takes eight stored integers, and its result is passed as the last
                // argument to the outer call.
                InstanceHolder51.Invoke(pdfLibrary, "", "", EmbeddedBlob.ReadInt32(940), InstanceHolder09.Invoke(pdfLibrary, EmbeddedBlob.ReadInt32(944), EmbeddedBlob.ReadInt32(948), EmbeddedBlob.ReadInt32(952), EmbeddedBlob.ReadInt32(956), EmbeddedBlob.ReadInt32(960), EmbeddedBlob.ReadInt32(964), EmbeddedBlob.ReadInt32(968), EmbeddedBlob.ReadInt32(972)));
                // The file is saved to the time-stamped path before that path is passed on, so
                // OpenSupportMail receives a path that save has already been called on.
                SelfInstanceHolder035.Invoke(pdfLibrary, outputPath);
                OpenSupportMail(outputPath);
                return;
            }
            // This is reached only when the form failed to load. The result of the dialog call is
            // stored but not read before the method ends.
            DialogResult dialogResult = DefaultHolder27.Call(ResourceStrings.Get(7790));
        }
    }
}

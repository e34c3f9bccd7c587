/*
 * Loads the file at a given path into firearmTable and prepares it for the import grid. The path
 * is checked against a resource string, and the result picks one of two readers: a
 * GenericParserAdapter whose settings come from IntConstants, or SpreadsheetImporter.ReadWorkbook.
 * The file size and the table's row count each set canImport and a value on clearButton. When a
 * read fails, string.Empty goes to filePathBox and a message goes through MesaHolder. If the table
 * holds enough rows, each row is checked and two fields are rebuilt, and then the table goes to
 * importGrid and ImportRecords. IsExpired separately maps a date string to a boolean flag.
 */
namespace TelvoLio.FirearmImport
{
    public partial class Import : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// State from the last import matters here: firearmTable gets the same two calls at the
        /// start, before any reading, and it is only reassigned when a reader returns. So a reader
        /// that fails can leave earlier contents for the row-processing stage.
        /// </summary>
        private void ImportFile(string filePath)
        {
            Singletons.SingletonHolder037.Invoke(firearmTable);
            Singletons.InstanceHolder1204.Invoke(firearmTable);
            // The same length value feeds two things: the canImport and clearButton check just
            // below, and the parser setting applied through RavineHolder.
            int fileLength = Singletons.SingletonHolder0932.Call(filePath).Length;
            // Both branches set the same two pieces of state, canImport and clearButton, from
            // different IntConstants flags. The size threshold alone decides which pair is used.
            if (fileLength <= Singletons.IntConstants.GetFlag(53556))
            {
                canImport = Singletons.IntConstants.GetFlag(53560) != 0;
                Singletons.SingletonHolder123.Invoke(clearButton, Singletons.IntConstants.GetFlag(53564) != 0);
            }
            else
            {
                Singletons.SingletonHolder123.Invoke(clearButton, Singletons.IntConstants.GetFlag(53568) != 0);
                canImport = Singletons.IntConstants.GetFlag(53572) != 0;
            }

            // The result of this check on the path picks the reader: true leads to the header
            // check and the GenericParserAdapter, false leads to SpreadsheetImporter.ReadWorkbook.
            if (Singletons.SingletonHolder118.Invoke(filePath, Singletons.StringResources.GetString(243921)))
            {
                // Enumerable.First throws if the returned sequence is empty. This line sits
                // outside every try block here, so that exception leaves ImportFile uncaught.
                string headerLine = System.Linq.Enumerable.First<string>(Singletons.SingletonHolder0685.Call(filePath));
                string delim;
                // There are four candidate strings. The no-argument SingletonHolder0603 check
                // picks a pair. Then one field of the row at a fixed index of the
                // SingletonHolder0242 table, compared against resource 242229, picks one string of
                // that pair. The two pairs read different fixed row indexes.
                if (Singletons.SingletonHolder0603.Call())
                    if (Singletons.InstanceHolder10.Call(
                            Singletons.StaticHolder013.Invoke(
                                Singletons.SingletonHolder0132.Invoke(
                                    Singletons.InstanceHolder044.Invoke(
                                        Singletons.InstanceHolder713.Invoke(Singletons.SingletonHolder0242.Call()),
                                        Singletons.IntConstants.GetFlag(53576)),
                                    Singletons.StringResources.GetString(11701))),
                            Singletons.StringResources.GetString(242229)))
                        delim = Singletons.StringResources.GetString(243930);
                    else
                        delim = Singletons.StringResources.GetString(244452);
                else
                    if (Singletons.InstanceHolder10.Call(
                            Singletons.StaticHolder013.Invoke(
                                Singletons.SingletonHolder0132.Invoke(
                                    Singletons.InstanceHolder044.Invoke(
                                        Singletons.InstanceHolder713.Invoke(Singletons.SingletonHolder0242.Call()),
                                        Singletons.IntConstants.GetFlag(53580)),
                                    Singletons.StringResources.GetString(11701))),
                            Singletons.StringResources.GetString(242229)))
                    delim = Singletons.StringResources.GetString(244890);
                else
                    delim = Singletons.StringResources.GetString(245388);

                // When this check on the header line and the chosen string is true, no parsing
                // happens. The method shows a message, passes string.Empty to filePathBox and
                // returns, so no grid update or row processing runs.
                if (Singletons.StringEquality.Call(headerLine, delim))
                {
                    System.Windows.Forms.DialogResult success = Singletons.MesaHolder.Call(Singletons.StringResources.GetString(245802), Singletons.StringResources.GetString(246040), (System.Windows.Forms.MessageBoxButtons)Singletons.IntConstants.GetFlag(53584), (System.Windows.Forms.MessageBoxIcon)Singletons.IntConstants.GetFlag(53588));
                    Singletons.InstanceHolder0902.Invoke(filePathBox, string.Empty);
                    return;
                }
                // Only an exception from creating the parser, or one thrown in the finally block,
                // reaches this outer catch. The inner empty catch absorbs failures from
                // configuring the parser or reading the table.
                try
                {
                    GenericParsing.GenericParserAdapter parser = Singletons.InstanceHolder1196.Call(filePath);
                    try
                    {
                        // All five settings are applied before SingletonHolder117 reads from the
                        // parser, because the read happens last. If any step throws, firearmTable
                        // keeps its previous value and no message is shown.
                        try
                        {
                            Singletons.InstanceHolder68.Invoke(parser, new System.Nullable<char>((char)Singletons.IntConstants.GetFlag(53592)));
                            Singletons.InstanceHolder1034.Invoke(parser, Singletons.IntConstants.GetFlag(53596) != 0);
                            Singletons.ParserOptionHolder.Invoke(parser, Singletons.IntConstants.GetFlag(53600));
                            Singletons.RavineHolder.Invoke(parser, fileLength);
                            Singletons.InstanceHolder1057.Invoke(parser, new System.Nullable<char>((char)Singletons.IntConstants.GetFlag(53604)));
                            firearmTable = Singletons.SingletonHolder117.Invoke(parser);
                        }
                        catch
                        {
                        }
                    }
                    finally
                    {
                        // The finally runs whether the inner read succeeded or its exception was
                        // swallowed, so the call on the parser happens in both cases.
                        if (parser != null)
                        {
                            Singletons.InstanceHolder0915.Invoke(parser);
                        }
                    }
                }
                catch
                {
                    // Same failure handling as the spreadsheet branch: string.Empty goes to
                    // filePathBox and the same pair of resource strings goes to MesaHolder.
                    Singletons.InstanceHolder0902.Invoke(filePathBox, string.Empty);
                    System.Windows.Forms.DialogResult success = Singletons.MesaHolder.Call(Singletons.StringResources.GetString(246077), Singletons.StringResources.GetString(246040), (System.Windows.Forms.MessageBoxButtons)Singletons.IntConstants.GetFlag(53608), (System.Windows.Forms.MessageBoxIcon)Singletons.IntConstants.GetFlag(53612));
                }
            }
            else
            {
                try
                {
                    // Unlike the text branch, a failure in ReadWorkbook or in the row-count check
                    // below falls straight to the catch, which shows the error message.
                    firearmTable = Singletons.SpreadsheetImporter.ReadWorkbook(filePath);

                    // The spreadsheet path bases canImport and clearButton on the row count of the
                    // table it loaded, not on the file length. The loaded table is read through
                    // InstanceHolder713 and InstanceHolder0583.
                    if (Singletons.InstanceHolder0583.Invoke(Singletons.InstanceHolder713.Invoke(firearmTable)) <= Singletons.IntConstants.GetFlag(53616))
                    {
                        canImport = Singletons.IntConstants.GetFlag(53620) != 0;
                        Singletons.SingletonHolder123.Invoke(clearButton, Singletons.IntConstants.GetFlag(53624) != 0);
                    }
                    else
                    {
                        Singletons.SingletonHolder123.Invoke(clearButton, Singletons.IntConstants.GetFlag(53628) != 0);
                        canImport = Singletons.IntConstants.GetFlag(53632) != 0;
                    }
                }
                catch
                {
                    Singletons.InstanceHolder0902.Invoke(filePathBox, string.Empty);
                    System.Windows.Forms.DialogResult success = Singletons.MesaHolder.Call(Singletons.StringResources.GetString(246077), Singletons.StringResources.GetString(246040), (System.Windows.Forms.MessageBoxButtons)Singletons.IntConstants.GetFlag(53636), (System.Windows.Forms.MessageBoxIcon)Singletons.IntConstants.GetFlag(53640));
                }
            }

            // Below this threshold nothing else runs. importGrid is not rebound, and importButton
            // keeps its state.
            if (Singletons.InstanceHolder0583.Invoke(Singletons.InstanceHolder713.Invoke(firearmTable)) > Singletons.IntConstants.GetFlag(53644))
            {
                // The index starts from the count minus a constant and walks down, so rows near
                // the end are visited first. If the call on a matching row removes it, the rows
                // still to be visited keep their indexes.
                for (int rowIndex = Singletons.InstanceHolder0583.Invoke(Singletons.InstanceHolder713.Invoke(firearmTable)) - Singletons.IntConstants.GetFlag(53648); rowIndex >= Singletons.IntConstants.GetFlag(53656); rowIndex -= Singletons.IntConstants.GetFlag(53652))
                {
                    System.Data.DataRow row = Singletons.InstanceHolder044.Invoke(Singletons.InstanceHolder713.Invoke(firearmTable), rowIndex);
                    // A row is matched when its resource-242291 field, after passing through
                    // StaticHolder013 and Holder067, compares against string.Empty through
                    // InstanceHolder10. The matched row is then passed with the row collection to
                    // InstanceHolder163.
                    if (Singletons.InstanceHolder10.Call(
                            Singletons.Holder067.Invoke(
                                Singletons.StaticHolder013.Invoke(
                                    Singletons.SingletonHolder0132.Invoke(
                                        Singletons.InstanceHolder044.Invoke(Singletons.InstanceHolder713.Invoke(firearmTable), rowIndex),
                                        Singletons.StringResources.GetString(242291)))),
                            string.Empty))
                        Singletons.InstanceHolder163.Invoke(Singletons.InstanceHolder713.Invoke(firearmTable), row);
                }
                // These two calls mirror the ones at the top of the method, with the second
                // applied to importTable this time. They come after the row check, so they see
                // only the rows the loop left.
                Singletons.InstanceHolder1204.Invoke(firearmTable);
                Singletons.SingletonHolder037.Invoke(importTable);
                // The table, resource name 243668 and the int type handle go to InstanceHolder008.
                // Its result goes with a flag to InstanceHolder0842. Resource 243668 is the same
                // name the loop below writes a row number under.
                Singletons.InstanceHolder0842.Invoke(
                    Singletons.InstanceHolder008.Invoke(
                        Singletons.SingletonHolder0534.Invoke(firearmTable),
                        Singletons.StringResources.GetString(243668),
                        Singletons.BrookHolder.Call(typeof(int).TypeHandle)),
                    Singletons.IntConstants.GetFlag(53660));
                try
                {
                    // rowNumber doubles as the row index and as the base of the number written to
                    // each row, so the written values follow row order.
                    int rowNumber = Singletons.IntConstants.GetFlag(53664);
                    while (rowNumber < Singletons.InstanceHolder0583.Invoke(Singletons.InstanceHolder713.Invoke(firearmTable)))
                    {
                        // A failure on one row is absorbed here, and the loop moves on to the next
                        // row. If the first rebuild throws, the second one is skipped for that
                        // row.
                        try
                        {
                            // Each row receives its own index plus a fixed IntConstants offset
                            // under name 243668, so consecutive rows get consecutive values.
                            Singletons.SingletonHolder1443.Invoke(
                                Singletons.InstanceHolder044.Invoke(Singletons.InstanceHolder713.Invoke(firearmTable), rowNumber),
                                Singletons.StringResources.GetString(243668),
                                rowNumber + Singletons.IntConstants.GetFlag(53668));
                            // The field's current value is read, then cut in two ways by
                            // Holder015. One cut uses two fixed arguments. The other uses a fixed
                            // start and an end computed from Garnet of the same value minus a
                            // constant. The two results are joined through SingletonHolder0582 and
                            // InstanceHolder10910 and written back under the same name.
                            Singletons.SingletonHolder1443.Invoke(
                                Singletons.InstanceHolder044.Invoke(Singletons.InstanceHolder713.Invoke(firearmTable), rowNumber),
                                Singletons.StringResources.GetString(242318),
                                Singletons.InstanceHolder10910.Call(
                                    Singletons.SingletonHolder0582.Invoke(
                                        Singletons.Holder015.Invoke(
                                            Singletons.Holder067.Invoke(
                                                Singletons.StaticHolder013.Invoke(
                                                    Singletons.SingletonHolder0132.Invoke(
                                                        Singletons.InstanceHolder044.Invoke(Singletons.InstanceHolder713.Invoke(firearmTable), rowNumber),
                                                        Singletons.StringResources.GetString(242318)))),
                                            Singletons.IntConstants.GetFlag(53672),
                                            Singletons.IntConstants.GetFlag(53676))),
                                    Singletons.InstanceHolder25.Invoke(
                                        Singletons.Holder015.Invoke(
                                            Singletons.Holder067.Invoke(
                                                Singletons.StaticHolder013.Invoke(
                                                    Singletons.SingletonHolder0132.Invoke(
                                                        Singletons.InstanceHolder044.Invoke(Singletons.InstanceHolder713.Invoke(firearmTable), rowNumber),
                                                        Singletons.StringResources.GetString(242318)))),
                                            Singletons.IntConstants.GetFlag(53680),
                                            Singletons.Garnet.Invoke(
                                                Singletons.Holder067.Invoke(
                                                    Singletons.StaticHolder013.Invoke(
                                                        Singletons.SingletonHolder0132.Invoke(
                                                            Singletons.InstanceHolder044.Invoke(Singletons.InstanceHolder713.Invoke(firearmTable), rowNumber),
                                                            Singletons.StringResources.GetString(242318))))) - Singletons.IntConstants.GetFlag(53684)))));
                            // Same rebuild as the previous step, applied to the field named by
                            // resource 242583, with its own set of IntConstants arguments.
                            Singletons.SingletonHolder1443.Invoke(
                                Singletons.InstanceHolder044.Invoke(Singletons.InstanceHolder713.Invoke(firearmTable), rowNumber),
                                Singletons.StringResources.GetString(242583),
                                Singletons.InstanceHolder10910.Call(
                                    Singletons.SingletonHolder0582.Invoke(
                                        Singletons.Holder015.Invoke(
                                            Singletons.Holder067.Invoke(
                                                Singletons.StaticHolder013.Invoke(
                                                    Singletons.SingletonHolder0132.Invoke(
                                                        Singletons.InstanceHolder044.Invoke(Singletons.InstanceHolder713.Invoke(firearmTable), rowNumber),
                                                        Singletons.StringResources.GetString(242583)))),
                                            Singletons.IntConstants.GetFlag(53688),
                                            Singletons.IntConstants.GetFlag(53692))),
                                    Singletons.InstanceHolder25.Invoke(
                                        Singletons.Holder015.Invoke(
                                            Singletons.Holder067.Invoke(
                                                Singletons.StaticHolder013.Invoke(
                                                    Singletons.SingletonHolder0132.Invoke(
                                                        Singletons.InstanceHolder044.Invoke(Singletons.InstanceHolder713.Invoke(firearmTable), rowNumber),
                                                        Singletons.StringResources.GetString(242583)))),
                                            Singletons.IntConstants.GetFlag(53696),
                                            Singletons.Garnet.Invoke(
                                                Singletons.Holder067.Invoke(
                                                    Singletons.StaticHolder013.Invoke(
                                                        Singletons.SingletonHolder0132.Invoke(
                                                            Singletons.InstanceHolder044.Invoke(Singletons.InstanceHolder713.Invoke(firearmTable), rowNumber),
                                                            Singletons.StringResources.GetString(242583))))) - Singletons.IntConstants.GetFlag(53700)))));
                        }
                        catch
                        {
                        }
                        // The increment sits outside the inner try, so a row whose rebuild throws
                        // still moves the loop forward instead of being retried forever.
                        rowNumber += Singletons.IntConstants.GetFlag(53704);
                    }
                }
                catch
                {
                }
                // The grid gets the table only after all row changes are done, and it is bound
                // before ImportRecords is called with a flag.
                Singletons.InstanceHolder374.Invoke(importGrid, firearmTable);
                Singletons.SingletonHolder0434.Invoke(importGrid);
                // importButton changes only when ImportRecords returns true. Otherwise it keeps
                // whatever state it already had.
                if (ImportRecords(Singletons.IntConstants.GetFlag(53708) != 0))
                {
                    Singletons.InstanceHolder0144.Invoke(importButton, Singletons.IntConstants.GetFlag(53712) != 0);
                }
            }
        }

        /// <summary>
        /// Returns one of four IntConstants-derived booleans depending on how the check ends: the
        /// parse succeeds and the comparison is true, the parse succeeds and the comparison is
        /// false, the parse fails, or an exception is thrown.
        /// </summary>
        private bool IsExpired(string dateString)
        {
            // The date needs an initial value because it is passed by ref. The compiler requires
            // it to be definitely assigned before the call.
            System.DateTime date = default(System.DateTime);
            try
            {
                if (Singletons.SingletonHolder089.Call(dateString, ref date))
                {
                    // The parsed date is compared through XenonHolder with the value returned by
                    // SingletonHolder0765, and the result of that comparison chooses between the
                    // first two flags.
                    if (Singletons.XenonHolder.Call(date, Singletons.SingletonHolder0765.Call()))
                    {
                        return Singletons.IntConstants.GetFlag(53716) != 0;
                    }
                    return Singletons.IntConstants.GetFlag(53720) != 0;
                }
                // A string that the parse call rejects, without throwing, ends here. This result
                // is separate from the exception path below.
                return Singletons.IntConstants.GetFlag(53724) != 0;
            }
            catch (System.Exception)
            {
                // Any exception from the parse or the comparison turns into a flag result instead
                // of reaching the caller.
                return Singletons.IntConstants.GetFlag(53728) != 0;
            }
        }
    }
}

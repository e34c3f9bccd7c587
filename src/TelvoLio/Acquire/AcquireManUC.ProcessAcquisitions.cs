/*
 * Reconciles rows of sourceTable with lookup results fetched through dataAccess, lets the user
 * complete records that fail validation in an NFAFirearmData form, and, when autoSave is set,
 * copies the matched values into acquireTable2. ProcessAcquisitions drives the flow: for each
 * qualifying source row it queries pendingTable, may pass the row to SelfInstanceHolder002 and
 * query again, checks the returned row with ValidateRowFields, and then either reports the row
 * through SharedHolder23 or writes a new row into acquireTable2. RefreshGridRows separately walks
 * acquireGrid and hands each row's value in the ColumnNames.Get(9409) column to dataAccess
 * together with recordId. That column is also one of those ProcessAcquisitions fills in
 * acquireTable2. The fields pendingTable and alertSequence are shared state that these steps
 * overwrite or advance.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.NFA;
using Singletons;

namespace TelvoLio.Acquire
{
    public partial class AcquireManUC : UserControl
    {
        /// <summary>
        /// Returns a single flag for the whole batch, so one row that is not allowed to proceed
        /// sets the result even if every other row is saved.
        /// </summary>
        private bool ProcessAcquisitions()
        {
            // Starts from a stored value and is overwritten only in the not-proceed branch below;
            // nothing resets it between rows.
            bool result = EmbeddedBlob.ReadInt32(11524) != 0;
            // Position in acquireTable2 where the next auto-saved row is written; it advances only
            // after a successful save, so saved rows land one after another.
            int rowIndex = EmbeddedBlob.ReadInt32(11528);
            // Walks the data source bound to sourceTable; the finally at the end releases the
            // enumerator if it implements IDisposable, even when a step throws.
            IEnumerator enumerator = SingletonHolder0682.Invoke(ComboDataSource.Invoke(sourceTable));
            try
            {
                while (Holder143.Invoke(enumerator))
                {
                    DataRow row = (DataRow)SingletonHolder105.Invoke(enumerator);
                    // Rows that fail this check against dataAccess are skipped without any query,
                    // form or save.
                    if (EqualityChecker.Invoke(dataAccess, SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(row, ColumnNames.Get(9355)))))
                    {
                        // Reset for every matching row, so a cancel on one row does not block the
                        // rows after it.
                        bool proceed = (byte)EmbeddedBlob.ReadInt32(11532) != 0;
                        // The lookup is keyed by two values from the current source row plus fixed
                        // arguments; its result replaces the shared pendingTable.
                        pendingTable = Singletons.SingletonHolder1342.Invoke(
                            dataAccess,
                            ColumnNames.Get(19549),
                            EmbeddedBlob.ReadInt32(11536),
                            EmbeddedBlob.ReadInt32(11540),
                            SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(row, ColumnNames.Get(2219))),
                            SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(row, ColumnNames.Get(19837))),
                            "",
                            EmbeddedBlob.ReadInt32(11544) != 0);

                        // When the lookup finds no rows, the source row goes to
                        // SelfInstanceHolder002 and the same query runs again, so the steps below
                        // read the refreshed result instead of an empty table.
                        if (SingletonHolder120.Invoke(ComboDataSource.Invoke(pendingTable)) == 0)
                        {
                            bool saved = SelfInstanceHolder002.Invoke(dataAccess, row);
                            pendingTable = Singletons.SingletonHolder1342.Invoke(
                                dataAccess,
                                ColumnNames.Get(19549),
                                EmbeddedBlob.ReadInt32(11548),
                                EmbeddedBlob.ReadInt32(11552),
                                SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(row, ColumnNames.Get(2219))),
                                SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(row, ColumnNames.Get(19837))),
                                "",
                                EmbeddedBlob.ReadInt32(11556) != 0);
                        }

                        // Runs before any row of pendingTable is read by position, so the
                        // positional reads below depend on its effect.
                        InstanceHolder44.Invoke(pendingTable, ColumnNames.Get(19844));

                        // The field check runs on a row of pendingTable chosen by position, with
                        // the source row's ColumnNames.Get(9355) value passed as the string
                        // ValidateRowFields compares in its case 5. A false result opens the form.
                        if (!ValidateRowFields(
                                SharedHolder71.Invoke(ComboDataSource.Invoke(pendingTable), EmbeddedBlob.ReadInt32(11560)),
                                SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(row, ColumnNames.Get(9355)))))
                        {
                            // The form is built over pendingTable, so edits made there are what
                            // the query further down reads back.
                            NFAFirearmData firearmForm = SingletonHolder0752.Call(
                                pendingTable,
                                EmbeddedBlob.ReadInt32(11564) != 0,
                                EmbeddedBlob.ReadInt32(11568) != 0,
                                EmbeddedBlob.ReadInt32(11572) != 0);
                            try
                            {
                                DialogResult dialogResult = Holder104.Invoke(firearmForm);
                                // Only the form's Cancelled flag decides the outcome; dialogResult
                                // is not inspected.
                                if (firearmForm.Cancelled)
                                {
                                    // alertSequence is a field, so the number passed to each alert
                                    // keeps growing across rows and across calls.
                                    alertSequence += EmbeddedBlob.ReadInt32(11576);
                                    SharedHolder12.Invoke(DefaultHolder84.Call(
                                        ColumnNames.Get(37302),
                                        alertSequence,
                                        EmbeddedBlob.ReadInt32(11580),
                                        EmbeddedBlob.ReadInt32(11584),
                                        (eDesktopAlertColor)EmbeddedBlob.ReadInt32(11588),
                                        (eAlertPosition)EmbeddedBlob.ReadInt32(11592)));
                                    // A cancel turns proceed off, sending this row to the
                                    // not-proceed branch.
                                    proceed = (byte)EmbeddedBlob.ReadInt32(11596) != 0;
                                }
                            }
                            finally
                            {
                                // The form goes to the same helper the outer finally uses on the
                                // enumerator, whether or not showing it threw.
                                if (firearmForm != null)
                                {
                                    SharedHolder5.Invoke(firearmForm);
                                }
                            }
                        }

                        // Rows that may not proceed are never written to acquireTable2; instead a
                        // source value and recordId go to SharedHolder23.
                        if (!proceed)
                        {
                            result = EmbeddedBlob.ReadInt32(11600) != 0;
                            SharedHolder23.Invoke(dataAccess, Holder047.Call(SingletonHolder1412.Invoke(row, ColumnNames.Get(2219))), recordId);
                        }
                        else if (autoSave)
                        {
                            // Queried again because the form may have changed the data since the
                            // earlier lookup; the column copies below read this fresh result.
                            pendingTable = Singletons.SingletonHolder1342.Invoke(
                                dataAccess,
                                ColumnNames.Get(19549),
                                EmbeddedBlob.ReadInt32(11604),
                                EmbeddedBlob.ReadInt32(11608),
                                SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(row, ColumnNames.Get(2219))),
                                SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(row, ColumnNames.Get(19837))),
                                "",
                                EmbeddedBlob.ReadInt32(11612) != 0);
                            // Places a new row at rowIndex; every write below targets that same
                            // index, so this must come first.
                            Holder123.Invoke(ComboDataSource.Invoke(acquireTable2), SelfInstanceHolder046.Invoke(acquireTable2), rowIndex);
                            // Some columns are copied from the source row, and others come from
                            // positional rows of pendingTable.
                            SelfInstanceHolder134.Invoke(
                                SharedHolder71.Invoke(ComboDataSource.Invoke(acquireTable2), rowIndex),
                                ColumnNames.Get(2219),
                                Holder047.Call(SingletonHolder1412.Invoke(row, ColumnNames.Get(2219))));
                            SelfInstanceHolder134.Invoke(
                                SharedHolder71.Invoke(ComboDataSource.Invoke(acquireTable2), rowIndex),
                                ColumnNames.Get(9355),
                                SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(row, ColumnNames.Get(9355))));
                            SelfInstanceHolder134.Invoke(
                                SharedHolder71.Invoke(ComboDataSource.Invoke(acquireTable2), rowIndex),
                                ColumnNames.Get(17809),
                                SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(
                                    SharedHolder71.Invoke(ComboDataSource.Invoke(pendingTable), EmbeddedBlob.ReadInt32(11616)),
                                    ColumnNames.Get(19995))));
                            SelfInstanceHolder134.Invoke(
                                SharedHolder71.Invoke(ComboDataSource.Invoke(acquireTable2), rowIndex),
                                ColumnNames.Get(9579),
                                SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(row, ColumnNames.Get(9579))));
                            SelfInstanceHolder134.Invoke(
                                SharedHolder71.Invoke(ComboDataSource.Invoke(acquireTable2), rowIndex),
                                ColumnNames.Get(9507),
                                SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(row, ColumnNames.Get(9507))));
                            SelfInstanceHolder134.Invoke(
                                SharedHolder71.Invoke(ComboDataSource.Invoke(acquireTable2), rowIndex),
                                ColumnNames.Get(17887),
                                SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(
                                    SharedHolder71.Invoke(ComboDataSource.Invoke(pendingTable), EmbeddedBlob.ReadInt32(11620)),
                                    ColumnNames.Get(17887))));
                            SelfInstanceHolder134.Invoke(
                                SharedHolder71.Invoke(ComboDataSource.Invoke(acquireTable2), rowIndex),
                                ColumnNames.Get(17917),
                                SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(
                                    SharedHolder71.Invoke(ComboDataSource.Invoke(pendingTable), EmbeddedBlob.ReadInt32(11624)),
                                    ColumnNames.Get(17917))));
                            SelfInstanceHolder134.Invoke(
                                SharedHolder71.Invoke(ComboDataSource.Invoke(acquireTable2), rowIndex),
                                ColumnNames.Get(9409),
                                SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(row, ColumnNames.Get(9409))));
                            // Called once, after all column writes for the new row are done.
                            Holder077.Invoke(acquireTable2);
                            // Moves the insert position so the next saved row does not overwrite
                            // this one.
                            rowIndex += EmbeddedBlob.ReadInt32(11628);
                        }
                    }
                }
            }
            finally
            {
                // foreach-style cleanup: only an enumerator that implements IDisposable is
                // released.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    SharedHolder5.Invoke(disposable);
                }
            }
            return result;
        }

        private void RefreshGridRows()
        {
            // Index into acquireGrid's rows; the bound is read again on each pass, so a change in
            // the row count during the loop is seen.
            int count = EmbeddedBlob.ReadInt32(11632);
            while (count < GridRowCounter.Invoke(acquireGrid))
            {
                // Each row is handled on its own; any exception is swallowed so one bad row does
                // not stop the rest.
                try
                {
                    SelfInstanceHolder072.Invoke(
                        dataAccess,
                        SelfInstanceHolder085.Invoke(SelfInstanceHolder106.Invoke(InstanceHolder11.Invoke(Holder039.Invoke(
                            SelfInstanceHolder022.Invoke(SelfInstanceHolder105.Invoke(acquireGrid), count)),
                            ColumnNames.Get(9409)))),
                        recordId);
                }
                catch { }
                // The index still advances after a failure, so the loop cannot stall on one row.
                count += EmbeddedBlob.ReadInt32(11636);
            }
        }

        /// <summary>
        /// Walks the row's fields by index and lets each listed case overwrite result; when several
        /// cases fire, the one with the highest index wins.
        /// </summary>
        private bool ValidateRowFields(DataRow myRow, string errorString)
        {
            bool result = EmbeddedBlob.ReadInt32(11640) != 0;
            int i = EmbeddedBlob.ReadInt32(11644);
            // The bound is the length of the array SingletonHolder044 returns for myRow.
            while (i < SingletonHolder044.Invoke(myRow).Length)
            {
                // Indices are shifted by a stored offset before matching; offset 1 and any offset
                // past 6 fall to the default and leave result unchanged.
                switch (i - EmbeddedBlob.ReadInt32(11648))
                {
                    case 0:
                        // Each case applies the same DefaultHolder99 test to that field's string
                        // value.
                        if (DefaultHolder99.Call(SelfInstanceHolder085.Invoke(SelfInstanceHolder086.Invoke(myRow, i))))
                        {
                            result = EmbeddedBlob.ReadInt32(11652) != 0;
                        }
                        break;
                    case 2:
                        if (DefaultHolder99.Call(SelfInstanceHolder085.Invoke(SelfInstanceHolder086.Invoke(myRow, i))))
                        {
                            result = EmbeddedBlob.ReadInt32(11656) != 0;
                        }
                        break;
                    case 3:
                        if (DefaultHolder99.Call(SelfInstanceHolder085.Invoke(SelfInstanceHolder086.Invoke(myRow, i))))
                        {
                            result = EmbeddedBlob.ReadInt32(11660) != 0;
                        }
                        break;
                    case 4:
                        if (DefaultHolder99.Call(SelfInstanceHolder085.Invoke(SelfInstanceHolder086.Invoke(myRow, i))))
                        {
                            result = EmbeddedBlob.ReadInt32(11664) != 0;
                        }
                        break;
                    case 5:
                        if (DefaultHolder99.Call(SelfInstanceHolder085.Invoke(SelfInstanceHolder086.Invoke(myRow, i))))
                        {
                            // Case 5 also needs a match between dataAccess's answer for
                            // errorString and a fixed column name before it sets result.
                            if (Holder016.Call(SingletonHolder074.Invoke(dataAccess, errorString), ColumnNames.Get(30254)))
                            {
                                result = EmbeddedBlob.ReadInt32(11668) != 0;
                            }
                        }
                        break;
                    case 6:
                        if (DefaultHolder99.Call(SelfInstanceHolder085.Invoke(SelfInstanceHolder086.Invoke(myRow, i))))
                        {
                            result = EmbeddedBlob.ReadInt32(11672) != 0;
                        }
                        break;
                    default:
                        break;
                }
                // The step is read from the stored data on each pass.
                i += EmbeddedBlob.ReadInt32(11676);
            }
            // With no matching case, the starting value is returned unchanged.
            return result;
        }
    }
}

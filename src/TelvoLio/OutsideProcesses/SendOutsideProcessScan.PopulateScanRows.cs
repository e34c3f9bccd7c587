/*
 * Builds one scan record from a source table and the form's current inputs, then updates the
 * pending list and status display. PopulateScanRows fills a new processTable row and a new
 * finishedTable row column by column. Each column name comes from ResourceStrings, and each value
 * comes from ConfigValues, a sourceTable row found through a configured index, the row chosen in
 * processComboBox, the date and output path controls, or scanKey. It then copies one processTable
 * row into pendingTable2, refreshes scanGrid, and sets the status label and scan button from the
 * pending row count. SourceField, CopySourceValue and CopySelectedValue are the shared lookups
 * behind most column assignments.
 */
using DataAccess;

using DevComponents.DotNetBar;

using System;
using System.Data;

namespace TelvoLio.OutsideProcesses
{
    public partial class SendOutsideProcessScan : OfficeForm
    {
        private void PopulateScanRows(DataTable sourceTable)
        {
            // The cast requires processComboBox's data source to be a DataTable, or it throws
            // InvalidCastException. The chosen row is read once and reused for both new rows, so
            // they describe the same process.
            DataRow selectedRow = SingletonHolder0282.Invoke(Singleton023.Invoke((DataTable)SingletonHolder11.Invoke(processComboBox)), SingletonHolder36.Invoke(processComboBox));

            // Each CopySourceValue call names its own configured row position in sourceTable, so
            // columns of one new row can be read from different source rows.
            DataRow newRow = SingletonHolder0132.Invoke(processTable);
            SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(7472), ConfigValues.GetInt(10920));
            CopySourceValue(newRow, 9639, sourceTable, 10924, 9639);
            CopySourceValue(newRow, 9681, sourceTable, 10928, 9681);
            CopySourceValue(newRow, 9692, sourceTable, 10932, 9692);
            CopySourceValue(newRow, 9717, sourceTable, 10936, 9717);
            CopySourceValue(newRow, 9740, sourceTable, 10940, 9740);
            CopySourceValue(newRow, 13678, sourceTable, 10944, 13678);
            CopySourceValue(newRow, 43090, sourceTable, 10948, 43090);
            CopySourceValue(newRow, 45713, sourceTable, 10952, 45713);
            CopySourceValue(newRow, 45734, sourceTable, 10956, 45734);
            CopySourceValue(newRow, 45763, sourceTable, 10960, 45763);
            CopySourceValue(newRow, 9765, sourceTable, 10964, 9765);
            CopySourceValue(newRow, 9788, sourceTable, 10968, 9788);
            SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(10014), ConfigValues.GetInt(10972));
            SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(10029), ConfigValues.GetInt(10976));
            SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(10052), ConfigValues.GetInt(10980));
            CopySourceValue(newRow, 9664, sourceTable, 10984, 9664);
            CopySourceValue(newRow, 45682, sourceTable, 10988, 45682);
            CopySourceValue(newRow, 10069, sourceTable, 10992, 10069);
            CopySourceValue(newRow, 45784, sourceTable, 10996, 45784);

            // scanDate goes to SingletonHolder032 by ref, so the callee may change the local; it
            // is read again from the control before the finished row uses it.
            DateTime scanDate = SingletonHolder0883.Invoke(scanDateInput);
            SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(20740), SingletonHolder032.Call(ref scanDate));
            CopySelectedValue(newRow, 21175, selectedRow, 51779);
            CopySelectedValue(newRow, 20786, selectedRow, 52289);
            CopySelectedValue(newRow, 20830, selectedRow, 52320);
            SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(20872), SingletonHolder0043.Call(RowFieldReader.Invoke(selectedRow, ResourceStrings.Get(52349))));
            // These targets reuse source columns copied above but look them up through separate
            // row keys, so their values may come from another sourceTable row.
            CopySourceValue(newRow, 20920, sourceTable, 11000, 9788);
            CopySourceValue(newRow, 20979, sourceTable, 11004, 9717);
            CopySourceValue(newRow, 21021, sourceTable, 11008, 9765);
            SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(21081), Singleton045.Invoke(SingletonHolder126.Invoke(outputPathTextBox)));
            SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(21123), SingletonHolder0252.Call());
            SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(45824), ConfigValues.GetInt(11012));
            SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(45833), ConfigValues.GetInt(11016));
            SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(45848), ConfigValues.GetInt(11020));
            CopySourceValue(newRow, 2154, sourceTable, 11024, 9740);
            SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(7947), scanKey);
            // This value passes through SingletonHolder0079 rather than the InstanceHolder087
            // conversion the copy helpers apply.
            SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(5717), SingletonHolder0079.Call(SourceField(sourceTable, 11028, 7472)));
            SharedHolder12.Invoke(Singleton023.Invoke(processTable), newRow);

            // The finished row takes a subset of the process row's columns. Its sourceTable
            // lookups use their own row keys (11032 to 11060), so they can differ from the process
            // row's.
            DataRow finishedRow = SingletonHolder0132.Invoke(finishedTable);
            SingletonHolder0072.Invoke(finishedRow, ResourceStrings.Get(7472), SingletonHolder0079.Call(SourceField(sourceTable, 11032, 7472)));
            SingletonHolder0072.Invoke(finishedRow, ResourceStrings.Get(10014), ConfigValues.GetInt(11036));
            SingletonHolder0072.Invoke(finishedRow, ResourceStrings.Get(10029), ConfigValues.GetInt(11040));
            SingletonHolder0072.Invoke(finishedRow, ResourceStrings.Get(10052), ConfigValues.GetInt(11044));
            scanDate = SingletonHolder0883.Invoke(scanDateInput);
            SingletonHolder0072.Invoke(finishedRow, ResourceStrings.Get(20740), SingletonHolder032.Call(ref scanDate));
            CopySelectedValue(finishedRow, 20786, selectedRow, 52289);
            CopySelectedValue(finishedRow, 20830, selectedRow, 52320);
            SingletonHolder0072.Invoke(finishedRow, ResourceStrings.Get(20872), SingletonHolder0043.Call(RowFieldReader.Invoke(selectedRow, ResourceStrings.Get(52349))));
            CopySourceValue(finishedRow, 20920, sourceTable, 11048, 9788);
            CopySourceValue(finishedRow, 20979, sourceTable, 11052, 9717);
            CopySourceValue(finishedRow, 21021, sourceTable, 11056, 9765);
            CopySelectedValue(finishedRow, 21175, selectedRow, 51779);
            SingletonHolder0072.Invoke(finishedRow, ResourceStrings.Get(21081), Singleton045.Invoke(SingletonHolder126.Invoke(outputPathTextBox)));
            SingletonHolder0072.Invoke(finishedRow, ResourceStrings.Get(21123), SingletonHolder0252.Call());
            CopySourceValue(finishedRow, 2154, sourceTable, 11060, 9740);
            SharedHolder12.Invoke(Singleton023.Invoke(finishedTable), finishedRow);

            DataRowCollection processRows = Singleton023.Invoke(processTable);
            // The index is the processTable row count minus a configured offset. For example, with
            // 5 rows and an offset of 1 it picks index 4, the row most recently placed last.
            RowImporter.Invoke(pendingTable2, SingletonHolder0282.Invoke(processRows, SingletonHolder010.Invoke(Singleton023.Invoke(processTable)) - ConfigValues.GetInt(11064)));
            SingletonHolder1083.Invoke(pendingTable2);
            SharedHolder78.Invoke(scanGrid);

            int pendingCount = SingletonHolder010.Invoke(Singleton023.Invoke(pendingTable2));
            // The grid message is shown only when the pending count exceeds the configured
            // threshold. The flag passed with it is true when its configured value is nonzero.
            if (pendingCount > ConfigValues.GetInt(11068))
            {
                MessageDisplay.Invoke(CellFormatter.Invoke(InstanceHolder062.Invoke(scanGrid), ConfigValues.GetInt(11072)), ConfigValues.GetInt(11076) != 0);
            }

            // One suffix is used when the count equals the configured value, and the other for
            // every other count.
            string countSuffix = pendingCount == ConfigValues.GetInt(11080) ? ResourceStrings.Get(49321) : ResourceStrings.Get(49310);
            InstanceHolder038.Invoke(statusLabel, InstanceHolder117.Call(ResourceStrings.Get(52388), pendingCount, selectedProcessName, countSuffix));
            // The scan button's state is the result of comparing pendingCount with a configured
            // minimum.
            SingletonHolder082.Invoke(scanButton, pendingCount > ConfigValues.GetInt(11084));
        }

        /// <summary>
        /// Reads the column named by columnKey from the sourceTable row whose index is
        /// ConfigValues.GetInt(rowKey). Both keys are resolved on every call.
        /// </summary>
        private static object SourceField(DataTable table, int rowKey, int columnKey)
        {
            return RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(table), ConfigValues.GetInt(rowKey)), ResourceStrings.Get(columnKey));
        }

        private static void CopySourceValue(DataRow target, int targetColumnKey, DataTable table, int rowKey, int sourceColumnKey)
        {
            SingletonHolder0072.Invoke(target, ResourceStrings.Get(targetColumnKey), InstanceHolder087.Invoke(SourceField(table, rowKey, sourceColumnKey)));
        }

        /// <summary>
        /// Same as CopySourceValue, but it reads from the already selected combo row instead of
        /// looking up a sourceTable row by index.
        /// </summary>
        private static void CopySelectedValue(DataRow target, int targetColumnKey, DataRow selectedRow, int sourceColumnKey)
        {
            SingletonHolder0072.Invoke(target, ResourceStrings.Get(targetColumnKey), InstanceHolder087.Invoke(RowFieldReader.Invoke(selectedRow, ResourceStrings.Get(sourceColumnKey))));
        }
    }
}

/*
 * Turns the checked rows of firearmTable into disposal entries, stores them, then refreshes the
 * form. Each checked row is first passed to DisposalRecords.TryInsertRow. When
 * SingletonHolder0013.Run() is true, the row also sets the isLoaded field. A new entry is then
 * added to disposalsTable only when the validator text box matches the license value read from
 * SingletonHolder121. After the loop, the dispositions for ReportMonth are reloaded and shown, and
 * the entries are either saved or exported. A desktop alert follows, then the form is cleared and
 * reloaded.
 */
using System;
using System.Data;
using System.Windows.Forms;

#region Utility
using TelvoLio.Utility;
using DataAccess;
#endregion

#region Migration
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
#endregion

namespace TelvoLio.AssemblyDispose
{
    public partial class AssemblyDisposition : OfficeForm
    {

        #region Disposition processing

        private void ProcessDispositionRecords(object sender, EventArgs e)
        {
            try
            {
                // insertIndex advances after each added entry, so entries sit next to each other
                // in the same order as their source rows.
                int insertIndex = ConfigValues.GetInt(45976);
                DataTable dispositions;
                foreach (DataRow row in firearmTable.Rows)
                {
                    // Only rows whose flag column converts to true are handled. If a value can't
                    // be converted, Convert.ToBoolean throws, which jumps to the catch block and
                    // ends the whole run.
                    if (Convert.ToBoolean(row[ResourceStrings.Get(10052)]))
                    {
                        DisposalRecords.TryInsertRow(row);
                        if (SingletonHolder0013.Run())
                        {
                            // Both lookups run before any branch is taken. When both match, the
                            // first one wins.
                            bool firstMatch = DisposalRecords.CheckExists(row[ResourceStrings.Get(9717)].ToString());
                            bool secondMatch = DisposalRecords.CheckExists(row[ResourceStrings.Get(20979)].ToString());

                            if (firstMatch)
                            {
                                // isLoaded is set from the matching category; when neither matches
                                // it is cleared so the row's own value is used.
                                isLoaded = ConfigValues.GetInt(45980) != 0;
                            }
                            else if (secondMatch)
                            {
                                isLoaded = ConfigValues.GetInt(45984) != 0;
                            }
                            else
                            {
                                isLoaded = false;
                            }
                        }

                        // The text box is compared piecewise: a slice at a configured start and
                        // length, joined to a configured number of trailing characters. For
                        // example, with start 0, length 3 and tail 5, "ABC1234XYZ99" compares as
                        // "ABC" + "XYZ99". If the text is too short, Substring throws and the
                        // catch block runs.
                        string validatorText = textBoxFFLValidator.Text;
                        string licensePrefix = SingletonHolder121.Run().Rows[ConfigValues.GetInt(46000)][ResourceStrings.Get(1280)].ToString()
                            .Substring(ConfigValues.GetInt(46004), ConfigValues.GetInt(46008));
                        // The suffix is the last configured number of characters of the license
                        // value, measured against that value's full length.
                        string licenseSuffix = SingletonHolder121.Run().Rows[ConfigValues.GetInt(46012)][ResourceStrings.Get(1280)].ToString()
                            .Substring(SingletonHolder121.Run().Rows[ConfigValues.GetInt(46016)][ResourceStrings.Get(1280)].ToString().Length - ConfigValues.GetInt(46020));

                        if (validatorText.Substring(ConfigValues.GetInt(45988), ConfigValues.GetInt(45992)) + validatorText.Substring(validatorText.Length - ConfigValues.GetInt(45996))
                            == licensePrefix + licenseSuffix)
                        {
                            // After InsertAt the new row sits at insertIndex, so it is fetched
                            // again by that index before its fields are filled.
                            disposalsTable.Rows.InsertAt(disposalsTable.NewRow(), insertIndex);
                            DataRow entry = disposalsTable.Rows[insertIndex];
                            entry[ResourceStrings.Get(7472)] = ConfigValues.GetInt(46024);
                            // When isLoaded is true, this field comes from the SingletonHolder121
                            // row rather than the source row. isLoaded is only assigned when
                            // SingletonHolder0013.Run() is true; otherwise it keeps whatever value
                            // it held before.
                            entry[ResourceStrings.Get(9639)] = isLoaded
                                ? SingletonHolder121.Run().Rows[ConfigValues.GetInt(46028)][ResourceStrings.Get(30760)].ToString()
                                : row[ResourceStrings.Get(9639)].ToString();
                            entry[ResourceStrings.Get(9681)] = row[ResourceStrings.Get(9681)].ToString();
                            entry[ResourceStrings.Get(9692)] = row[ResourceStrings.Get(9692)].ToString();
                            // The mapping is not column-for-column: this target column takes its
                            // value from a different source column.
                            entry[ResourceStrings.Get(9717)] = row[ResourceStrings.Get(20979)].ToString();
                            entry[ResourceStrings.Get(9740)] = row[ResourceStrings.Get(2154)].ToString();
                            entry[ResourceStrings.Get(9765)] = row[ResourceStrings.Get(21021)].ToString();
                            entry[ResourceStrings.Get(9788)] = row[ResourceStrings.Get(20920)].ToString();
                            entry[ResourceStrings.Get(13678)] = SingletonHolder0043.Run(row[ResourceStrings.Get(20740)]);
                            entry[ResourceStrings.Get(9820)] = SingletonHolder63.Invoke(SingletonHolder121.Run().Rows[ConfigValues.GetInt(46032)][ResourceStrings.Get(30760)].ToString());
                            entry[ResourceStrings.Get(9843)] = SingletonHolder63.Invoke(SingletonHolder121.Run().Rows[ConfigValues.GetInt(46036)][ResourceStrings.Get(92309)].ToString());
                            entry[ResourceStrings.Get(9872)] = SingletonHolder63.Invoke(SingletonHolder121.Run().Rows[ConfigValues.GetInt(46040)][ResourceStrings.Get(92332)].ToString());
                            entry[ResourceStrings.Get(9901)] = SingletonHolder63.Invoke(SingletonHolder121.Run().Rows[ConfigValues.GetInt(46044)][ResourceStrings.Get(92355)].ToString());
                            entry[ResourceStrings.Get(9924)] = SingletonHolder63.Invoke(SingletonHolder121.Run().Rows[ConfigValues.GetInt(46048)][ResourceStrings.Get(92372)].ToString());
                            entry[ResourceStrings.Get(9949)] = SingletonHolder121.Run().Rows[ConfigValues.GetInt(46052)][ResourceStrings.Get(92391)].ToString();
                            entry[ResourceStrings.Get(9970)] = SingletonHolder121.Run().Rows[ConfigValues.GetInt(46056)][ResourceStrings.Get(30787)].ToString();
                            entry[ResourceStrings.Get(9991)] = ResourceStrings.Get(45817);
                            // AcceptChanges marks the rows as unchanged, so each entry counts as
                            // committed within the table once it is filled.
                            disposalsTable.AcceptChanges();
                            insertIndex += ConfigValues.GetInt(46060);
                        }
                    }
                }

                // The stored dispositions for ReportMonth are reloaded after the loop, so the
                // display reflects this run's inserts.
                dispositions = DisposalRecords.LoadRowsById(ReportMonth);
                ShowDispositions(dispositions);
                if (SingletonHolder0013.Run())
                {
                    ImportAcquisitionRows(dispositions);
                    // The acquisition tables are only changed and committed when the imported rows
                    // exceed the configured count.
                    if (acquisitionTable.Rows.Count > ConfigValues.GetInt(46064))
                    {
                        AddDisposalEntry();
                        InstanceHolder083.Invoke(acquisitionTable);
                        acquisitionTable.AcceptChanges();
                        InstanceHolder083.Invoke(disposeTable);
                        disposeTable.AcceptChanges();
                    }
                }

                // Entries are saved when disposalsTable holds more rows than the threshold;
                // otherwise the reloaded dispositions are exported for ReportMonth.
                if (disposalsTable.Rows.Count > ConfigValues.GetInt(46068))
                {
                    DisposalRecords.SaveDisposals(disposalsTable);
                }
                else
                {
                    queryBuilder.ExportTable(dispositions, BuildDispositionTable(), ReportMonth);
                }

                // lastSavedTicks builds up across calls and is passed on to the alert that
                // SingletonHolder1392 builds.
                lastSavedTicks += ConfigValues.GetInt(46072);
                DesktopAlertService.Invoke(SingletonHolder1392.Run(
                    ByRefBox.Run(ref DisposalStatus) + ResourceStrings.Get(92533),
                    lastSavedTicks,
                    ConfigValues.GetInt(46076),
                    ConfigValues.GetInt(46080),
                    (eDesktopAlertColor)ConfigValues.GetInt(46084),
                    (eAlertPosition)ConfigValues.GetInt(46088)));

                // The month is flagged before the form is cleared and reloaded, so the reload
                // reads the stored state.
                DisposalRecords.SetRecordFlag(ReportMonth);
                ClearDisposalForm();
                LoadDisposalData();
                RefreshFirearmControls();
                if (SingletonHolder0013.Run())
                {
                    DisposalRecords.Reset();
                }
            }
            catch (Exception ex)
            {
                // Any exception skips every remaining step and only shows its message. Rows
                // already inserted or saved stay as they are.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}

/*
 * A Windows Forms partial class that checks dates typed into its controls and handles four button
 * clicks. Each of the two boolean checks builds a DateTime from the parsed text of three controls,
 * compares it with Clock2.Now() and returns a result taken from the constant table.
 * ValidateStartDate either clears its three inputs or writes their text, joined, into
 * checkAmountTextBox. The click handlers read the selected grid row, act on database through
 * recordId or an item id, switch formWizard pages and reload data. They share recordId, alertCount
 * and refreshTimer: the step handler stops the timer and the lookup handler starts it again.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Helpers;

namespace TelvoLio.Form4473
{
    public partial class SellerForm : OfficeForm
    {
        /// <summary>
        /// DateTime(year, month, day) takes stateCombo's parsed text as the year, birthMonthBox as
        /// the month and birthDayBox as the day. A value the constructor rejects, such as month 13
        /// or day 30 in February, throws and falls into the catch, so both bad input and a failed
        /// comparison end in a message dialog.
        /// </summary>
        private bool IsBirthDateAcceptable()
        {
            try
            {
                DateTime birthDate = new DateTime(IntParser.GetLength(ControlText.GetText(stateCombo)), IntParser.GetLength(ControlText.GetText(birthMonthBox)), IntParser.GetLength(ControlText.GetText(birthDayBox)));
                if (DateComparer.Compare(birthDate, Clock2.Now()) < IntConstants.Get(32012))
                {
                    MessageDialog.Show(StringResources.GetString(73547), StringResources.GetString(35140), (MessageBoxButtons)IntConstants.Get(32016), (MessageBoxIcon)IntConstants.Get(32020), (MessageBoxDefaultButton)IntConstants.Get(32024));
                    return IntConstants.Get(32028) != 0;
                }

                return IntConstants.Get(32032) != 0;
            }
            catch
            {
                // isReadOnlyMode is set once before the modal dialog and again after it, so the
                // dialog runs with one value of the flag and the form carries on with the second.
                isReadOnlyMode = IntConstants.Get(32036) != 0;
                ComboHasSelection.Refresh(birthMonthBox);
                MessageDialog.Show(StringResources.GetString(73683), StringResources.GetString(73798), (MessageBoxButtons)IntConstants.Get(32040), (MessageBoxIcon)IntConstants.Get(32044), (MessageBoxDefaultButton)IntConstants.Get(32048));
                isReadOnlyMode = IntConstants.Get(32052) != 0;
                return IntConstants.Get(32056) != 0;
            }
        }

        /// <summary>
        /// Follows the same flow as IsBirthDateAcceptable, but takes the year, month and day from
        /// citizenshipCombo, commentCombo and firearmBarrelComboBox, and reads its button styles
        /// and return values from its own constant entries.
        /// </summary>
        private bool IsIssueDateValid()
        {
            try
            {
                DateTime issueDate = new DateTime(IntParser.GetLength(ControlText.GetText(citizenshipCombo)), IntParser.GetLength(ControlText.GetText(commentCombo)), IntParser.GetLength(ControlText.GetText(firearmBarrelComboBox)));
                if (DateComparer.Compare(issueDate, Clock2.Now()) < IntConstants.Get(32060))
                {
                    MessageDialog.Show(StringResources.GetString(73547), StringResources.GetString(35140), (MessageBoxButtons)IntConstants.Get(32064), (MessageBoxIcon)IntConstants.Get(32068), (MessageBoxDefaultButton)IntConstants.Get(32072));
                    return IntConstants.Get(32076) != 0;
                }

                return IntConstants.Get(32080) != 0;
            }
            catch
            {
                isReadOnlyMode = IntConstants.Get(32084) != 0;
                ComboHasSelection.Refresh(birthMonthBox);
                MessageDialog.Show(StringResources.GetString(73683), StringResources.GetString(73798), (MessageBoxButtons)IntConstants.Get(32088), (MessageBoxIcon)IntConstants.Get(32092), (MessageBoxDefaultButton)IntConstants.Get(32096));
                isReadOnlyMode = IntConstants.Get(32100) != 0;
                return IntConstants.Get(32104) != 0;
            }
        }

        private void ValidateStartDate()
        {
            // Filled through the ref argument of DateBuilder.Create. If that call or any parse
            // throws, the empty catch leaves the form unchanged and shows nothing.
            DateTime startDate = default(DateTime);
            try
            {
                DateBuilder.Create(ref startDate, IntParser.GetLength(ControlText.GetText(cboCategory)), IntParser.GetLength(ControlText.GetText(birthStateCombo)), IntParser.GetLength(ControlText.GetText(cboSubCategory)));
                // Clock2.Now() is the first argument here, the reverse of the two checks above, so
                // the current time is compared against startDate.
                if (DateComparer.Compare(Clock2.Now(), startDate) < IntConstants.Get(32108))
                {
                    MessageDialog.Show(StringResources.GetString(73845), StringResources.GetString(73958), (MessageBoxButtons)IntConstants.Get(32112), (MessageBoxIcon)IntConstants.Get(32116), (MessageBoxDefaultButton)IntConstants.Get(32120));
                    // All three inputs are cleared so the rejected date cannot be read again, and
                    // then birthStateCombo is refreshed.
                    TextSetter.SetText(birthStateCombo, string.Empty);
                    TextSetter.SetText(cboSubCategory, string.Empty);
                    TextSetter.SetText(cboCategory, string.Empty);
                    ComboHasSelection.Refresh(birthStateCombo);
                }
                else
                {
                    TextBoxX target = checkAmountTextBox;
                    // The array length and slot positions come from the constant table. The three
                    // control texts get the same resource string 25100 placed between them, and
                    // ArrayConverter.Join combines the parts into the text written to
                    // checkAmountTextBox.
                    string[] parts = new string[IntConstants.Get(32124)];
                    parts[IntConstants.Get(32128)] = ControlText.GetText(birthStateCombo);
                    parts[IntConstants.Get(32132)] = StringResources.GetString(25100);
                    parts[IntConstants.Get(32136)] = ControlText.GetText(cboSubCategory);
                    parts[IntConstants.Get(32140)] = StringResources.GetString(25100);
                    parts[IntConstants.Get(32144)] = ControlText.GetText(cboCategory);
                    TextSetter.SetText(target, ArrayConverter.Join(parts));
                }
            }
            catch
            {
            }
        }

        private void OnStepButtonClick(object sender, EventArgs e)
        {
            try
            {
                CaptureGridSelection(dataGrid);
                FieldValidator.Validate(database, recordId, string.Empty, IntConstants.Get(32148));
                Wizard wizard = formWizard;
                int pageIndex;
                // cleanupRequired selects which of two constant page indexes formWizard moves to.
                if (!cleanupRequired)
                    pageIndex = IntConstants.Get(32152);
                else
                    pageIndex = IntConstants.Get(32156);

                WizardPageSelector.Select(wizard, pageIndex);
                // This runs last, so if the grid capture, the validation or the page change
                // throws, the empty catch skips it and refreshTimer keeps running.
                TimerStopper.Stop(refreshTimer);
            }
            catch
            {
            }
        }

        private void OnLookupButtonClick(object sender, EventArgs e)
        {
            // The lookup runs only when the dialog result, cast to int, equals the constant entry.
            // Any other answer leaves everything unchanged, including the timer.
            if ((int)MessageDialog.Show(StringResources.GetString(35311), StringResources.GetString(35461), (MessageBoxButtons)IntConstants.Get(32160), (MessageBoxIcon)IntConstants.Get(32164), (MessageBoxDefaultButton)IntConstants.Get(32168)) == IntConstants.Get(32172))
            {
                try
                {
                    // The selected row's item is parsed into a row index. That row is found in
                    // SummaryGrid, and the text of one of its cells becomes recordId through
                    // ComboValueSelector.GetValue.
                    int rowIndex = IntegerParser.Parse(GridSelection.GetItem(GridRowsAccessor.GetSelectedRows(SummaryGrid), IntConstants.Get(32176)));
                    recordId = ComboValueSelector.GetValue(ToStringConverter.ToText(CellAccessor.GetCells(RowCellAccessor.GetRowCells(CellValueAccessor2.FindCell(GridRowsProvider.GetGridRows(SummaryGrid), rowIndex)), IntConstants.Get(32180))));
                    RecordExistsChecker.Check(database, recordId);
                    PageCleaner.Clear(sellerPage);
                    PageCleaner.Clear(reviewPage);
                    PageCleaner.Clear(summaryPage2);
                    WizardPageSelector.Select(formWizard, IntConstants.Get(32184));
                    // alertCount is raised before each alert and passed to AlertFactory.Create.
                    // The message includes recordId, so recordId is overwritten only after the
                    // alert has been built.
                    alertCount += IntConstants.Get(32188);
                    AlertShower.Show(AlertFactory.Create(MessageFormatter.Format(StringResources.GetString(69802), Boxer.AsText(ref recordId), StringResources.GetString(69827)), alertCount, IntConstants.Get(32192), IntConstants.Get(32196), (eDesktopAlertColor)IntConstants.Get(32200), (eAlertPosition)IntConstants.Get(32204)));
                    recordId = IntConstants.Get(32208);
                    ResetPages();
                    LoadGrids();
                }
                catch
                {
                }

                // Sits outside the try, so once the dialog answer matched, the timer restarts
                // whether the lookup succeeded or threw.
                TimerStarter.Start(refreshTimer);
            }
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            try
            {
                // Rows come from dataGrid2. The same row lookup is repeated for each cell read:
                // the item name, a flag and the item id.
                int rowIndex = IntegerParser.Parse(GridSelection.GetItem(GridRowsAccessor.GetSelectedRows(dataGrid2), IntConstants.Get(32212)));
                string itemName = FieldAccessor.Get(ToStringConverter.ToText(CellAccessor.GetCells(RowCellAccessor.GetRowCells(CellValueAccessor2.FindCell(GridRowsProvider.GetGridRows(dataGrid2), rowIndex)), IntConstants.Get(32216))));
                // The item is processed only when the flag cell does not read as true. Otherwise a
                // fixed alert from the string resources is shown.
                if (!BoolCheck.IsTrue(FieldAccessor.Get(ToStringConverter.ToText(CellAccessor.GetCells(RowCellAccessor.GetRowCells(CellValueAccessor2.FindCell(GridRowsProvider.GetGridRows(dataGrid2), rowIndex)), IntConstants.Get(32220))))))
                {
                    int itemId = ComboValueSelector.GetValue(ToStringConverter.ToText(CellAccessor.GetCells(RowCellAccessor.GetRowCells(CellValueAccessor2.FindCell(GridRowsProvider.GetGridRows(dataGrid2), rowIndex)), IntConstants.Get(32224))));
                    // The updates, the reloads and the success alert run only when
                    // RecordProcessor.Process returns true. A false result gives the user no
                    // feedback.
                    if (RecordProcessor.Process(database, itemId))
                    {
                        UpdateRecords();
                        RefreshItemStatus();
                        ReloadItems();
                        alertCount += IntConstants.Get(32228);
                        AlertShower.Show(AlertFactory.Create(MessageFormatter.Format(StringResources.GetString(74001), itemName, StringResources.GetString(74030)), alertCount, IntConstants.Get(32232), IntConstants.Get(32236), (eDesktopAlertColor)IntConstants.Get(32240), (eAlertPosition)IntConstants.Get(32244)));
                    }
                }
                else
                {
                    alertCount += IntConstants.Get(32248);
                    AlertShower.Show(AlertFactory.Create(StringResources.GetString(74069), alertCount, IntConstants.Get(32252), IntConstants.Get(32256), (eDesktopAlertColor)IntConstants.Get(32260), (eAlertPosition)IntConstants.Get(32264)));
                }
            }
            catch (Exception)
            {
            }

            // Sits outside the try, so the sales data reload after every click, even when a cell
            // read or the processing step threw.
            LoadSalesData();
        }
    }
}

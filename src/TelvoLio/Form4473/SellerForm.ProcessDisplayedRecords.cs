/*
 * Event handlers for a seller form that act on records stored in a database and keyed by the
 * shared recordId field. ProcessDisplayedRecords reads the rows for recordId, records their count
 * and, above a threshold, runs a status command for each row, then either checks readiness or
 * writes a document before validating. SaveRecordOnConfirm and ReloadFromHistory ask for
 * confirmation, take recordId from the selected grid row, look up a remote client address and
 * invoke it. CompleteTransfer confirms, clears the wizard pages, shows a desktop alert and resets
 * the form. After a successful run, each handler restarts refreshTimer; ProcessDisplayedRecords
 * and CompleteTransfer also put recordId back to a constant.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Remotable;

namespace TelvoLio.Form4473
{
   public partial class SellerForm : OfficeForm
   {

      /// <summary>
      /// Past the count record, nothing runs unless the row count exceeds the threshold constant.
      /// </summary>
      private void ProcessDisplayedRecords(object sender, EventArgs e)
      {
         DataTable records = Helpers.DataQuery.RunQuery(database, Helpers.StringResources.GetString(74122), recordId, Helpers.IntConstants.Get(32268), "", "", "", Helpers.IntConstants.Get(32272) != 0);

         // The count is recorded before the threshold check, so it is logged even when no other
         // work follows.
         Helpers.CommandRunner.Run(database, Helpers.StringResources.GetString(74233), recordId, Helpers.IntConstants.Get(32276), Helpers.TextConcatenator.Concat(Helpers.StringConverter.Convert(records.Rows.Count)), "", "");

         if (records.Rows.Count > Helpers.IntConstants.Get(32280))
         {
            Helpers.CommandRunner.Run(database, Helpers.StringResources.GetString(66878), recordId, Helpers.IntConstants.Get(32284), "", "", "");

            foreach (DataRow row in records.Rows)
            {
               // The field value of each row selects what ColumnReader returns; the list and item
               // indices used below are constants, so the shape of that result must match them.
               List<string>[] columns = Helpers.ColumnReader.Read(database, Helpers.FieldAccessor.GetValue(Helpers.RowAccessor2.GetField(row, Helpers.StringResources.GetString(9425))));
               // Only rows whose checked item matches the empty string have their status examined;
               // other rows are skipped with no command.
               if (Helpers.StringComparer.Matches(Helpers.ListItemAccessor.GetItem(columns[Helpers.IntConstants.Get(32288)], Helpers.IntConstants.Get(32292)), string.Empty))
               {
                  string status = Helpers.ListItemAccessor.GetItem(columns[Helpers.IntConstants.Get(32296)], Helpers.IntConstants.Get(32300));
                  // At most one command runs per row: the three status values are compared in
                  // turn, and any other status does nothing. All three commands pass the same
                  // fourth argument and differ in command text and constant.
                  if (Helpers.StringEquality.Equals(status, Helpers.StringResources.GetString(30268)))
                  {
                     Helpers.CommandRunner.Run(database, Helpers.StringResources.GetString(67260), recordId, Helpers.IntConstants.Get(32304), Helpers.StringResources.GetString(11538), "", "");
                  }
                  else if (Helpers.StringEquality.Equals(status, Helpers.StringResources.GetString(14911)))
                  {
                     Helpers.CommandRunner.Run(database, Helpers.StringResources.GetString(67504), recordId, Helpers.IntConstants.Get(32308), Helpers.StringResources.GetString(11538), "", "");
                  }
                  else if (Helpers.StringEquality.Equals(status, Helpers.StringResources.GetString(30297)))
                  {
                     Helpers.CommandRunner.Run(database, Helpers.StringResources.GetString(67750), recordId, Helpers.IntConstants.Get(32312), Helpers.StringResources.GetString(11538), "", "");
                  }
               }
            }

            // The two branches differ in how they finish: this one needs IsRecordReady to pass on
            // a fresh query before validating, while the else branch writes the document from
            // records and validates without a readiness check.
            if (Helpers.DialogResultChecker.Check())
            {
               if (IsRecordReady(recordId, Helpers.DataQuery.RunQuery(database, Helpers.StringResources.GetString(74481), recordId, Helpers.IntConstants.Get(32316), "", "", "", Helpers.IntConstants.Get(32320) != 0)))
               {
                  int validationType = Helpers.IntConstants.Get(32324);
                  if (Helpers.FieldValidator.Validate(database, recordId, searchTextBox.Text, validationType))
                  {
                     // Grids reload and ExistsChecker runs with the current recordId before
                     // recordId is overwritten, and the timer restarts last. If validation fails,
                     // recordId keeps its value and the timer is not restarted here.
                     LoadGrids();
                     Helpers.ExistsChecker.Exists(database, recordId, Helpers.IntConstants.Get(32328));
                     recordId = Helpers.IntConstants.Get(32332);
                     Helpers.TimerStarter.Start(refreshTimer);
                  }
               }
            }
            else
            {
               // documentWriter receives the table read at the start of this method, not a fresh
               // query.
               documentWriter.Write(recordId, records, Helpers.IntConstants.Get(32336) != 0);
               int validationType = Helpers.IntConstants.Get(32340);
               if (Helpers.FieldValidator.Validate(database, recordId, searchTextBox.Text, validationType))
               {
                  LoadGrids();
                  Helpers.ExistsChecker.Exists(database, recordId, Helpers.IntConstants.Get(32344));
                  recordId = Helpers.IntConstants.Get(32348);
                  Helpers.TimerStarter.Start(refreshTimer);
               }
            }
         }
      }

      /// <summary>
      /// A failure of the dialog itself is swallowed. A failure after confirmation is shown to the
      /// user, and the form stays open.
      /// </summary>
      private void SaveRecordOnConfirm(object sender, EventArgs e)
      {
         try
         {
            if ((int)Helpers.MessageDialog.Show(Helpers.StringResources.GetString(74641), Helpers.StringResources.GetString(41005), (MessageBoxButtons)Helpers.IntConstants.Get(32352), (MessageBoxIcon)Helpers.IntConstants.Get(32356), (MessageBoxDefaultButton)Helpers.IntConstants.Get(32360)) == Helpers.IntConstants.Get(32364))
            {
               try
               {
                  // The selection index is parsed as an integer, its row is found, a cell is
                  // picked by constant index, and its text goes through ComboValueSelector. If any
                  // step throws, the catch below reports it and recordId keeps its old value.
                  recordId = Helpers.ComboValueSelector.Select(Helpers.ToStringConverter.ToText(Helpers.CellAccessor.GetCells(Helpers.RowCellAccessor.GetRowCells(Helpers.CellValueAccessor2.FindCell(Helpers.GridRowsProvider.GetGridRows(SummaryGrid), Helpers.IntegerParser.Parse(Helpers.GridSelection.GetIndex(Helpers.GridRowsAccessor.GetRows(SummaryGrid), Helpers.IntConstants.Get(32372))))), Helpers.IntConstants.Get(32376))));
                  DataTable records = Helpers.DataQuery.RunQuery(database, Helpers.StringResources.GetString(74775), recordId, Helpers.IntConstants.Get(32380), "", "", "", Helpers.IntConstants.Get(32384) != 0);
                  try
                  {
                     // A failure while registering the connection is ignored, so the remote lookup
                     // below is still attempted.
                     Helpers.ExceptionSuppressor.Register(Helpers.ConnectionFactory.Create(), Helpers.IntConstants.Get(32388) != 0);
                  }
                  catch
                  {
                  }
                  // The client address comes from a field of one row in records. If that row is
                  // missing, this throws, the inner catch reports it, and no remote call is made.
                  remotableClient = (ClientRemotableObject)Helpers.RemoteActivator.GetObject(typeof(ClientRemotableObject), Helpers.MessageFormatter.Format(Helpers.StringResources.GetString(74874), Helpers.FieldAccessor.GetValue(Helpers.RowAccessor2.GetField(Helpers.RowAccessor.GetColumns(records.Rows, Helpers.IntConstants.Get(32392)), Helpers.StringResources.GetString(43500))), Helpers.StringResources.GetString(74887)));
                  // remotableClient is a form field, so the proxy outlives this handler and is
                  // replaced on the next call.
                  Helpers.RemoteInvoker.Invoke(remotableClient, recordId);
               }
               catch (Exception ex)
               {
                  MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
               }
               // After a confirmed choice the timer restarts whether or not the remote steps
               // succeeded; declining leaves the timer as it was.
               Helpers.TimerStarter.Start(refreshTimer);
            }
         }
         catch
         {
         }
      }

      /// <summary>
      /// Same flow as SaveRecordOnConfirm, except that recordId comes from the selected row of
      /// ProductGrid instead of SummaryGrid; the query, address lookup and invocation match.
      /// </summary>
      private void ReloadFromHistory(object sender, EventArgs e)
      {
         try
         {
            if ((int)Helpers.MessageDialog.Show(Helpers.StringResources.GetString(74641), Helpers.StringResources.GetString(41005), (MessageBoxButtons)Helpers.IntConstants.Get(32396), (MessageBoxIcon)Helpers.IntConstants.Get(32400), (MessageBoxDefaultButton)Helpers.IntConstants.Get(32404)) == Helpers.IntConstants.Get(32408))
            {
               try
               {
                  recordId = Helpers.ComboValueSelector.Select(Helpers.ToStringConverter.ToText(Helpers.CellAccessor.GetCells(Helpers.RowCellAccessor.GetRowCells(Helpers.CellValueAccessor2.FindCell(Helpers.GridRowsProvider.GetGridRows(ProductGrid), Helpers.IntegerParser.Parse(Helpers.GridSelection.GetIndex(Helpers.GridRowsAccessor.GetRows(ProductGrid), Helpers.IntConstants.Get(32416))))), Helpers.IntConstants.Get(32420))));
                  DataTable records = Helpers.DataQuery.RunQuery(database, Helpers.StringResources.GetString(74775), recordId, Helpers.IntConstants.Get(32424), "", "", "", Helpers.IntConstants.Get(32428) != 0);
                  try
                  {
                     Helpers.ExceptionSuppressor.Register(Helpers.ConnectionFactory.Create(), Helpers.IntConstants.Get(32432) != 0);
                  }
                  catch
                  {
                  }
                  remotableClient = (ClientRemotableObject)Helpers.RemoteActivator.GetObject(typeof(ClientRemotableObject), Helpers.MessageFormatter.Format(Helpers.StringResources.GetString(74874), Helpers.FieldAccessor.GetValue(Helpers.RowAccessor2.GetField(Helpers.RowAccessor.GetColumns(records.Rows, Helpers.IntConstants.Get(32436)), Helpers.StringResources.GetString(43500))), Helpers.StringResources.GetString(74887)));
                  Helpers.RemoteInvoker.Invoke(remotableClient, recordId);
               }
               catch (Exception ex)
               {
                  MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
               }
               Helpers.TimerStarter.Start(refreshTimer);
            }
         }
         catch
         {
         }
      }

      /// <summary>
      /// Unlike the two handlers above, the dialog call sits outside any try, so an exception from
      /// it propagates to the caller.
      /// </summary>
      private void CompleteTransfer(object sender, EventArgs e)
      {
         if ((int)Helpers.MessageDialog.Show(Helpers.StringResources.GetString(35311), Helpers.StringResources.GetString(35461), (MessageBoxButtons)Helpers.IntConstants.Get(32440), (MessageBoxIcon)Helpers.IntConstants.Get(32444), (MessageBoxDefaultButton)Helpers.IntConstants.Get(32448)) == Helpers.IntConstants.Get(32452))
         {
            try
            {
               int rowIndex = Helpers.IntegerParser.Parse(Helpers.GridSelection.GetIndex(Helpers.GridRowsAccessor.GetRows(ProductGrid), Helpers.IntConstants.Get(32456)));
               recordId = Helpers.ComboValueSelector.Select(Helpers.ToStringConverter.ToText(Helpers.CellAccessor.GetCells(Helpers.RowCellAccessor.GetRowCells(Helpers.CellValueAccessor2.FindCell(Helpers.GridRowsProvider.GetGridRows(ProductGrid), rowIndex)), Helpers.IntConstants.Get(32460))));
               // Pages are cleared and the wizard moved only after this check returns; if it
               // throws, none of the later steps run and the catch shows the message.
               Helpers.RecordExistsChecker.Exists(database, recordId);
               Helpers.PageCleaner.Clear(sellerPage);
               Helpers.PageCleaner.Clear(reviewPage);
               Helpers.PageCleaner.Clear(summaryPage2);
               Helpers.WizardPageSelector.Select(formWizard, Helpers.IntConstants.Get(32464));
               // alertCount is a field, so it keeps growing across completed transfers and is
               // passed to AlertFactory for each new alert.
               alertCount += Helpers.IntConstants.Get(32468);
               // The message embeds recordId before the next line resets it, so the alert refers
               // to the record just completed.
               Helpers.AlertShower.Show(Helpers.AlertFactory.Create(Helpers.MessageFormatter.Format(Helpers.StringResources.GetString(69802), Helpers.Boxer.Box(ref recordId), Helpers.StringResources.GetString(69827)), alertCount, Helpers.IntConstants.Get(32472), Helpers.IntConstants.Get(32476), (eDesktopAlertColor)Helpers.IntConstants.Get(32480), (eAlertPosition)Helpers.IntConstants.Get(32484)));
               recordId = Helpers.IntConstants.Get(32488);
               // ResetForm runs before LoadGrids, so the grids are refilled into the reset form.
               ResetForm();
               LoadGrids();
            }
            catch (Exception ex)
            {
               MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs even when a step inside the try threw, because every failure there is
            // caught.
            Helpers.TimerStarter.Start(refreshTimer);
         }
      }


   }
}

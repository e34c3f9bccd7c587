/*
 * Handles a processed batch for a manual disposition entry. It first writes an NFA log entry for
 * every row of dtNFA and stops with an error alert on the first failure. Then it validates the
 * form and branches on manualEntryType. Each of the four modes builds a description from the name
 * boxes, saves through connDb, writes per-row audit records, prints an optional label, completes
 * the transaction and resets the form. The full and sequence modes also assign a run sequence,
 * insert a report and submit 4473 records.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
	public partial class Manual4473 : UserControl
	{
		private void OnBatchProcessed(object sender, EventArgs e)
		{
			// Rows are logged in order, so a failure leaves earlier rows logged and later rows
			// untried. The return exits before validation, so nothing is saved.
			foreach (DataRow dataRow in dtNFA.Rows)
			{
				DBConnect conn = connDb;
				int transNum = dataRow[CustomerUtility.NFAField_TransNum].ToInt32();
				DateTime lastA = ffl.LastA;
				if (conn.InsertIntoNFALog(transNum, lastA.ToShortDateString()) == NFAUtility.NFALog_Failed)
				{
					alertId++;
					// The failing row's DCXSerialNum is placed between the two text parts of the
					// error alert.
					string serialNumber = dataRow["DCXSerialNum"] == null ? null : dataRow["DCXSerialNum"].ToString();
					Notify.CreateAlert(
						NotificationUtility.Notification_Errors_NFAError_Log_Text + serialNumber + NotificationUtility.Notification_Errors_NFAError_Log_SubText,
						alertId,
						NotificationUtility.Notification_Alert_SymbolSize,
						NotificationUtility.Notification_Alert_Timeout,
						NotificationUtility.Notification_Errors_NFAError_Log_Color,
						NotificationUtility.Notification_Alert_Position).Show();
					return;
				}
			}

			string reportDescrip = string.Empty;
			// Validation runs only after the NFA log inserts above have been attempted. An entry
			// type matching none of the four branches does nothing after this point.
			if (!ValidateForm())
				return;

			string entryType = manualEntryType;
			if (entryType == DispositionString.MANUAL_FULL_ENTRY)
			{
				// With a suffix, the description becomes First, NameSeparator, Middle,
				// NameSeparator, Last, SortNameSeparator, Suffix. Without one, it ends at Last.
				if (string.IsNullOrEmpty(textBoxSuffix.Text))
					reportDescrip = string.Concat(new string[] { textBoxFirstName.Text, TextUtility.NameSeparator, textBoxMiddleName.Text, TextUtility.NameSeparator, textBoxLastName.Text });
				else
					reportDescrip = string.Concat(new string[] { textBoxFirstName.Text, TextUtility.NameSeparator, textBoxMiddleName.Text, TextUtility.NameSeparator, textBoxLastName.Text, TextUtility.SortNameSeparator, textBoxSuffix.Text });

				// The index name puts the last name first, so "Doe", "Jr", "John", "Q" are joined
				// with SortNameSeparator in that order.
				string indexName;
				if (string.IsNullOrEmpty(textBoxSuffix.Text))
					indexName = string.Concat(new string[] { textBoxLastName.Text, TextUtility.SortNameSeparator, textBoxFirstName.Text, TextUtility.SortNameSeparator, textBoxMiddleName.Text });
				else
					indexName = string.Concat(new string[] { textBoxLastName.Text, TextUtility.SortNameSeparator, textBoxSuffix.Text, TextUtility.SortNameSeparator, textBoxFirstName.Text, TextUtility.SortNameSeparator, textBoxMiddleName.Text });

				// When UseRunSequence is off, localRunSequence keeps whatever value it already
				// held and is saved and printed as-is.
				if (FFLDEnvironment.UseRunSequence)
				{
					if (!FFLDEnvironment.AllowSequenceOverride)
					{
						AssignRunSequence();
					}
					else
					{
						// The override dialog is modal. The sequence taken is whatever its text
						// box holds once it closes.
						using (TransNumberOverrideForm transNumberOverrideForm = new TransNumberOverrideForm())
						{
							transNumberOverrideForm.ShowDialog();
							localRunSequence = transNumberOverrideForm.textBoxSequence.Text;
						}
					}
				}

				DBConnect conn = connDb;
				DateTime lastA = ffl.LastA;
				// A failed save returns before any audit, report, label or completion step runs.
				if (!conn.SaveManual4473(lastA.ToShortDateString(), reportDescrip, localRunSequence, textBoxStreet.Text, textBoxStreet2.Text, textBoxCity.Text.ToUpper(), textBoxState.Text.ToUpper(), textBoxZip.Text, acquisitionRecordId, transNumber))
					return;

				// Each row gets a "transacted" and a "transconfirmcheck" audit record. Each insert
				// has its own try, so an exception in one does not stop the other or later rows.
				for (int i = 0; i < dtNFA.Rows.Count; i++)
				{
					try
					{
						this.connDb.InsertIntoTransactionAuditRecord("transacted", true, 0, 0, dtNFA.Rows[i]["DCXSerialNum"].ToString(), "", 0);
					}
					catch
					{
					}

					try
					{
						this.connDb.InsertIntoTransactionAuditRecord("transconfirmcheck", dtNFA.Rows[i][CustomerUtility.NFAField_TransNum].ToInt32(), "", true);
					}
					catch
					{
					}
				}

				// The report gets the next id without changing reportId itself; for example,
				// reportId 41 inserts "42". MDBName is the key only when PDF logging to SQL, isPDF
				// and an initialized master DB all hold. Otherwise LogKeyField is used.
				int nextReportId = reportId + 1;
				if (FFLDEnvironment.LogPDFToSQL && isPDF && DBConnect.IsMasterDBInitialized)
					connDb.InsertReport(FFLDEnvironment.MDBName, nextReportId.ToString());
				else
					connDb.InsertReport(FFLDEnvironment.LogKeyField, nextReportId.ToString());

				// The main 4473 record is always submitted. The continuation record follows only
				// when isContinuation is set.
				SubmitManual4473Records(ReportUtility.ReportStr_Manual4473, reportDescrip, indexName);
				if (isContinuation)
					SubmitManual4473Records(ReportUtility.ReportStr_Manual4473Continuation, reportDescrip, indexName);

				// Full and sequence modes print the run sequence on the label, while the name
				// modes print transNumber.
				if (checkBoxPrintLabel.Checked)
					PrintLabel(localRunSequence);

				// A master location in a multi-location setup completes through the
				// master-specific call; every other setup uses the plain completion.
				if (FFLDEnvironment.IsMultiLocation && FFLDEnvironment.IsMasterLocation)
					connDb.CompleteMasterTransaction(transNumber);
				else
					connDb.CompleteTransaction(transNumber);

				// Only the full and sequence modes clear isEntryPending after the reset.
				ResetForm(true);
				isEntryPending = false;
				// Without run sequences there is no sequence to show, so the completion dialog is
				// skipped.
				if (!FFLDEnvironment.UseRunSequence)
					return;

				using (DisposeNotifier disposeNotifier = new DisposeNotifier())
				{
					disposeNotifier.labelMessage.Text = TextUtility.xMsgTransactionComplete;
					disposeNotifier.labelMessage1.Text = localRunSequence;
					disposeNotifier.ShowDialog();
				}
			}
			else if (entryType == DispositionString.MANUAL_NAME_ENTRY)
			{
				// Name-only entry stores "Last" + LastFirstSeparator + "First" with both parts
				// trimmed. It saves through SaveManualDisposition tagged with its mode and writes
				// no report or 4473 records.
				reportDescrip = textBoxLastName.Text.Trim() + TextUtility.LastFirstSeparator + textBoxFirstName.Text.Trim();
				DBConnect conn = connDb;
				DateTime lastA = ffl.LastA;
				if (!conn.SaveManualDisposition(lastA.ToShortDateString(), reportDescrip, textBoxStreet.Text, textBoxStreet2.Text, textBoxCity.Text.ToUpper(), textBoxState.Text.ToUpper(), textBoxZip.Text, acquisitionRecordId, transNumber, DispositionString.MANUAL_NAME_ENTRY))
					return;

				// Only the "transacted" audit record is written here, and exceptions are ignored
				// per row.
				for (int i = 0; i < dtNFA.Rows.Count; i++)
				{
					try
					{
						this.connDb.InsertIntoTransactionAuditRecord("transacted", true, 0, 0, dtNFA.Rows[i]["DCXSerialNum"].ToString(), "", 0);
					}
					catch
					{
					}
				}

				if (checkBoxPrintLabel.Checked)
					PrintLabel(transNumber);

				if (FFLDEnvironment.IsMultiLocation && FFLDEnvironment.IsMasterLocation)
					connDb.CompleteMasterTransaction(transNumber);
				else
					connDb.CompleteTransaction(transNumber);

				ResetForm(true);
				// alertId is bumped before each alert so every notification gets a new id.
				alertId++;
				Notify.CreateAlert(
					TextUtility.xMsgManualNameSaved + reportDescrip + TextUtility.xMsgManualNameSavedEnd,
					alertId,
					NotificationUtility.Notification_Alert_SymbolSize,
					NotificationUtility.Notification_Alert_Timeout,
					NotificationUtility.Notification_Success_Color,
					NotificationUtility.Notification_Alert_Position).Show();
			}
			else if (entryType == DispositionString.MANUAL_SURNAME_ENTRY)
			{
				// Surname-only entry uses just the trimmed last name as the description, and
				// otherwise follows the name-only steps.
				reportDescrip = textBoxLastName.Text.Trim();
				DBConnect conn = connDb;
				DateTime lastA = ffl.LastA;
				if (!conn.SaveManualDisposition(lastA.ToShortDateString(), reportDescrip, textBoxStreet.Text, textBoxStreet2.Text, textBoxCity.Text.ToUpper(), textBoxState.Text.ToUpper(), textBoxZip.Text, acquisitionRecordId, transNumber, DispositionString.MANUAL_SURNAME_ENTRY))
					return;

				for (int i = 0; i < dtNFA.Rows.Count; i++)
				{
					try
					{
						this.connDb.InsertIntoTransactionAuditRecord("transacted", true, 0, 0, dtNFA.Rows[i]["DCXSerialNum"].ToString(), "", 0);
					}
					catch
					{
					}
				}

				if (checkBoxPrintLabel.Checked)
					PrintLabel(transNumber);

				if (FFLDEnvironment.IsMultiLocation && FFLDEnvironment.IsMasterLocation)
					connDb.CompleteMasterTransaction(transNumber);
				else
					connDb.CompleteTransaction(transNumber);

				ResetForm(true);
				alertId++;
				Notify.CreateAlert(
					TextUtility.xMsgManualSurnameSaved + reportDescrip + TextUtility.xMsgManualSurnameSavedEnd,
					alertId,
					NotificationUtility.Notification_Alert_SymbolSize,
					NotificationUtility.Notification_Alert_Timeout,
					NotificationUtility.Notification_Success_Color,
					NotificationUtility.Notification_Alert_Position).Show();
			}
			else if (entryType == DispositionString.MANUAL_SEQUENCE_ENTRY)
			{
				// Sequence entry also takes only the trimmed last name. It still assigns a run
				// sequence and saves through SaveManual4473 like the full entry.
				reportDescrip = textBoxLastName.Text.Trim();
				if (FFLDEnvironment.UseRunSequence)
				{
					if (!FFLDEnvironment.AllowSequenceOverride)
					{
						AssignRunSequence();
					}
					else
					{
						using (TransNumberOverrideForm transNumberOverrideForm = new TransNumberOverrideForm())
						{
							transNumberOverrideForm.ShowDialog();
							localRunSequence = transNumberOverrideForm.textBoxSequence.Text;
						}
					}
				}

				DBConnect conn = connDb;
				DateTime lastA = ffl.LastA;
				if (!conn.SaveManual4473(lastA.ToShortDateString(), reportDescrip, localRunSequence, textBoxStreet.Text, textBoxStreet2.Text, textBoxCity.Text.ToUpper(), textBoxState.Text.ToUpper(), textBoxZip.Text, acquisitionRecordId, transNumber))
					return;

				for (int i = 0; i < dtNFA.Rows.Count; i++)
				{
					try
					{
						this.connDb.InsertIntoTransactionAuditRecord("transacted", true, 0, 0, dtNFA.Rows[i]["DCXSerialNum"].ToString(), "", 0);
					}
					catch
					{
					}

					try
					{
						this.connDb.InsertIntoTransactionAuditRecord("transconfirmcheck", dtNFA.Rows[i][CustomerUtility.NFAField_TransNum].ToInt32(), "", true);
					}
					catch
					{
					}
				}

				int nextReportId = reportId + 1;
				if (FFLDEnvironment.LogPDFToSQL && isPDF && DBConnect.IsMasterDBInitialized)
					connDb.InsertReport(FFLDEnvironment.MDBName, nextReportId.ToString());
				else
					connDb.InsertReport(FFLDEnvironment.LogKeyField, nextReportId.ToString());

				// The same last-name text serves as both description and index name in this mode.
				SubmitManual4473Records(ReportUtility.ReportStr_Manual4473, reportDescrip, reportDescrip);
				if (isContinuation)
					SubmitManual4473Records(ReportUtility.ReportStr_Manual4473Continuation, reportDescrip, reportDescrip);

				if (checkBoxPrintLabel.Checked)
					PrintLabel(localRunSequence);

				if (FFLDEnvironment.IsMultiLocation && FFLDEnvironment.IsMasterLocation)
					connDb.CompleteMasterTransaction(transNumber);
				else
					connDb.CompleteTransaction(transNumber);

				ResetForm(true);
				isEntryPending = false;
				// Unlike the full branch, this one skips the completion dialog with an if rather
				// than an early return. The effect is the same.
				if (FFLDEnvironment.UseRunSequence)
				{
					using (DisposeNotifier disposeNotifier = new DisposeNotifier())
					{
						disposeNotifier.labelMessage.Text = TextUtility.xMsgTransactionComplete;
						disposeNotifier.labelMessage1.Text = localRunSequence;
						disposeNotifier.ShowDialog();
					}
				}
			}
		}
	}
}

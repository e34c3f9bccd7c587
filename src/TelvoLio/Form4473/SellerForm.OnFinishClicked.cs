/*
 * Handles the seller page of a wizard form: finishing a record selection, switching transfer mode,
 * passing mouse-wheel events through and entering the page. OnFinishClicked reads the buyer row
 * picked in cboRecords and validates it. When a feature flag is set, it saves the row, queries
 * ammunitionTable and may show an NFAFirearmData dialog; cancelling that dialog raises a desktop
 * alert and stops the flow. Otherwise, once DuplicateChecker.Check passes, the form is reloaded.
 * The handlers share the form fields database, buyerTable, sellerTable, ammunitionTable,
 * alertCount and recordId.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;
using static System.Drawing.Image;

namespace TelvoLio.Form4473
{
	public partial class SellerForm : OfficeForm
	{
		/// <summary>
		/// Picks one of two near-identical flows. The first identifies the record by the combo's
		/// index into buyerTable rows. The second validates the combo's text, but its later steps
		/// still read the buyerTable row at the combo index.
		/// </summary>
		private void OnFinishClicked(object sender, EventArgs e)
		{
			// The index-based flow runs only when licensing is valid and checkEnabledSwitch is on;
			// if either fails, control goes to the text-based flow in the else branch.
			if (Helpers.Licensing.IsValid() && Helpers.ToggleSwitchReader.GetValue(checkEnabledSwitch))
			{
				try
				{
					// Any exception in this flow is reported to the user, and a failure partway
					// leaves the page as it was at that step.
					if (Helpers.ColumnNameLookup.GetIndex(cboRecords) > Helpers.IntConstants.Get(31692))
					{
						// The buyer row is fetched by combo index only after the guard above
						// confirms the index exceeds a constant threshold, and one of its fields
						// is passed to ValidateRecord.
						if (ValidateRecord(Helpers.FieldAccessor.AsString(Helpers.RowAccessor2.GetItem(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(buyerTable), Helpers.ColumnNameLookup.GetIndex(cboRecords)), Helpers.StringResources.GetString(9479)))))
						{
							// Without the feature flag, the save, query and dialog steps are
							// skipped, and control goes straight to the duplicate check below.
							if (Helpers.FeatureFlags.HasValue())
							{
								if (Helpers.DatabaseQuery.Exists(database, Helpers.FieldAccessor.AsString(Helpers.RowAccessor2.GetItem(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(buyerTable), Helpers.ColumnNameLookup.GetIndex(cboRecords)), Helpers.StringResources.GetString(9425)))))
								{
									// state is the same selected buyer row, written to the
									// database before the query that uses two of its fields.
									DataRow state = Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(buyerTable), Helpers.ColumnNameLookup.GetIndex(cboRecords));
									Helpers.RowSaver.Save(database, state);
									// ammunitionTable is replaced here and stays replaced even if
									// the dialog below is cancelled.
									ammunitionTable = Helpers.DataQuery.RunQuery(database, Helpers.StringResources.GetString(19592), Helpers.IntConstants.Get(31696), Helpers.IntConstants.Get(31700), Helpers.FieldAccessor.AsString(Helpers.RowAccessor2.GetItem(state, Helpers.StringResources.GetString(2289))), Helpers.FieldAccessor.AsString(Helpers.RowAccessor2.GetItem(state, Helpers.StringResources.GetString(19880))), "", Helpers.IntConstants.Get(31704) != 0);
									Helpers.ColumnSetter.Apply(ammunitionTable, Helpers.StringResources.GetString(19887));
									// The dialog opens only when the ammunitionTable row at a
									// constant index does not match the buyer row's field passed
									// alongside it.
									if (!RowMatches(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(ammunitionTable), Helpers.IntConstants.Get(31708)), Helpers.FieldAccessor.AsString(Helpers.RowAccessor2.GetItem(state, Helpers.StringResources.GetString(9425)))))
									{
										NFA.NFAFirearmData f = Helpers.FirearmDataFactory.Create(ammunitionTable, Helpers.IntConstants.Get(31712) != 0, Helpers.IntConstants.Get(31716) != 0, Helpers.IntConstants.Get(31720) != 0);
										try
										{
											var result = Helpers.DialogLauncher.ShowDialog(f);
											// On cancel, alertCount grows before the alert is
											// built, so each alert carries the running count. The
											// combo index is then reset, and the return skips the
											// duplicate check and reload.
											if (f.Cancelled)
											{
												alertCount += Helpers.IntConstants.Get(31724);
												Helpers.AlertShower.Show(Helpers.AlertFactory.Create(Helpers.StringResources.GetString(72895), alertCount, Helpers.IntConstants.Get(31728), Helpers.IntConstants.Get(31732), (eDesktopAlertColor)Helpers.IntConstants.Get(31736), (eAlertPosition)Helpers.IntConstants.Get(31740)));
												Helpers.ComboClearer.SetIndex(cboRecords, Helpers.IntConstants.Get(31744));
												return;
											}
										}
										finally
										{
											// This finally block runs on the early return as well,
											// so the dialog is disposed on every path out of the
											// try.
											if (f != null)
											{
												Helpers.DisposeHelper.Dispose(f);
											}
										}
									}
								}
							}
							// Reached when the flag is off, no row exists, the rows match, or the
							// dialog closed without cancelling; the reload runs only if the check
							// returns true.
							if (Helpers.DuplicateChecker.Check(database, recordId, Helpers.ComboValueSelector.GetValue(Helpers.RowAccessor2.GetItem(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(buyerTable), Helpers.ColumnNameLookup.GetIndex(cboRecords)), Helpers.StringResources.GetString(2289))), Helpers.IntConstants.Get(31748)))
							{
								// The steps run in order: fields are cleared before being refilled
								// from rows, sales data and controls refresh next, and validation
								// runs last against the refreshed state.
								ResetFields();
								PopulateFieldsFromRows();
								LoadSalesData();
								RefreshControls();
								ValidateFields();
							}
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, ex.Message);
				}
			}
			else
			{
				try
				{
					// This flow continues only when BoolCheck.IsTrue rejects the combo's text, and
					// it validates that raw text rather than a row field.
					if (!Helpers.BoolCheck.IsTrue(Helpers.ControlText.GetText(cboRecords)))
					{
						if (ValidateRecord(Helpers.ControlText.GetText(cboRecords)))
						{
							if (Helpers.FeatureFlags.HasValue())
							{
								if (Helpers.DatabaseQuery.Exists(database, Helpers.FieldAccessor.AsString(Helpers.RowAccessor2.GetItem(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(buyerTable), Helpers.ColumnNameLookup.GetIndex(cboRecords)), Helpers.StringResources.GetString(9425)))))
								{
									DataRow state = Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(buyerTable), Helpers.ColumnNameLookup.GetIndex(cboRecords));
									Helpers.RowSaver.Save(database, state);
									ammunitionTable = Helpers.DataQuery.RunQuery(database, Helpers.StringResources.GetString(19592), Helpers.IntConstants.Get(31752), Helpers.IntConstants.Get(31756), Helpers.FieldAccessor.AsString(Helpers.RowAccessor2.GetItem(state, Helpers.StringResources.GetString(2289))), Helpers.FieldAccessor.AsString(Helpers.RowAccessor2.GetItem(state, Helpers.StringResources.GetString(19880))), "", Helpers.IntConstants.Get(31760) != 0);
									Helpers.ColumnSetter.Apply(ammunitionTable, Helpers.StringResources.GetString(19887));
									if (!RowMatches(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(ammunitionTable), Helpers.IntConstants.Get(31764)), Helpers.FieldAccessor.AsString(Helpers.RowAccessor2.GetItem(state, Helpers.StringResources.GetString(9425)))))
									{
										NFA.NFAFirearmData g = Helpers.FirearmDataFactory.Create(ammunitionTable, Helpers.IntConstants.Get(31768) != 0, Helpers.IntConstants.Get(31772) != 0, Helpers.IntConstants.Get(31776) != 0);
										try
										{
											// Apart from the branch-specific constants, this
											// mirrors the first flow: cancelling increments
											// alertCount, shows the alert, resets the combo and
											// returns after disposal.
											Helpers.DialogLauncher.ShowDialog(g);
											if (g.Cancelled)
											{
												alertCount += Helpers.IntConstants.Get(31780);
												Helpers.AlertShower.Show(Helpers.AlertFactory.Create(Helpers.StringResources.GetString(72895), alertCount, Helpers.IntConstants.Get(31784), Helpers.IntConstants.Get(31788), (eDesktopAlertColor)Helpers.IntConstants.Get(31792), (eAlertPosition)Helpers.IntConstants.Get(31796)));
												Helpers.ComboClearer.SetIndex(cboRecords, Helpers.IntConstants.Get(31800));
												return;
											}
										}
										finally
										{
											if (g != null)
											{
												Helpers.DisposeHelper.Dispose(g);
											}
										}
									}
								}
							}
							// Like the first flow, the value checked here comes from the
							// buyerTable row at the combo index, not from the combo text.
							if (Helpers.DuplicateChecker.Check(database, recordId, Helpers.ComboValueSelector.GetValue(Helpers.RowAccessor2.GetItem(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(buyerTable), Helpers.ColumnNameLookup.GetIndex(cboRecords)), Helpers.StringResources.GetString(2289))), Helpers.IntConstants.Get(31804)))
							{
								ResetFields();
								PopulateFieldsFromRows();
								LoadSalesData();
								RefreshControls();
								ValidateFields();
							}
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, ex.Message);
				}
			}
		}

		/// <summary>
		/// Does nothing without a valid license. It passes the switch state through ByRefWrapper to
		/// the procedure named by a resource string. It then reads the switch again, not the local
		/// copy, to choose one of two sets of three cboRecords settings, and reloads sales data
		/// either way.
		/// </summary>
		private void OnTransferSwitchChanged(object sender, EventArgs e)
		{
			if (Helpers.Licensing.IsValid())
			{
				DBConnect db = database;
				string procedure = Helpers.StringResources.GetString(63471);
				bool enabled = Helpers.ToggleSwitchReader.GetValue(checkEnabledSwitch);
				Helpers.ProcedureRunner.Run(db, procedure, Helpers.ByRefWrapper.Wrap(ref enabled));
				if (Helpers.ToggleSwitchReader.GetValue(checkEnabledSwitch))
				{
					Helpers.ButtonStyler.Apply(cboRecords, Helpers.StringResources.GetString(32166));
					Helpers.ButtonEnabler.Apply(cboRecords, Helpers.StringResources.GetString(32175));
					Helpers.ButtonHider.Apply(cboRecords, Helpers.StringResources.GetString(32280));
				}
				else
				{
					Helpers.ButtonStyler.Apply(cboRecords, Helpers.StringResources.GetString(9479));
					Helpers.ButtonEnabler.Apply(cboRecords, Helpers.StringResources.GetString(44601));
					Helpers.ButtonHider.Apply(cboRecords, Helpers.StringResources.GetString(44694));
				}
				LoadSalesData();
			}
		}

		/// <summary>
		/// The cast requires the event to carry HandledMouseEventArgs; a plain MouseEventArgs would
		/// throw InvalidCastException.
		/// </summary>
		private void OnPassThroughMouseWheel(object sender, MouseEventArgs e)
		{
			Helpers.MouseArgsHandler.Handle((HandledMouseEventArgs)e, Helpers.IntConstants.Get(31808) != 0);
		}

		private void OnSellerPageEntering(object sender, EventArgs e)
		{
			// The whole save-and-decide block depends on ageBox text equalling a resource string.
			// If it does not, only the two button calls at the end run, with no save, payload load
			// or combo refresh.
			if (Helpers.StringComparer.AreEqual(Helpers.ControlText.GetText(ageBox), Helpers.StringResources.GetString(73012)))
			{
				// Fields are validated before being saved.
				ValidateFields();
				SaveFields();
				// recordId must be set on the payload before Load so the payload loads that
				// record.
				Helpers.SellerPayload payload = new Helpers.SellerPayload();
				payload.recordId = recordId;
				payload.Load();
				// Compares a field from the sellerTable row at a constant index with a resource
				// string.
				if (Helpers.StringEquality.Equals(Helpers.FieldAccessor.AsString(Helpers.RowAccessor2.GetItem(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(sellerTable), Helpers.IntConstants.Get(31812)), Helpers.StringResources.GetString(11305))), Helpers.StringResources.GetString(63028)))
				{
					// The result of RecordUpdater.Update decides, through ConfirmRecordCheck,
					// whether the payload row count is consulted.
					if (Helpers.ConfirmRecordCheck.IsConfirmed(Helpers.RecordUpdater.Update(database, Helpers.StringResources.GetString(73021), Helpers.StringResources.GetString(63498), Helpers.IntConstants.Get(31816) != 0)))
					{
						// Above the row-count threshold, the page gets a button state, an enabled
						// state and an accept setting.
						if (Helpers.RowCounter.CountRows(Helpers.TableAccessor.GetRows(payload.Table)) > Helpers.IntConstants.Get(31820))
						{
							Helpers.WizardButtonSetter2.Apply(sellerPage, (eWizardButtonState)Helpers.IntConstants.Get(31824));
							Helpers.WizardButtonEnabler.Apply(sellerPage, (eWizardButtonState)Helpers.IntConstants.Get(31828));
							Helpers.WizardAcceptSetter.Apply(formWizard, (eWizardFormAcceptButton)Helpers.IntConstants.Get(31832));
							Helpers.ComboHasSelection.Refresh(cboRecords);
							return;
						}
						// At or below the threshold, only the button state and accept setting
						// change, with no WizardButtonEnabler call.
						Helpers.WizardButtonSetter2.Apply(sellerPage, (eWizardButtonState)Helpers.IntConstants.Get(31836));
						Helpers.WizardAcceptSetter.Apply(formWizard, (eWizardFormAcceptButton)Helpers.IntConstants.Get(31840));
						Helpers.ComboHasSelection.Refresh(cboRecords);
						return;
					}
				}
				// Reached when the seller field does not match or the update is not confirmed;
				// each path inside the outer if ends by refreshing the combo and returning.
				Helpers.WizardButtonSetter2.Apply(sellerPage, (eWizardButtonState)Helpers.IntConstants.Get(31844));
				Helpers.WizardAcceptSetter.Apply(formWizard, (eWizardFormAcceptButton)Helpers.IntConstants.Get(31848));
				Helpers.ComboHasSelection.Refresh(cboRecords);
				return;
			}
			// Reached only when the ageBox text does not match.
			Helpers.WizardButtonSetter2.Apply(sellerPage, (eWizardButtonState)Helpers.IntConstants.Get(31852));
			Helpers.WizardButtonEnabler.Apply(sellerPage, (eWizardButtonState)Helpers.IntConstants.Get(31856));
		}
	}
}

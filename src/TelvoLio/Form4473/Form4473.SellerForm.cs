/*
 * Handles the seller form's load, wizard reset, help request and key press events. On load it sets
 * a flag from a lookup table that decides whether localized text is loaded. It then runs two
 * queries whose results fill the seller and ID-type combo boxes, and scans the seller rows for the
 * default seller's name. A stored interval setting is applied to a progress bar, text box and
 * slider, and two combos are filled with a numeric range taken from the clock. Licence-gated
 * controls are set up before sales data loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Form4473
{
	public partial class SellerForm : OfficeForm
	{
		/// Event handler.
		private void LoadSellerForm(object sender, EventArgs e)
		{
			// The text of one cell in the lookup table is compared with a resource string, the
			// match picks one of two constants, and the flag is true when the picked constant is
			// non-zero.
			cleanupRequired = (!Helpers.StringEquality.Equals(Helpers.FieldAccessor.GetText(Helpers.RowAccessor2.GetItem(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(Helpers.DateProvider.GetTable()), Helpers.IntConstants.Get(27252)), Helpers.StringResources.GetString(1332))), Helpers.StringResources.GetString(63023)) ? Helpers.IntConstants.Get(27256) : Helpers.IntConstants.Get(27260)) != 0;
			if (cleanupRequired)
			{
				LoadLocalizedText();
			}
			string text = Helpers.SettingReader.Read(database, Helpers.DefaultOptions.GetValue(), Helpers.StringResources.GetString(63211));
			// Both results are kept in fields, and firearmTable must be filled before it is bound
			// to the seller combo and scanned in the loop below.
			firearmTable = Helpers.DataQuery.RunQuery(database, Helpers.StringResources.GetString(63234), Helpers.IntConstants.Get(27264), Helpers.IntConstants.Get(27268), "", "", "", Helpers.IntConstants.Get(27272) != 0);
			auditTable = Helpers.DataQuery.RunQuery(database, Helpers.StringResources.GetString(63349), Helpers.IntConstants.Get(27276), Helpers.IntConstants.Get(27280), "", "", "", Helpers.IntConstants.Get(27284) != 0);
			Helpers.DataSourceBinder.Bind(buyerIdTypeComboBox, auditTable);
			Helpers.ComboClearer.Clear(buyerIdTypeComboBox, Helpers.IntConstants.Get(27288));
			Helpers.ComboClearer.Clear(buyerStateComboBox, Helpers.IntConstants.Get(27292));
			Helpers.ComboClearer.Clear(baseComboBox, Helpers.IntConstants.Get(27296));
			Helpers.DataSourceBinder.Bind(sellerComboBox, firearmTable);
			Helpers.ButtonStyler.Apply(sellerComboBox, Helpers.StringResources.GetString(33903));
			Helpers.ComboMemberSetter.Apply(sellerComboBox, Helpers.StringResources.GetString(24966));
			Helpers.ButtonHider.Apply(sellerComboBox, Helpers.StringResources.GetString(63428));
			Helpers.ButtonEnabler.Apply(sellerComboBox, Helpers.StringResources.GetString(58053));
			// Every row is visited, and the assignment overwrites on each match, so with several
			// matching rows the last one wins. With none, defaultSellerName keeps its earlier
			// value.
			for (int i = Helpers.IntConstants.Get(27300); i < Helpers.RowCounter.CountRows(Helpers.TableAccessor.GetRows(firearmTable)); i += Helpers.IntConstants.Get(27304))
			{
				if (Helpers.ComboValueSelector.GetValue(Helpers.RowAccessor2.GetItem(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(firearmTable), i), Helpers.StringResources.GetString(24966))) == Helpers.DefaultOptions.GetValue())
				{
					defaultSellerName = Helpers.FieldAccessor.GetText(Helpers.RowAccessor2.GetItem(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(firearmTable), i), Helpers.StringResources.GetString(33903)));
				}
			}
			// The setting is used only when BoolCheck rejects it. The derived interval is then
			// pushed to all three controls so they show the same value.
			if (!Helpers.BoolCheck.IsTrue(text))
			{
				interval = Helpers.IntParser.GetLength(text);
				Helpers.ProgressValueSetter.Apply(intervalProgress, interval);
				Helpers.TextSetter.SetText(checkResultTextBox, Helpers.Boxer.ToText(ref interval));
				Helpers.SliderValueSetter.Apply(intervalSlider, interval);
			}
			Helpers.TimerStarter.Start(refreshTimer);
			Helpers.SwitchValueSetter.Apply(autoSwitch, Helpers.IntConstants.Get(27308) != 0);
			Helpers.DatabaseInitializer.Run(database);
			Helpers.WizardVisibility.Apply(formWizard, Helpers.IntConstants.Get(27312) != 0);
			DateTime now = Helpers.Clock.Now();
			// The upper bound comes from one clock read and the start from a second read. The loop
			// includes last, and both combos receive the same list of values as text.
			int last = Helpers.DateParts.GetPart(ref now) + Helpers.IntConstants.Get(27316);
			now = Helpers.Clock.Now();
			for (int k = Helpers.DateParts.GetPart(ref now); k <= last; k += Helpers.IntConstants.Get(27320))
			{
				Helpers.ComboItemAdder.Add(Helpers.ComboItems.GetItems(stateCombo), Helpers.Boxer.ToText(ref k));
				Helpers.ComboItemAdder.Add(Helpers.ComboItems.GetItems(citizenshipCombo), Helpers.Boxer.ToText(ref k));
			}
			Helpers.EnabledStateBinder.Apply(ProductGrid, Helpers.FeatureFlags.HasValue());
			// The record switch and the cboRecords styling are applied only while Licensing
			// reports active.
			if (Helpers.Licensing.IsActive())
			{
				Helpers.SwitchValueSetter.Apply(checkEnabledSwitch, (Helpers.ConfirmRecordCheck.IsConfirmed(Helpers.RecordUpdater.Run(database, Helpers.StringResources.GetString(63471), Helpers.StringResources.GetString(63498), Helpers.IntConstants.Get(27324) != 0)) ? Helpers.IntConstants.Get(27332) : Helpers.IntConstants.Get(27328)) != 0);
				Helpers.SizeSetter.Apply(cboRecords, new Size(Helpers.IntConstants.Get(27336), Helpers.IntConstants.Get(27340)));
				Helpers.ButtonStyler.Apply(cboRecords, Helpers.StringResources.GetString(32166));
				Helpers.ButtonEnabler.Apply(cboRecords, Helpers.StringResources.GetString(32175));
				Helpers.ButtonHider.Apply(cboRecords, Helpers.StringResources.GetString(32280));
			}
			// Sales data loads only after all of the setup above is finished.
			LoadSalesData();
		}

		/// Event handler.
		private void ResetWizard(object sender, EventArgs e)
		{
			// Sets the wizard's visibility first, then reloads the grids.
			Helpers.WizardVisibility.Apply(formWizard, Helpers.IntConstants.Get(27344) != 0);
			LoadGrids();
		}

		/// Event handler.
		private void ShowHelpForm(object sender, HelpEventArgs hlpevent)
		{
			TelvoLio.WebHelp.HelpForm helpForm = Helpers.HelpFormFactory.Create();
			// The first open form whose text matches is reused, and the loop stops there.
			// Otherwise the newly created form is kept.
			foreach (Form openForm in Helpers.OpenForms.GetAll())
			{
				if (Helpers.StringEquality.Equals(Helpers.ControlText.GetText(openForm), Helpers.StringResources.GetString(32401)))
				{
					helpForm = openForm as TelvoLio.WebHelp.HelpForm;
					break;
				}
			}
			// The help type is set before the form is shown, maximized or restored through the
			// window state, activated and brought to front.
			Helpers.HelpTypeSetter.Apply(helpForm, Helpers.StringResources.GetString(32446));
			Helpers.FormShower.Show(helpForm);
			Helpers.WindowStateSetter.Apply(helpForm, (FormWindowState)Helpers.IntConstants.Get(27348));
			Helpers.FormActivator.Activate(helpForm);
			Helpers.ComboHasSelection.Refresh(helpForm);
			Helpers.FormFronter.BringToFront(helpForm);
		}

		/// Event handler.
		private void HandleKeyPress(object sender, KeyPressEventArgs e)
		{
			// Only the one key char that equals the constant triggers the shortcut. All other keys
			// pass through untouched.
			if (Helpers.KeyCharReader.Get(e) == Helpers.IntConstants.Get(27352))
			{
				Helpers.ShortcutHandler.Handle(Helpers.StringResources.GetString(32578));
			}
		}
	}
}

/*
 * Refills the seller page of the form from a sales row when it closes, then handles wizard page
 * events. SalesField is the one read path: each call walks the row accessor chain again, and the
 * form builds text boxes by joining formatted fields with resource separators. OnFormClosing
 * refills the text fields first, then validates the page and reloads sales data, so validation
 * sees the refilled values. OnWizardPageChanged resets the seller combo box before the description
 * lookup, which reads that combo box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Form4473
{
	public partial class SellerForm : OfficeForm
	{
		/// <summary>
		/// rowConstant picks the row through IntConstants and columnString picks the column name
		/// through StringResources. Nothing is cached, so each call reads the current data.
		/// </summary>
		private static string SalesField(int rowConstant, int columnString)
		{
			return Helpers.FieldAccessor.AsString(
				Helpers.RowAccessor2.GetItem(
					Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(Helpers.DateProvider.Get()), Helpers.IntConstants.Get(rowConstant)),
					Helpers.StringResources.GetString(columnString)));
		}

		/// <summary>
		/// The handler never touches e, so it never cancels the close.
		/// </summary>
		private void OnFormClosing(object sender, CancelEventArgs e)
		{
			// This runs before any field is refilled.
			CboxesRequired();
			// When this test holds, NoteBox is cleared and StatusBox gets a resource text before
			// their flags are applied.
			if (Helpers.StringEquality.Equals(SalesField(27888, 66454), Helpers.StringResources.GetString(14951)))
			{
				Helpers.TextSetter.SetText(NoteBox, string.Empty);
				Helpers.TextSetter.SetText(StatusBox, Helpers.StringResources.GetString(11538));
				// Each flag is an integer constant turned into a bool by the != 0 test.
				Helpers.CheckBoxBinder.Apply(NoteBox, Helpers.IntConstants.Get(27892) != 0);
				Helpers.CheckBoxBinder.Apply(StatusBox, Helpers.IntConstants.Get(27896) != 0);
				Helpers.EnabledStateBinder.Apply(NoteBox, Helpers.IntConstants.Get(27900) != 0);
				Helpers.EnabledStateBinder.Apply(StatusBox, Helpers.IntConstants.Get(27904) != 0);
			}
			// Every branch below is gated by comparing a sales field with string.Empty through
			// Helpers.StringComparer.
			if (Helpers.StringComparer.Compare(SalesField(27908, 1289), string.Empty))
			{
				// The test reads column 14541, and only the first branch puts that column into the
				// text.
				if (Helpers.StringComparer.Compare(SalesField(27912, 14541), string.Empty))
				{
					RichTextBoxEx box = firearmDescriptionBox;
					// This branch writes eleven slots: six formatted fields with five separators
					// between them.
					var parts = new string[Helpers.IntConstants.Get(27916)];
					parts[Helpers.IntConstants.Get(27920)] = Helpers.RecordFormatter.Format(SalesField(27924, 1289));
					parts[Helpers.IntConstants.Get(27928)] = Helpers.StringResources.GetString(1672);
					parts[Helpers.IntConstants.Get(27932)] = Helpers.RecordFormatter.Format(SalesField(27936, 1308));
					parts[Helpers.IntConstants.Get(27940)] = Helpers.StringResources.GetString(1672);
					parts[Helpers.IntConstants.Get(27944)] = Helpers.RecordFormatter.Format(SalesField(27948, 14541));
					parts[Helpers.IntConstants.Get(27952)] = Helpers.StringResources.GetString(1672);
					parts[Helpers.IntConstants.Get(27956)] = Helpers.RecordFormatter.Format(SalesField(27960, 1323));
					parts[Helpers.IntConstants.Get(27964)] = Helpers.StringResources.GetString(1269);
					parts[Helpers.IntConstants.Get(27968)] = Helpers.RecordFormatter.Format(SalesField(27972, 1332));
					parts[Helpers.IntConstants.Get(27976)] = Helpers.StringResources.GetString(1266);
					parts[Helpers.IntConstants.Get(27980)] = Helpers.RecordFormatter.Format(SalesField(27984, 1343));
					Helpers.TextSetter.SetText(box, Helpers.ArrayConverter.Join(parts));
				}
				else
				{
					RichTextBoxEx box = firearmDescriptionBox;
					// This branch writes nine slots: the same fields as above, minus column 14541.
					var parts = new string[Helpers.IntConstants.Get(27988)];
					parts[Helpers.IntConstants.Get(27992)] = Helpers.RecordFormatter.Format(SalesField(27996, 1289));
					parts[Helpers.IntConstants.Get(28000)] = Helpers.StringResources.GetString(1672);
					parts[Helpers.IntConstants.Get(28004)] = Helpers.RecordFormatter.Format(SalesField(28008, 1308));
					parts[Helpers.IntConstants.Get(28012)] = Helpers.StringResources.GetString(1672);
					parts[Helpers.IntConstants.Get(28016)] = Helpers.RecordFormatter.Format(SalesField(28020, 1323));
					parts[Helpers.IntConstants.Get(28024)] = Helpers.StringResources.GetString(1269);
					parts[Helpers.IntConstants.Get(28028)] = Helpers.RecordFormatter.Format(SalesField(28032, 1332));
					parts[Helpers.IntConstants.Get(28036)] = Helpers.StringResources.GetString(1266);
					parts[Helpers.IntConstants.Get(28040)] = Helpers.RecordFormatter.Format(SalesField(28044, 1343));
					Helpers.TextSetter.SetText(box, Helpers.ArrayConverter.Join(parts));
				}
				// The flags are applied after either branch has filled the box, so both paths end
				// in the same state.
				Helpers.RichTextEnabler.Apply(firearmDescriptionBox, Helpers.IntConstants.Get(28048) != 0);
				Helpers.EnabledStateBinder.Apply(firearmDescriptionBox, Helpers.IntConstants.Get(28052) != 0);
			}
			if (Helpers.StringComparer.Compare(SalesField(28056, 1350), string.Empty))
			{
				// When PrivateSaleFlag is set, the address goes in as stored. Otherwise it is
				// split and rejoined.
				if (Helpers.PrivateSaleFlag.IsSet())
				{
					Helpers.TextSetter.SetText(addressTextBox, SalesField(28060, 1350));
				}
				else
				{
					string address = SalesField(28064, 1350);
					// The separator array gets one assigned character, taken from an integer
					// constant cast to char.
					var separators = new char[Helpers.IntConstants.Get(28068)];
					separators[Helpers.IntConstants.Get(28072)] = (char)Helpers.IntConstants.Get(28076);
					string[] lines = Helpers.StringSplitter.Split(address, separators);
					TextBoxX box = addressTextBox;
					var parts = new string[Helpers.IntConstants.Get(28080)];
					// Three pieces are read at indices from IntConstants. If the split gives fewer
					// pieces than an index, the array read throws.
					parts[Helpers.IntConstants.Get(28084)] = lines[Helpers.IntConstants.Get(28088)];
					parts[Helpers.IntConstants.Get(28092)] = Helpers.StringResources.GetString(8253);
					parts[Helpers.IntConstants.Get(28096)] = lines[Helpers.IntConstants.Get(28100)];
					parts[Helpers.IntConstants.Get(28104)] = Helpers.StringResources.GetString(8253);
					parts[Helpers.IntConstants.Get(28108)] = lines[Helpers.IntConstants.Get(28112)];
					Helpers.TextSetter.SetText(box, Helpers.ArrayConverter.Join(parts));
				}
				Helpers.CheckBoxBinder.Apply(addressTextBox, Helpers.IntConstants.Get(28116) != 0);
				Helpers.EnabledStateBinder.Apply(addressTextBox, Helpers.IntConstants.Get(28120) != 0);
			}
			// When BoolCheck accepts the combo box text, the box is reset to defaultSellerName.
			if (Helpers.BoolCheck.IsTrue(Helpers.ControlText.GetText(sellerComboBox)))
			{
				Helpers.TextSetter.SetText(sellerComboBox, defaultSellerName);
			}

			// Validation runs after all the refills above. LoadSalesData comes last.
			bool validatePageSucceed = ValidatePage4473();
			LoadSalesData();
		}

		private void OnWizardCancelPageChange(object sender, WizardCancelPageChangeEventArgs e)
		{
			// Reads the property named by resource 32781 from the control found for dataGrid2 and
			// navigates with it toward NextPageTarget. The event args are not used.
			Helpers.WizardNavigator.Navigate(
				Helpers.ControlPropertyReader.Read(Helpers.ControlFinder.Find(dataGrid2), Helpers.StringResources.GetString(32781)),
				Helpers.NextPageTarget.Get());
		}

		private void OnWizardPageChanged(object sender, WizardPageChangeEventArgs e)
		{
			PopulateSellerFields();
			// The reset comes before the description lookup, so ColumnNameLookup reads
			// defaultSellerName.
			Helpers.TextSetter.SetText(sellerComboBox, defaultSellerName);
			RefreshItemStatus();
			bool hasRecord = Helpers.ComboHasSelection.Refresh(cboRecords);

			// The mouse wheel handler is bound again on every page change.
			Helpers.MouseEventBinder.Bind(buyerStateComboBox, new MouseEventHandler(OnPassThroughMouseWheel));
			// The firearmTable row is chosen by looking up the seller combo box, and column 65724
			// of that row fills descriptionBox.
			Helpers.TextSetter.SetText(descriptionBox,
				Helpers.FieldAccessor.AsString(
					Helpers.RowAccessor2.GetItem(
						Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(firearmTable), Helpers.ColumnNameLookup.Lookup(sellerComboBox)),
						Helpers.StringResources.GetString(65724))));
			// InitialDataValidation runs before ValidatePage4473, and both see the fields set
			// above.
			InitialDataValidation();

			bool nextPageSync = ValidatePage4473();
		}
	}
}

/*
 * Event handlers for a partial wizard form's seller page. They read combo and text box values
 * through helper classes and compare them with looked-up constants and resource strings. Depending
 * on the result they reset fields, refresh selection state or raise desktop alerts. Every handler
 * that raises an alert adds to the shared alertCount field first and passes the running total into
 * AlertFactory.Create. Paired KeyPress and Validating handlers repeat the same toggle logic, so a
 * box changes on each key press and again when it is validated.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Helpers;
using System;
using System.Windows.Forms;

namespace TelvoLio.Form4473
{
    public partial class SellerForm : OfficeForm
    {
        /// <summary>
        /// Runs two separate checks on firearmBarrelComboBox's text parsed as an integer, then
        /// hands the parsed value to ComboRefresher.SetSelection. The second check reads the text
        /// again, so if the first branch cleared the box, the second check sees the cleared value.
        /// </summary>
        private void SellerCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // First rule: when the parsed value equals this constant and the looked-up row,
            // converted to a string, is non-empty, the combo is emptied and an alert is shown.
            if (IntConverter.ToInt(ControlText.GetText(firearmBarrelComboBox)) == IntConstants.Get(30556))
            {
                if (!BoolNegator.IsNullOrEmpty(ArrayUtil.ToString(ComboItemLookup.GetRow(ControlText.GetText(firearmBarrelComboBox), IntConstants.Get(30560), IntConstants.Get(30564)))))
                {
                    TextSetter.SetText(firearmBarrelComboBox, "");
                    // alertCount is raised before Create is called, so the alert receives the
                    // updated total shared with the citizenship and birth state handlers.
                    alertCount += IntConstants.Get(30568);
                    AlertShower.Show(AlertFactory.Create(StringResources.GetString(69953), alertCount, IntConstants.Get(30572), IntConstants.Get(30576), (eDesktopAlertColor)IntConstants.Get(30580), (eAlertPosition)IntConstants.Get(30584)));
                }
            }

            if (IntConverter.ToInt(ControlText.GetText(firearmBarrelComboBox)) == IntConstants.Get(30588))
            {
                if (!BoolNegator.IsNullOrEmpty(ArrayUtil.ToString(ComboItemLookup.GetRow(ControlText.GetText(firearmBarrelComboBox), IntConstants.Get(30592), IntConstants.Get(30596)))))
                {
                    // Unlike the first rule, this one replaces the text with another row from the
                    // same lookup instead of clearing it.
                    TextSetter.SetText(firearmBarrelComboBox, ComboItemLookup.GetRow(ControlText.GetText(firearmBarrelComboBox), IntConstants.Get(30600), IntConstants.Get(30604)));
                    alertCount += IntConstants.Get(30608);
                    AlertShower.Show(AlertFactory.Create(StringResources.GetString(69953), alertCount, IntConstants.Get(30612), IntConstants.Get(30616), (eDesktopAlertColor)IntConstants.Get(30620), (eAlertPosition)IntConstants.Get(30624)));
                }
            }

            // Runs whether or not either rule fired, using the text as it stands after any reset
            // or replacement.
            ComboRefresher.SetSelection(firearmBarrelComboBox, IntConverter.ToInt(ControlText.GetText(firearmBarrelComboBox)));
        }

        /// <summary>
        /// Compares the entered text with the combo's contents. When the comparison yields the
        /// given result, text shorter than a constant length is reformatted in place; longer text
        /// brings up a message box.
        /// </summary>
        private void SellerCombo_Validating(object sender, EventArgs e)
        {
            string enteredText = ControlText.GetText(firearmBarrelComboBox);
            if (ComboCompare.Compare(firearmBarrelComboBox, enteredText) == IntConstants.Get(30628))
            {
                // Short entries are wrapped with a format resource and the handler returns early,
                // so no dialog appears and the selection is not refreshed.
                if (IntParser.GetLength(ControlText.GetText(firearmBarrelComboBox)) < IntConstants.Get(30632))
                {
                    TextSetter.SetText(firearmBarrelComboBox, Formatter.Format(StringResources.GetString(29814), ControlText.GetText(firearmBarrelComboBox)));
                    return;
                }
                // enteredText was captured before any change, so the message quotes exactly what
                // the user typed.
                MessageDialog.Show(MessageFormatter.Format(StringResources.GetString(70004), enteredText, StringResources.GetString(69899)), StringResources.GetString(69922), (MessageBoxButtons)IntConstants.Get(30636), (MessageBoxIcon)IntConstants.Get(30640), (MessageBoxDefaultButton)IntConstants.Get(30644));
                ComboHasSelection.Refresh(firearmBarrelComboBox);
            }
        }

        /// <summary>
        /// The citizenship combo's selection state is refreshed only when IsIssueDateValid returns
        /// false.
        /// </summary>
        private void CitizenshipCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsIssueDateValid())
            {
                ComboHasSelection.Refresh(citizenshipCombo);
            }
        }

        /// <summary>
        /// Fills five slots of an array whose size comes from a constant: the comment, barrel and
        /// citizenship texts, with the same separator resource between them. The array is then
        /// joined into addressBox. The slot indexes come from constants, so the final order depends
        /// on their values.
        /// </summary>
        private void BuildSellerSummary(object sender, EventArgs e)
        {
            TextBoxX lableRecognizer = addressBox;
            string[] parts = new string[IntConstants.Get(30648)];
            parts[IntConstants.Get(30652)] = ControlText.GetText(commentCombo);
            parts[IntConstants.Get(30656)] = StringResources.GetString(25100);
            parts[IntConstants.Get(30660)] = ControlText.GetText(firearmBarrelComboBox);
            parts[IntConstants.Get(30664)] = StringResources.GetString(25100);
            parts[IntConstants.Get(30668)] = ControlText.GetText(citizenshipCombo);
            TextSetter.SetText(lableRecognizer, ArrayConverter.Join(parts));
        }

        /// <summary>
        /// Same clear-and-alert rule as the first barrel check, applied to citizenshipCombo during
        /// validation.
        /// </summary>
        private void CitizenshipCombo_Validating(object sender, EventArgs e)
        {
            if (IntConverter.ToInt(ControlText.GetText(citizenshipCombo)) == IntConstants.Get(30672))
            {
                if (!BoolNegator.IsNullOrEmpty(ArrayUtil.ToString(ComboItemLookup.GetRow(ControlText.GetText(citizenshipCombo), IntConstants.Get(30676), IntConstants.Get(30680)))))
                {
                    TextSetter.SetText(citizenshipCombo, "");
                    alertCount += IntConstants.Get(30684);
                    AlertShower.Show(AlertFactory.Create(StringResources.GetString(69953), alertCount, IntConstants.Get(30688), IntConstants.Get(30692), (eDesktopAlertColor)IntConstants.Get(30696), (eAlertPosition)IntConstants.Get(30700)));
                }
            }
        }

        /// <summary>
        /// The review page's wizard button state is set first, in every case. The handler then
        /// stops early if baseComboBox is null, if alertShown is false, or if FormFinder.FindForm
        /// returns null. The remaining work runs only when the form is not in read-only mode.
        /// </summary>
        private void SellerPage_Shown(object sender, EventArgs e)
        {
            WizardButtonSetter.SetButtonState(reviewPage, (eWizardButtonState)IntConstants.Get(30704));
            if (ControlChecker.IsNull(baseComboBox)) return;
            if (!alertShown) return;
            if (FormFinder.FindForm(this) == null) return;
            if (!isReadOnlyMode)
            {
                // Sets a checked state on stateCombo from a constant compared with zero, then
                // refreshes birthMonthBox when IsBirthDateAcceptable returns false.
                CheckedSetter.SetChecked(stateCombo, StringResources.GetString(70013), IntConstants.Get(30708) != 0);
                if (!IsBirthDateAcceptable())
                {
                    ComboHasSelection.Refresh(birthMonthBox);
                }
            }
        }

        /// <summary>
        /// Toggles birthDateBox: if it does not hold the resource string it is set to that string,
        /// otherwise it is cleared, so repeated calls alternate between the two. The new text is
        /// then passed to CellWriter.Add with a resource key for the sellerTable entry chosen by a
        /// constant, and the table is refreshed.
        /// </summary>
        private void LastNameBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBoxX textBox = birthDateBox;
            string validationResult;
            if (!StringEquality.Equals(ControlText.GetText(birthDateBox), StringResources.GetString(11538)))
            {
                validationResult = StringResources.GetString(11538);
            }
            else
            {
                validationResult = "";
            }
            TextSetter.SetText(textBox, validationResult);
            CellWriter.Add(RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(30712)), StringResources.GetString(13956), ControlText.GetText(birthDateBox));
            TableDisposer.Refresh(sellerTable);
        }

        /// <summary>
        /// Same toggle and table write as LastNameBox_KeyPress; only the constant that selects the
        /// sellerTable entry differs.
        /// </summary>
        private void LastNameBox_Validating(object sender, EventArgs e)
        {
            TextBoxX textBox = birthDateBox;
            string validationResult;
            if (!StringEquality.Equals(ControlText.GetText(birthDateBox), StringResources.GetString(11538)))
            {
                validationResult = StringResources.GetString(11538);
            }
            else
            {
                validationResult = "";
            }
            TextSetter.SetText(textBox, validationResult);
            CellWriter.Add(RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(30716)), StringResources.GetString(13956), ControlText.GetText(birthDateBox));
            TableDisposer.Refresh(sellerTable);
        }

        /// <summary>
        /// Same toggle on buyerNameBox, without touching sellerTable. If the box shows the resource
        /// text it is cleared; any other text, including an empty box, is replaced by the resource
        /// text.
        /// </summary>
        private void FirstNameBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBoxX textBox = buyerNameBox;
            string validationResult;
            if (!StringEquality.Equals(ControlText.GetText(buyerNameBox), StringResources.GetString(11538)))
            {
                validationResult = StringResources.GetString(11538);
            }
            else
            {
                validationResult = "";
            }
            TextSetter.SetText(textBox, validationResult);
        }

        /// <summary>
        /// Behaves the same as FirstNameBox_KeyPress, so validation flips the box once more.
        /// </summary>
        private void FirstNameBox_Validating(object sender, EventArgs e)
        {
            TextBoxX textBox = buyerNameBox;
            string validationResult;
            if (!StringEquality.Equals(ControlText.GetText(buyerNameBox), StringResources.GetString(11538)))
            {
                validationResult = StringResources.GetString(11538);
            }
            else
            {
                validationResult = "";
            }
            TextSetter.SetText(textBox, validationResult);
        }

        private void BirthStateCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The alert is raised only when the birth state combo shows the resource string and the birth
            // state check also passes.
            if (StringEquality.Equals(ControlText.GetText(birthStateCombo), StringResources.GetString(11538)))
            {
                if (BoolCheck.IsTrue(ControlName.GetValue(ControlText.GetText(birthStateCombo))))
                {
                    // Uses a different message resource from the other alerts but adds to the same
                    // shared counter.
                    alertCount += IntConstants.Get(30720);
                    AlertShower.Show(AlertFactory.Create(StringResources.GetString(70022), alertCount, IntConstants.Get(30724), IntConstants.Get(30728), (eDesktopAlertColor)IntConstants.Get(30732), (eAlertPosition)IntConstants.Get(30736)));
                }
            }
        }

        private void SellerPage_Leave(object sender, EventArgs e)
        {

        }
    }
}

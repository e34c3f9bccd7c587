/*
 * Runs when the seller wizard page changes. It settles the buyer ID type text, records a value in
 * sellerTable, refreshes dependent fields and combo states, sets the review page's next-button
 * state, and picks the step icon. The button state comes from GetNextButtonState, which reads the
 * same controls and the alertShown field. The finish handler only cleans the review page.
 */
#region

using System.ComponentModel;
using System.Drawing;
using DevComponents.DotNetBar;
using Helpers;

#endregion

namespace TelvoLio.Form4473
    {
    public partial class SellerForm : OfficeForm
        {
        private void HandleSellerPageChanging(object sender, WizardPageChangeEventArgs e)
            {
            string idType;
            // When BoolCheck.IsTrue rejects the combo text, that text is written back unchanged;
            // otherwise it is replaced by a field from the DateProvider table.
            if (!BoolCheck.IsTrue(ControlText.GetText(buyerIdTypeComboBox)))
                {
                idType = ControlText.GetText(buyerIdTypeComboBox);
                }
            else
                {
                idType = FieldAccessor.GetValue(RowAccessor2.GetField(RowAccessor.GetColumns(TableAccessor.GetRows(DateProvider.GetTable()), IntConstants.Get(27836)), StringResources.GetString(1332)));
                }
            TextSetter.SetText(buyerIdTypeComboBox, idType);

            // This check runs after the text was set above, so it sees the replaced value when the
            // first branch took the table field.
            CellWriter.Add(RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(27840)),
                           StringResources.GetString(13232),
                           !BoolCheck.IsTrue(ControlText.GetText(buyerIdTypeComboBox))
                               ? ControlText.GetText(buyerIdTypeComboBox)
                               : FieldAccessor.GetValue(RowAccessor2.GetField(RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(27844)), StringResources.GetString(66369))));

            PopulateSellerFields();
            // Each combo is enabled only when its constant is nonzero.
            ComboEnabler.SetEnabled(baseComboBox, IntConstants.Get(27848) != 0);
            ComboEnabler.SetEnabled(buyerStateComboBox, IntConstants.Get(27852) != 0);
            RefreshSummary();
            ComboHasSelection.Refresh(buyerStateComboBox);
            // The button state is read after the fields and summary are refreshed, so it reflects
            // the updated control text.
            WizardButtonSetter.SetButtonState(reviewPage, GetNextButtonState());

            // The alternate image is used only when both conditions hold; otherwise the default
            // image loads.
            Bitmap stepImage = StringEquality.Equals(ControlText.GetText(sellerMiddleNameTextBox), StringResources.GetString(11538)) &&
                               StringEquality.Equals(ControlText.GetText(buyerIdNumberTextBox), string.Empty)
                                   ? AlternateImageLoader.Load()
                                   : DefaultImageLoader.Load();
            ImageSetter.SetImage(ThirteenthStepIcon, stepImage);

            UpdateBuyerDetails();
            PopulateFieldsFromRows();
            ValidateSellerPage();
            }
        private eWizardButtonState GetNextButtonState()
            {
            // Each later check that passes overwrites the state, so the last passing check wins.
            // For example, if the ID type and base combo checks both pass, the result is the base
            // combo's state.
            eWizardButtonState state = (eWizardButtonState)IntConstants.Get(27856);
            if (BoolCheck.IsTrue(ControlText.GetText(buyerIdTypeComboBox)))
                {
                state = (eWizardButtonState)IntConstants.Get(27860);
                }
            if (BoolCheck.IsTrue(ControlText.GetText(baseComboBox)))
                {
                state = (eWizardButtonState)IntConstants.Get(27864);
                }
            if (BoolCheck.IsTrue(ControlText.GetText(addressBox2)))
                {
                state = (eWizardButtonState)IntConstants.Get(27868);
                }
            // The last four checks apply only after alertShown is set.
            if (BoolCheck.IsTrue(ControlText.GetText(birthMonthBox)) &&
                alertShown)
                {
                state = (eWizardButtonState)IntConstants.Get(27872);
                }
            if (BoolCheck.IsTrue(ControlText.GetText(birthDayBox)) &&
                alertShown)
                {
                state = (eWizardButtonState)IntConstants.Get(27876);
                }
            if (BoolCheck.IsTrue(ControlText.GetText(stateCombo)) &&
                alertShown)
                {
                state = (eWizardButtonState)IntConstants.Get(27880);
                }
            if (!IsSellerDataComplete() &&
                alertShown)
                {
                state = (eWizardButtonState)IntConstants.Get(27884);
                }
            return state;
            }
        private void HandleSellerPageFinish(object sender, CancelEventArgs e)
            {
            PageCleaner.Clean(reviewPage);
            }
        }
    }

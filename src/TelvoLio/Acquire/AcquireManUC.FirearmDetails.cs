namespace TelvoLio.Acquire
{
    using System;
    using System.Windows.Forms;
    using TelvoLio.Controls;
    using Singletons;

    /// <summary>
    /// Implements the acquisition user control
    /// </summary>
    public partial class AcquireManUC : UserControl
    {
        /// <summary>
        /// Reloads the acquisition data while keeping the current firearm selection
        /// </summary>
        private void UpdateFirearmState()
        {
            SelfInstanceHolder070.Invoke(this.firearmCombo2, EmbeddedBlob.ReadInt32(9672) != 0);
            this.configuredLimit = this.firearmCombo2.SelectedIndex;
            this.LoadAcquireData();
            this.firearmCombo2.SelectedIndex = this.configuredLimit;

            if (string.Equals(this.saveButton.Text, ColumnNames.Get(33888)))
            {
                this.firearmCombo2.Text = this.currentFilter;
            }

            SelfInstanceHolder070.Invoke(this.firearmCombo2, EmbeddedBlob.ReadInt32(9676) != 0);
        }

        /// <summary>
        /// Loads the licence details of the selected entry
        /// </summary>
        /// <param name="firearmCombo">ComboBoxFirearms object</param>
        private void LoadFirearmDetails(ComboBoxFirearms firearmCombo)
        {
            if ((int)SingletonHolder062.Invoke(firearmCombo) == EmbeddedBlob.ReadInt32(9680))
            {
                var ownLicense = DefaultHolder67.Invoke().Rows[EmbeddedBlob.ReadInt32(9684)][ColumnNames.Get(1280)].ToString();
                this.fflNumberBox.Text = firearmCombo.ComboDataDT.Rows[this.firearmCombo2.SelectedIndex][ColumnNames.Get(32764)].ToString();
                this.fflNumberBox.tradename = this.firearmCombo2.Text;
                this.licenseNumberBox.Text = firearmCombo.ComboDataDT.Rows[this.firearmCombo2.SelectedIndex][ColumnNames.Get(17666)].ToString();
                this.FillFirearmFields(firearmCombo);
                this.issueDateInput.Text = firearmCombo.ComboDataDT.Rows[this.firearmCombo2.SelectedIndex][ColumnNames.Get(35160)].ToString();
                this.expiryDateInput.Text = firearmCombo.ComboDataDT.Rows[this.firearmCombo2.SelectedIndex][ColumnNames.Get(35189)].ToString();

                if (DateComparer.Invoke(this.issueDateInput.Value, SingletonHolder015.Invoke()))
                {
                    SingletonHolder1082.Invoke(this.fflNumberBox, Holder005.Invoke());
                    Holder036.Invoke(Holder037.Invoke(this.fflNumberBox), Holder013.Invoke());
                    this.RefreshControlStates();
                    SingletonHolder0182.Invoke(this.fflNumberBox);
                    Holder110.Invoke(this.serialNumberValidator, EmbeddedBlob.ReadInt32(9688) != 0);
                }

                if (SelfInstanceHolder130.Invoke(this.issueDateInput.Value, SingletonHolder015.Invoke()))
                {
                    SingletonHolder1082.Invoke(this.fflNumberBox, Holder124.Invoke());
                    Holder036.Invoke(Holder037.Invoke(this.fflNumberBox), ValidatorAlternativeSource.Invoke());
                    ValueEqualityChecker.Invoke(this.fflNumberBox, this.fflNumberBox.Text);
                    if (SharedHolder113.Invoke(this.fflNumberBox) && this.fflNumberBox.FFLShort)
                    {
                        SingletonHolder0182.Invoke(this.fflNumberBox);
                    }

                    Holder110.Invoke(this.serialNumberValidator, EmbeddedBlob.ReadInt32(9692) != 0);
                }

                var ownKey = string.Concat(ownLicense.Substring(EmbeddedBlob.ReadInt32(9696), EmbeddedBlob.ReadInt32(9700)), ownLicense.Substring(EmbeddedBlob.ReadInt32(9704)));
                var selectedKey = string.Concat(this.fflNumberBox.Text.Substring(EmbeddedBlob.ReadInt32(9708), EmbeddedBlob.ReadInt32(9712)), this.fflNumberBox.Text.Substring(EmbeddedBlob.ReadInt32(9716)));
                if (string.Equals(ownKey, selectedKey))
                {
                    if (string.Equals(ownLicense.Substring(EmbeddedBlob.ReadInt32(9720), EmbeddedBlob.ReadInt32(9724)), ColumnNames.Get(18579)) || string.Equals(ownLicense.Substring(EmbeddedBlob.ReadInt32(9728), EmbeddedBlob.ReadInt32(9732)), ColumnNames.Get(18594)))
                    {
                        this.autoSave = EmbeddedBlob.ReadInt32(9736) != 0;
                        this.comboBoxSource.SelectedIndex = SingletonHolder104.Invoke(this.comboBoxSource, ColumnNames.Get(17448));
                        this.comboBoxSource.Text = ColumnNames.Get(17448);
                    }
                }
            }
            else
            {
                var fflOptions = firearmCombo.ComboDataDT.Rows[firearmCombo.SelectedIndex][ColumnNames.Get(2960)].ToString();
                this.barcodeTextBox.Text = !string.IsNullOrEmpty(fflOptions) ? fflOptions : string.Empty;

                var optionSeparator = new char[EmbeddedBlob.ReadInt32(9740)];
                optionSeparator[EmbeddedBlob.ReadInt32(9744)] = (char)EmbeddedBlob.ReadInt32(9748);
                var options = fflOptions.Split(optionSeparator);

                if (options.Length > EmbeddedBlob.ReadInt32(9752))
                {
                    this.actionComboBox.Text = options[EmbeddedBlob.ReadInt32(9756)].Trim();
                }

                var details = options[EmbeddedBlob.ReadInt32(9760)];
                var listSeparator = new char[EmbeddedBlob.ReadInt32(9764)];
                listSeparator[EmbeddedBlob.ReadInt32(9768)] = (char)EmbeddedBlob.ReadInt32(9772);
                var parts = details.Split(listSeparator);

                if (parts.Length == EmbeddedBlob.ReadInt32(9776))
                {
                    this.dealerNameTextBox.Text = parts[EmbeddedBlob.ReadInt32(9780)].Trim();
                    this.addressTextBox.Text = parts[EmbeddedBlob.ReadInt32(9784)].Trim();
                    this.buyerNameTextBox.Text = parts[EmbeddedBlob.ReadInt32(9788)].Trim();
                }
                else
                {
                    this.dealerNameTextBox.Text = parts[EmbeddedBlob.ReadInt32(9792)].Trim();
                    this.addressTextBox.Text = ColumnNames.Get(35222);
                    this.buyerNameTextBox.Text = parts[EmbeddedBlob.ReadInt32(9796)].Trim();
                }

                this.FillFirearmFields(firearmCombo);
            }
        }

        /// <summary>
        /// Fills the contact fields from the selected entry
        /// </summary>
        /// <param name="firearmCombo">ComboBoxFirearms object</param>
        private void FillFirearmFields(ComboBoxFirearms firearmCombo)
        {
            SelfInstanceHolder070.Invoke(this.firearmCombo2, EmbeddedBlob.ReadInt32(9800) != 0);
            this.nameTextBox.Text = firearmCombo.ComboDataDT.Rows[this.firearmCombo2.SelectedIndex][ColumnNames.Get(1238)].ToString().Trim();
            this.addressTextBox2.Text = firearmCombo.ComboDataDT.Rows[this.firearmCombo2.SelectedIndex][ColumnNames.Get(14498)].ToString().Trim();
            this.phoneTextBox.Text = firearmCombo.ComboDataDT.Rows[this.firearmCombo2.SelectedIndex][ColumnNames.Get(1273)].ToString().Trim();
            this.comboBoxCurrent.Text = firearmCombo.ComboDataDT.Rows[this.firearmCombo2.SelectedIndex][ColumnNames.Get(1253)].ToString().Trim();
            this.categoryCombo2.Text = firearmCombo.ComboDataDT.Rows[this.firearmCombo2.SelectedIndex][ColumnNames.Get(1262)].ToString().Trim();
            this.SubmitAcquisition();
        }

        /// <summary>
        /// Handles the firearm selection change event
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event arguments</param>
        private void OnFirearmSelectionChanged(object sender, EventArgs e)
        {
            this.RefreshControlStates();
        }
    }
}

/*
 * Drives the acquire form's controls through event handlers and reset helpers. Each step passes a
 * control and a value to a Singletons delegate. Booleans come from nonzero Int32 values read from
 * EmbeddedBlob at fixed offsets, and strings come from ColumnNames by number. LoadAcquireData is
 * the main reset: it calls ApplyDetailVisibility and UpdateButtonStates first, then
 * ResetAcquireFields, then ClearEntryFields. RefreshComboBoxes branches on checkBoxConfirm, and
 * the short handlers act only when DefaultHolder99 returns false for a control's reader result.
 */
using System;
using System.Windows.Forms;

namespace TelvoLio.Acquire
{

  public partial class AcquireManUC : UserControl
  {
    #region Event Handlers

    /// <summary>
    /// The SingletonHolder0032 call differs between its two branches only in its last ColumnNames
    /// entry (32566 or 24902), chosen by SelfInstanceHolder053 on activeSwitch. UpdateComboTotal
    /// runs after that call, so it sees whatever dataAccess produced.
    /// </summary>
    private void HandleLoad2(object sender, EventArgs e)
    {
      // This SelfInstanceHolder070 call and the one at the end bracket the work on firearmCombo2,
      // using flags from two different blob offsets.
      Singletons.SelfInstanceHolder070.Invoke(firearmCombo2, Singletons.EmbeddedBlob.ReadInt32(10860) != 0);
      if (Singletons.SelfInstanceHolder053.Invoke(activeSwitch))
      {
        Singletons.SingletonHolder0032.Invoke(dataAccess, Singletons.DefaultHolder19.Call(), Singletons.ColumnNames.Get(32531), Singletons.ColumnNames.Get(32566));
      }
      else
      {
        Singletons.SingletonHolder0032.Invoke(dataAccess, Singletons.DefaultHolder19.Call(), Singletons.ColumnNames.Get(32531), Singletons.ColumnNames.Get(24902));
      }
      UpdateComboTotal();
      // Only when StringMatcher matches the value read back from firearmCombo2 against ColumnNames
      // entry 35020 does the combo get a blob value through SelfInstanceHolder032 and then an
      // empty string.
      if (Singletons.StringMatcher.Call(Singletons.SelfInstanceHolder085.Invoke(Singletons.SingletonHolder141.Invoke(firearmCombo2)), Singletons.ColumnNames.Get(35020)))
      {
        Singletons.SelfInstanceHolder032.Invoke(firearmCombo2, Singletons.EmbeddedBlob.ReadInt32(10864));
        Singletons.SharedHolder115.Invoke(firearmCombo2, string.Empty);
      }
      Singletons.PairHolder106.Invoke(firearmCombo2);
      Singletons.SelfInstanceHolder070.Invoke(firearmCombo2, Singletons.EmbeddedBlob.ReadInt32(10868) != 0);
    }

    /// <summary>
    /// checkBoxConfirm selects one of two sets of three panel flags and a status string. The
    /// offsets differ per branch (10872–10880 versus 10884–10892), so each branch can leave the
    /// panels in a different state.
    /// </summary>
    private void RefreshComboBoxes(object sender, EventArgs e)
    {
      if (Singletons.SharedHolder21.Invoke(checkBoxConfirm))
      {
        Singletons.InstanceHolder96.Invoke(buttonPanel, Singletons.EmbeddedBlob.ReadInt32(10872) != 0);
        Singletons.InstanceHolder96.Invoke(manualPanel, Singletons.EmbeddedBlob.ReadInt32(10876) != 0);
        Singletons.InstanceHolder96.Invoke(detailPanel, Singletons.EmbeddedBlob.ReadInt32(10880) != 0);
        Singletons.SharedHolder115.Invoke(textBoxStatus, Singletons.ColumnNames.Get(19290));
        // The barcode is ColumnNames entry 2960 taken from firearmCombo2's data source at the
        // combo's selected index. It is written to barcodeTextBox only when DefaultHolder99
        // returns false for it; otherwise the box gets an empty string.
        string barcode = Singletons.SelfInstanceHolder085.Invoke(Singletons.SingletonHolder1412.Invoke(Singletons.SharedHolder71.Invoke(Singletons.ComboDataSource.Invoke(firearmCombo2.ComboDataDT), Singletons.SelectedIndexReader.Invoke(firearmCombo2)), Singletons.ColumnNames.Get(2960)));
        Singletons.SharedHolder115.Invoke(barcodeTextBox, !Singletons.DefaultHolder99.Call(barcode) ? barcode : string.Empty);
      }
      else
      {
        Singletons.InstanceHolder96.Invoke(buttonPanel, Singletons.EmbeddedBlob.ReadInt32(10884) != 0);
        Singletons.InstanceHolder96.Invoke(manualPanel, Singletons.EmbeddedBlob.ReadInt32(10888) != 0);
        Singletons.InstanceHolder96.Invoke(detailPanel, Singletons.EmbeddedBlob.ReadInt32(10892) != 0);
        Singletons.SharedHolder115.Invoke(textBoxStatus, Singletons.ColumnNames.Get(27073));
      }
      // This check runs after both branches and after barcodeTextBox may have been written above,
      // so a barcode copied in the confirmed branch can trigger serialNumberValidator in the same
      // call.
      if (!Singletons.DefaultHolder99.Call(Singletons.ValidatorReader.Invoke(barcodeTextBox)))
      {
        Singletons.PairHolder106.Invoke(serialNumberValidator);
      }
    }

    /// <summary>
    /// Writes status entry 27073, the same one the unconfirmed branch of RefreshComboBoxes uses,
    /// but only when DefaultHolder99 returns false for dealerNameTextBox's reader result.
    /// </summary>
    private void UpdateFirearmFields(object sender, EventArgs e)
    {
      if (!Singletons.DefaultHolder99.Call(Singletons.ValidatorReader.Invoke(dealerNameTextBox)))
      {
        Singletons.SharedHolder115.Invoke(textBoxStatus, Singletons.ColumnNames.Get(27073));
      }
    }

    /// <summary>
    /// Works like UpdateFirearmFields but checks barcodeTextBox and writes status entry 19290, the
    /// entry the confirmed branch of RefreshComboBoxes uses.
    /// </summary>
    private void UpdateSaveButton(object sender, EventArgs e)
    {
      if (!Singletons.DefaultHolder99.Call(Singletons.ValidatorReader.Invoke(barcodeTextBox)))
      {
        Singletons.SharedHolder115.Invoke(textBoxStatus, Singletons.ColumnNames.Get(19290));
      }
    }

    /// <summary>
    /// Acts only on key characters within the inclusive range bounded by the blob values at 10896
    /// and 10900; other keys are left as they are. The character is copied to a local because
    /// DefaultHolder78 takes it by ref, and the chained result is passed back to the event args
    /// through Holder041.
    /// </summary>
    private void HandleKeyPress(object sender, KeyPressEventArgs e)
    {
      if (Singletons.Holder003.Invoke(e) >= Singletons.EmbeddedBlob.ReadInt32(10896))
      {
        if (Singletons.Holder003.Invoke(e) <= Singletons.EmbeddedBlob.ReadInt32(10900))
        {
          char keyChar = Singletons.Holder003.Invoke(e);
          Singletons.Holder041.Invoke(e, Singletons.Holder087.Call(Singletons.SingletonHolder136.Invoke(Singletons.DefaultHolder78.Call(ref keyChar, Singletons.Holder021.Call()))));
        }
      }
    }
    #endregion

    #region Helpers

    /// <summary>
    /// Gives nine entry controls an empty string, then sets a blob-derived flag on
    /// buttonAddFirearm. LoadAcquireData calls this as its last step.
    /// </summary>
    private void ClearEntryFields()
    {
      Singletons.SharedHolder115.Invoke(serialNumberValidator, string.Empty);
      Singletons.SharedHolder115.Invoke(makeCombo, string.Empty);
      Singletons.SharedHolder115.Invoke(calibreCombo, string.Empty);
      Singletons.SharedHolder115.Invoke(categoryCombo, string.Empty);
      Singletons.SharedHolder115.Invoke(caliberComboBox, string.Empty);
      Singletons.SharedHolder115.Invoke(actionComboBox3, string.Empty);
      Singletons.SharedHolder115.Invoke(actionCombo, string.Empty);
      Singletons.SharedHolder115.Invoke(caliberCombo, string.Empty);
      Singletons.SharedHolder115.Invoke(comboSeventhFirearm, string.Empty);
      Singletons.Holder110.Invoke(buttonAddFirearm, Singletons.EmbeddedBlob.ReadInt32(10904) != 0);
    }

    /// <summary>
    /// Resets the whole form. The other controls are given empty strings, and statusTextBox gets
    /// GetRecordCountText. locationTextBox and acquisitionDateInput are touched only when
    /// isEditMode is set. The empty catch swallows any exception, so a failure partway leaves the
    /// later controls unchanged with no report.
    /// </summary>
    private void LoadAcquireData()
    {
      try
      {
        ApplyDetailVisibility();
        UpdateButtonStates();
        Singletons.SelfInstanceHolder070.Invoke(firearmCombo2, Singletons.EmbeddedBlob.ReadInt32(10908) != 0);
        Singletons.Holder024.Invoke(firearmCombo2);
        Singletons.SelfInstanceHolder032.Invoke(firearmCombo2, Singletons.EmbeddedBlob.ReadInt32(10912));
        Singletons.SharedHolder115.Invoke(firearmCombo2, string.Empty);
        Singletons.SelfInstanceHolder032.Invoke(actionComboBox, Singletons.EmbeddedBlob.ReadInt32(10916));
        Singletons.SharedHolder115.Invoke(actionComboBox, string.Empty);
        Singletons.SharedHolder115.Invoke(buyerNameTextBox, string.Empty);
        Singletons.SharedHolder115.Invoke(addressTextBox, string.Empty);
        Singletons.SharedHolder115.Invoke(dealerNameTextBox, string.Empty);
        Singletons.SharedHolder115.Invoke(comboBoxCurrent, string.Empty);
        // comboBoxCurrent, and categoryCombo2 below it, each get empty strings through two
        // different holders, followed by SelfInstanceHolder128.
        Singletons.SharedHolder54.Invoke(comboBoxCurrent, string.Empty);
        Singletons.SelfInstanceHolder128.Invoke(comboBoxCurrent);
        Singletons.SharedHolder115.Invoke(fflNumberBox, string.Empty);
        Singletons.SharedHolder115.Invoke(licenseNumberBox, string.Empty);
        Singletons.SharedHolder115.Invoke(categoryCombo2, string.Empty);
        Singletons.SharedHolder54.Invoke(categoryCombo2, string.Empty);
        Singletons.SelfInstanceHolder128.Invoke(categoryCombo2);
        Singletons.SharedHolder115.Invoke(nameTextBox, string.Empty);
        Singletons.SharedHolder115.Invoke(addressTextBox2, string.Empty);
        Singletons.SharedHolder115.Invoke(phoneTextBox, string.Empty);
        Singletons.Holder033.Invoke(issueDateInput, Singletons.EmbeddedBlob.ReadInt32(10920) != 0);
        Singletons.Holder033.Invoke(expiryDateInput, Singletons.EmbeddedBlob.ReadInt32(10924) != 0);
        Singletons.SharedHolder115.Invoke(textBoxStatus, string.Empty);
        Singletons.SharedHolder115.Invoke(textBoxDescription, string.Empty);
        Singletons.SharedHolder115.Invoke(statusTextBox, GetRecordCountText());
        Singletons.SharedHolder115.Invoke(descriptionTextBox, string.Empty);
        Singletons.SharedHolder115.Invoke(barcodeTextBox, string.Empty);
        Singletons.InstanceHolder71.Invoke(checkBoxConfirm, Singletons.EmbeddedBlob.ReadInt32(10928) != 0);
        if (isEditMode)
        {
          Singletons.SharedHolder115.Invoke(locationTextBox, string.Empty);
          Singletons.Holder033.Invoke(acquisitionDateInput, Singletons.EmbeddedBlob.ReadInt32(10932) != 0);
        }
        // ResetAcquireFields and ClearEntryFields run only after checkBoxConfirm and the edit-mode
        // fields above have been handled.
        ResetAcquireFields();
        ClearEntryFields();
      }
      catch { }
    }

    /// <summary>
    /// Touches the same seven controls through the same holders as ApplyDefaultFieldAccess. Only
    /// the blob offsets differ (10936–10960 here, 10964–10988 there), so the two methods can give
    /// each control a different flag.
    /// </summary>
    private void ApplyFieldAccess()
    {
      Singletons.Holder062.Invoke(nameTextBox, Singletons.EmbeddedBlob.ReadInt32(10936) != 0);
      Singletons.Holder062.Invoke(addressTextBox2, Singletons.EmbeddedBlob.ReadInt32(10940) != 0);
      Singletons.Holder062.Invoke(phoneTextBox, Singletons.EmbeddedBlob.ReadInt32(10944) != 0);
      Singletons.Holder110.Invoke(comboBoxCurrent, Singletons.EmbeddedBlob.ReadInt32(10948) != 0);
      Singletons.Holder110.Invoke(categoryCombo2, Singletons.EmbeddedBlob.ReadInt32(10952) != 0);
      Singletons.Holder110.Invoke(issueDateInput, Singletons.EmbeddedBlob.ReadInt32(10956) != 0);
      Singletons.Holder110.Invoke(expiryDateInput, Singletons.EmbeddedBlob.ReadInt32(10960) != 0);
    }

    private void ApplyDefaultFieldAccess()
    {
      Singletons.Holder062.Invoke(nameTextBox, Singletons.EmbeddedBlob.ReadInt32(10964) != 0);
      Singletons.Holder062.Invoke(addressTextBox2, Singletons.EmbeddedBlob.ReadInt32(10968) != 0);
      Singletons.Holder062.Invoke(phoneTextBox, Singletons.EmbeddedBlob.ReadInt32(10972) != 0);
      Singletons.Holder110.Invoke(comboBoxCurrent, Singletons.EmbeddedBlob.ReadInt32(10976) != 0);
      Singletons.Holder110.Invoke(categoryCombo2, Singletons.EmbeddedBlob.ReadInt32(10980) != 0);
      Singletons.Holder110.Invoke(issueDateInput, Singletons.EmbeddedBlob.ReadInt32(10984) != 0);
      Singletons.Holder110.Invoke(expiryDateInput, Singletons.EmbeddedBlob.ReadInt32(10988) != 0);
    }

    /// <summary>
    /// firearmCombo and actionComboBox2 each get their value set between a pair of
    /// SelfInstanceHolder070 calls, as firearmCombo2 does in HandleLoad2. Holder024 on
    /// categoryCombo runs inside firearmCombo's pair. PairHolder106 on firearmCombo comes last,
    /// after every field has been given an empty string.
    /// </summary>
    private void ResetAcquireFields()
    {
      Singletons.SelfInstanceHolder070.Invoke(firearmCombo, Singletons.EmbeddedBlob.ReadInt32(10992) != 0);
      Singletons.SelfInstanceHolder032.Invoke(firearmCombo, Singletons.EmbeddedBlob.ReadInt32(10996));
      Singletons.Holder024.Invoke(categoryCombo);
      Singletons.SelfInstanceHolder070.Invoke(firearmCombo, Singletons.EmbeddedBlob.ReadInt32(11000) != 0);
      Singletons.SharedHolder115.Invoke(sellerStateBox, string.Empty);
      Singletons.SharedHolder115.Invoke(manufacturerBox, string.Empty);
      Singletons.SelfInstanceHolder070.Invoke(actionComboBox2, Singletons.EmbeddedBlob.ReadInt32(11004) != 0);
      Singletons.SelfInstanceHolder032.Invoke(actionComboBox2, Singletons.EmbeddedBlob.ReadInt32(11008));
      Singletons.SharedHolder115.Invoke(actionComboBox2, string.Empty);
      Singletons.SelfInstanceHolder070.Invoke(actionComboBox2, Singletons.EmbeddedBlob.ReadInt32(11012) != 0);
      Singletons.SharedHolder115.Invoke(modelBox, string.Empty);
      Singletons.SharedHolder115.Invoke(caliberBox, string.Empty);
      Singletons.SharedHolder115.Invoke(discountTextBox, string.Empty);
      Singletons.SharedHolder115.Invoke(memoTextBox, string.Empty);
      Singletons.PairHolder106.Invoke(firearmCombo);
    }
    #endregion
  }
}

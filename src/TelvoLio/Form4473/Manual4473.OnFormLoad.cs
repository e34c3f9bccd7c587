/*
 * Runs the manual form's load setup, builds its window creation parameters, handles the reset and
 * alert actions, and moves focus between fields from the keyboard. OnFormLoad waits on
 * backgroundWorker, applies integer settings read from EmbeddedDataReader to groups and controls,
 * sets the starting combo box values, and calls WireUpEvents last. OnFieldKeyDown gets the focused
 * control's text from GetActiveControlText and matches it against strings from
 * EmbeddedStringReader to pick the next control. Text that matches nothing goes to
 * DepotHolder.Call. ShowDesktopAlert and ConfirmReset both end in InitializeForm and share
 * dbConnection and formId.
 */
using App.Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Windows.Forms;

namespace TelvoLio.Form4473;

public partial class Manual4473 : OfficeForm
{
    private void OnFormLoad(object sender, EventArgs e)
    {
        IconSetHolder.Invoke(backgroundWorker, 
            lotComboBox);
        // InstanceHolder036.Call repeats for as long as
        // SingletonHolder0972.Invoke(backgroundWorker) returns true, so the rest of the load waits
        // until that check turns false; if it never does, the load does not finish.
        while (SingletonHolder0972.Invoke(backgroundWorker))
        {
            InstanceHolder036.Call();
        }
        // Each setting is an Int32 read from embedded data at offsets four bytes apart, turned
        // into a bool by comparing it with zero, so any nonzero value counts as true.
        StaticHolder81.Invoke(purchaseGroup, 
            0 != EmbeddedDataReader.ReadInt32(4004));
        StaticHolder81.Invoke(physicalGroup, 
            0 != EmbeddedDataReader.ReadInt32(4008));
        StaticHolder81.Invoke(addressGroup, 
            0 != EmbeddedDataReader.ReadInt32(4012));
        StaticHolder81.Invoke(identityGroup, 
            0 != EmbeddedDataReader.ReadInt32(4016));
        StaticHolder126.Invoke(isHispanicCheckBox, 
            0 != EmbeddedDataReader.ReadInt32(4020));
        StaticHolder81.Invoke(statusLabel, 
            0 != EmbeddedDataReader.ReadInt32(4024));
        // The raw integer is cast straight to AnchorStyles and used as a flag combination, with no
        // range check.
        SingletonHolder0203.Invoke(statusLabel, 
            (AnchorStyles)EmbeddedDataReader.ReadInt32(4028));
        StaticHolder81.Invoke(ssnTextBox, 
            0 != EmbeddedDataReader.ReadInt32(4032));
        StaticHolder81.Invoke(printButton, 
            0 != EmbeddedDataReader.ReadInt32(4036));
        // Exceptions from SingletonHolder094.Invoke are swallowed; formMask is set to null only
        // when that call returns normally, so after a failure the field keeps its old reference.
        try
        {
            SingletonHolder094.Invoke(formMask);
            formMask = null;
        }
        catch
        {
        }
        // Sentinel64.Invoke is the same call that OnFieldKeyDown uses to move to its chosen target
        // control.
        bool focused = 
            Sentinel64.Invoke(stateTextBox);
        Holder095.Invoke(lotComboBox, 
            EmbeddedDataReader.ReadInt32(4040));
        Holder095.Invoke(lotTypeComboBox, 
            EmbeddedDataReader.ReadInt32(4044));
        Holder095.Invoke(transferComboBox, 
            EmbeddedDataReader.ReadInt32(4048));
        // The country and form combos are given string.Empty, while the other combos get an
        // integer read from embedded data.
        SingletonHolder060.Invoke(countryComboBox, 
            string.Empty);
        SingletonHolder060.Invoke(formComboBox, 
            string.Empty);
        Holder095.Invoke(itemComboBox, 
            EmbeddedDataReader.ReadInt32(4052));
        Holder095.Invoke(formLinesComboBox, 
            EmbeddedDataReader.ReadInt32(4056));
        Holder095.Invoke(categoryCombo, 
            EmbeddedDataReader.ReadInt32(4060));
        // This runs after every combo box above has its starting value, so the handlers are passed
        // on only once those values are in place.
        WireUpEvents();
    }
    protected override CreateParams CreateParams
    {
        get
        {
            // The embedded Int32 is ORed into the value read through HeaderHolder and written
            // back, so bits can only be added to what the base set, never cleared; for example,
            // base bits 0101 with 0010 give 0111.
            CreateParams createParams = base.CreateParams;
            DefaultHolder036.Invoke(createParams, 
                HeaderHolder.Invoke(createParams) | 
                    EmbeddedDataReader.ReadInt32(4064));
            return createParams;
        }
    }
    private void ShowDesktopAlert(object sender, EventArgs e)
    {
        // The current formId and the last store code, customer name and document number go to
        // SingletonHolder0242 before the second database call, which passes an empty string.
        InstanceHolder0442.Call(this);
        SingletonHolder0242.Invoke(dbConnection, 
            formId, lastStoreCode, lastCustomerName, 
            lastDocumentNumber);
        bool result = 
            StaticHolder98.Invoke(dbConnection, 
                formId, string.Empty, 
                EmbeddedDataReader.ReadInt32(4068));
        // runningTotal is a field that grows by a fixed embedded amount on every call and is not
        // reset here, so the alert text receives the total accumulated so far.
        runningTotal += 
            EmbeddedDataReader.ReadInt32(4072);
        DefaultHolder004.Invoke(
            InstanceHolder0902.Call(
                EmbeddedStringReader.ReadString(19186), runningTotal, 
                EmbeddedDataReader.ReadInt32(4076), 
                EmbeddedDataReader.ReadInt32(4080), 
                (eDesktopAlertColor)EmbeddedDataReader.ReadInt32(4084), 
                (eAlertPosition)EmbeddedDataReader.ReadInt32(4088)));
        InitializeForm();
    }
    private void ConfirmReset(object sender, EventArgs e)
    {
        // The message box result is cast to int and compared with an embedded value; only an equal
        // result goes on to reset the form.
        if ((int)EmptyHolder02.Call(
            EmbeddedStringReader.ReadString(19392), EmbeddedStringReader.ReadString(19640), 
            (MessageBoxButtons)EmbeddedDataReader.ReadInt32(4092), 
            (MessageBoxIcon)EmbeddedDataReader.ReadInt32(4096), 
            (MessageBoxDefaultButton)EmbeddedDataReader.ReadInt32(4100)) == 
                EmbeddedDataReader.ReadInt32(4104))
        {
            // Holder001.Invoke runs only when formId differs from an embedded value, but
            // InitializeForm runs in both cases once the prompt is confirmed.
            if (formId !=
                EmbeddedDataReader.ReadInt32(4108))
            {
                Holder001.Invoke(dbConnection, formId);
            }
            InitializeForm();
        }
    }
    /// <summary>
    /// Maps the native focus handle from GetFocus to a Control when the handle is nonzero. If that
    /// control's text has length 0, it applies Sentinel59 twice and returns the text of the result
    /// instead. Any exception returns embedded string 19653, which OnFieldKeyDown checks for.
    /// </summary>
    private string GetActiveControlText()
    {
        try
        {
            Control focusedControl = null;
            IntPtr handle = GetFocus();
            if (InstanceHolder1272.Call(handle, IntPtr.Zero))
            {
                focusedControl = 
                    SingletonHolder0032.Call(handle);
            }
            if (InstanceHolder069.Invoke(
                SingletonHolder063.Invoke(
                    StaticHolder46.Invoke(focusedControl))) == 0)
            {
                return SingletonHolder063.Invoke(
                    StaticHolder46.Invoke(
                        Sentinel59.Invoke(
                            Sentinel59.Invoke(focusedControl))));
            }
            return 
                SingletonHolder063.Invoke(
                    StaticHolder46.Invoke(focusedControl));
        }
        catch
        {
            return 
                EmbeddedStringReader.ReadString(19653);
        }
    }
    private void OnFieldKeyDown(object sender, KeyEventArgs e)
    {
        string text = GetActiveControlText();
        // Only two key values are handled; every other key leaves the event untouched.
        if ((int)Holder070.Invoke(e) == 
            EmbeddedDataReader.ReadInt32(4112) ||
                (int)Holder070.Invoke(e) == 
                    EmbeddedDataReader.ReadInt32(4116))
        {
            SingletonHolder1262.Invoke(e, 
                EmbeddedDataReader.ReadInt32(4120) != 0);
            SingletonHolder1333.Invoke(e, 
                EmbeddedDataReader.ReadInt32(4124) != 0);
            if (Holder035.Call(text,
                EmbeddedStringReader.ReadString(19653)))
            {
                // When the focused text could not be read, the sender's text is used instead;
                // sender as ComboBoxEx yields null for other control types, so the null check
                // below skips the matching and goes straight to DepotHolder.Call.
                text = 
                    StaticHolder46.Invoke(
                        sender as ComboBoxEx);
            }
            if (text != null)
            {
                int length = InstanceHolder069.Call(text);
                string command = null;
                Control target = null;
                bool checkSource = false;
                char key;
                // The text length minus an embedded offset chooses a case, which first narrows the
                // candidates. For example, if the offset is k and the text has k+6 characters,
                // case 6 proposes idCombo. Cases 11, 2 and 3 also read one character at an
                // embedded index to narrow further.
                switch (length - EmbeddedDataReader.ReadInt32(4128))
                {
                    case 11:
                        key = Sentinel39.Call(text, EmbeddedDataReader.ReadInt32(4132));
                        // The character is compared numerically with integers; the <= test splits
                        // the range first, and equality checks then pick the target within each
                        // side.
                        if (key <= EmbeddedDataReader.ReadInt32(4136))
                        {
                            if (key == EmbeddedDataReader.ReadInt32(4140))
                            {
                                command = EmbeddedStringReader.ReadString(19805);
                                target = notesBox;
                            }
                            else if (key == EmbeddedDataReader.ReadInt32(4144))
                            {
                                command = EmbeddedStringReader.ReadString(19707);
                                target = idCombo;
                            }
                        }
                        else if (key == EmbeddedDataReader.ReadInt32(4148))
                        {
                            command = EmbeddedStringReader.ReadString(19854);
                            target = countryComboBox;
                        }
                        else if (key == EmbeddedDataReader.ReadInt32(4152))
                        {
                            command = EmbeddedStringReader.ReadString(19756);
                            target = isHispanicCheckBox;
                        }
                        break;
                    case 2:
                        key = Sentinel39.Call(text, EmbeddedDataReader.ReadInt32(4156));
                        if (key == EmbeddedDataReader.ReadInt32(4160))
                        {
                            command = EmbeddedStringReader.ReadString(19934);
                            // This candidate has no fixed target; the control is chosen after the
                            // match from a value read at that time.
                            checkSource = true;
                        }
                        else if (key == EmbeddedDataReader.ReadInt32(4164))
                        {
                            command = EmbeddedStringReader.ReadString(19903);
                            target = dateCombo;
                        }
                        break;
                    case 3:
                        key = Sentinel39.Call(text, EmbeddedDataReader.ReadInt32(4168));
                        if (key == EmbeddedDataReader.ReadInt32(4172))
                        {
                            command = EmbeddedStringReader.ReadString(20054);
                            target = hairColorComboBox;
                        }
                        else if (key == EmbeddedDataReader.ReadInt32(4176))
                        {
                            command = EmbeddedStringReader.ReadString(20021);
                            target = noteTextBox2;
                        }
                        break;
                    case 6:
                        command = EmbeddedStringReader.ReadString(19668);
                        target = idCombo;
                        break;
                    case 0:
                        command = EmbeddedStringReader.ReadString(19965);
                        target = saleCodeComboBox;
                        break;
                    case 1:
                        command = EmbeddedStringReader.ReadString(19992);
                        target = keepOpenCheckBox;
                        break;
                    case 5:
                        command = EmbeddedStringReader.ReadString(20087);
                        target = dateCombo2;
                        break;
                    case 4:
                        command = EmbeddedStringReader.ReadString(20124);
                        target = formComboBox;
                        break;
                }
                // Length and character only preselect a candidate: the full text must still equal
                // the command string. Text of matching length but different content falls through
                // to DepotHolder.Call. Each successful match returns early.
                if (command != null && Holder035.Call(text, command))
                {
                    if (checkSource)
                    {
                        // A value is read through the chain that starts at
                        // SingletonHolder1332.Call() and is compared with an embedded string; a
                        // match sends focus to progressTextBox, and otherwise focus goes to
                        // isSerialCheckBox.
                        if (Holder035.Call(SingletonHolder063.Invoke(SingletonHolder0552.Invoke(Sentinel128.Invoke(App.Singletons.BindingSource.Invoke(SingletonHolder1332.Call()), EmbeddedDataReader.ReadInt32(4180)), EmbeddedStringReader.ReadString(18759))), EmbeddedStringReader.ReadString(7686)))
                        {
                            Sentinel64.Invoke(progressTextBox);
                            return;
                        }
                        Sentinel64.Invoke(isSerialCheckBox);
                        return;
                    }
                    Sentinel64.Invoke(target);
                    return;
                }
            }
            // Reached for either handled key whenever no command matched, including when text is
            // null.
            DepotHolder.Call(this, 
                (Control)sender, 
                EmbeddedDataReader.ReadInt32(4184) != 0, 
                EmbeddedDataReader.ReadInt32(4188) != 0, 
                EmbeddedDataReader.ReadInt32(4192) != 0, 
                EmbeddedDataReader.ReadInt32(4196) != 0);
        }
    }
    /// <summary>
    /// Pairs each control with one handler through DialogHolder.Invoke; hairColorComboBox also gets
    /// a second handler, SetDetailsPanelVisible, passed through DefaultHolder065.
    /// </summary>
    private void WireUpEvents()
    {
        DialogHolder.Invoke(stateCodeComboBox, 
            new EventHandler(ParseComboDataRows));
        DialogHolder.Invoke(categoryCombo, 
            new EventHandler(ValidateIdSelector));
        DialogHolder.Invoke(countryComboBox, 
            new EventHandler(PickNewId));
        DialogHolder.Invoke(formComboBox, 
            new EventHandler(PickNewVenue));
        DialogHolder.Invoke(formLinesComboBox, 
            new EventHandler(ValidateNotes));
        DialogHolder.Invoke(idCombo, 
            new EventHandler(PopulateDateItems));
        DialogHolder.Invoke(dateCombo, 
            new EventHandler(ClearTimeItems));
        DialogHolder.Invoke(saleCodeComboBox, 
            new EventHandler(ShowHelpPage));
        DialogHolder.Invoke(codeCombo, 
            new EventHandler(RecalculateDateRange));
        DialogHolder.Invoke(dateCombo2, 
            new EventHandler(ValidateTimeSelection));
        DialogHolder.Invoke(hairColorComboBox, 
            new EventHandler(ReloadData));
        DefaultHolder065.Invoke(hairColorComboBox, 
            new EventHandler(SetDetailsPanelVisible));
    }
}

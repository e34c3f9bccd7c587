/*
 * Wraps a text box that checks a firearms license number typed into it. Pressing Enter or the
 * custom button runs CheckFFL. CheckFFL first tests the format with ValidFFL, which picks a short
 * or long pattern by flexLicensing, or accepts a third hyphen part of SOT. It then opens a
 * SilentEZCheck dialog, copies its vendor details and expiry into the public fields, colors the
 * box and may rewrite Text from a vendor lookup. Most outcomes are reported through
 * OnFFLValidated, which raises FFLValidated and shows a desktop alert for failures.
 * _alreadyValidated is set by the SOT path and cleared by every text change, so it stops repeat
 * checks only until the user edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.ATF;
using GenericParsing;
using TelvoLio.Manufacturing;
using DataAccess;

namespace TelvoLio.AssemblyAcquire
{
    public partial class TextBoxFFLValidator : TelvoLio.Controls.TextBoxBase
    {
        [Category("TelvoLio")]
        [Browsable(true)]
        [Description("This event fires after CheckFFL Method is performed. Event Arguments bool IsValid, string ToastMessage")]
        public event OnFFLValidatedHandler FFLValidated;

        /// <summary>
        /// Walks up the Parent chain on each read and returns null when the control is not inside a
        /// form.
        /// </summary>
        public Form MainParentForm
        {
            get
            {
                return GetParentForm(this);
            }
        }

        /// <summary>
        /// Public results of the last check: ValidFFL sets the two format flags, and CheckFFL fills
        /// the vendor, expiry and phone fields; tradename and VendorID are only read here.
        /// </summary>
        public string FFLNumber;
        public bool FFLShort;
        public bool FFLLong;
        public DateTime ExpDate;
        public bool Expired;
        public string VendorName;
        public string VendorStreet1;
        public string VendorZip;
        public string VendorCity;
        public string VendorState;
        public string VendorPhone;
        public string tradename;
        public int VendorID;
        public bool SkipValidation;

        /// <summary>
        /// Set only by the SOT path of ValidFFL and cleared in OnTextChanged.
        /// </summary>
        private bool _alreadyValidated = false;
        /// <summary>
        /// Running count passed to each DesktopAlertMessage; it is only ever incremented.
        /// </summary>
        private long _alertCount;
        private IContainer components;
        /// <summary>
        /// DisposalRecords writes history rows and deletes records, while dbCon answers the online
        /// status and runs the vendor lookup.
        /// </summary>
        private SqlDataAccess DisposalRecords = new SqlDataAccess();
        private DBConnect dbCon = new DBConnect(global::TelvoLio.Manufacturing.Properties.Settings.Default.TELVOLIOMySQLDBCon);
        /// <summary>
        /// Replaced by each vendor lookup, so it holds only the latest result.
        /// </summary>
        private DataTable _vendorTable = new DataTable();
        /// <summary>
        /// Sets the same width, text type, casing and image as OnCreateControl, but makes the
        /// button visible; whichever of the two runs later decides whether the button shows.
        /// </summary>
        protected override void InitLayout()
        {
            base.InitLayout();
            Width = 60;
            TelvoLio.Controls.ControlTypeEnum type = TelvoLio.Controls.ControlTypeEnum.Text;
            CharacterCasing cases = CharacterCasing.Normal;
            this.TextType = type;
            this.CharacterCasing = cases;
            ButtonCustom.Image = global::TelvoLio.Manufacturing.Properties.Resources.refresh;
            ButtonCustom.Visible = Convert.ToInt32("1") != 0;
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Width = 60;
            TelvoLio.Controls.ControlTypeEnum type = TelvoLio.Controls.ControlTypeEnum.Text;
            CharacterCasing cases = CharacterCasing.Normal;
            this.TextType = type;
            this.CharacterCasing = cases;
            ButtonCustom.Image = global::TelvoLio.Manufacturing.Properties.Resources.refresh;
            ButtonCustom.Visible = Convert.ToInt32("0") != 0;
        }
        /// <summary>
        /// Raises FFLValidated first, then shows a dark red alert with the toast text only for
        /// failures; a successful result shows no alert.
        /// </summary>
        protected virtual void OnFFLValidated(FFLEventArgs e)
        {
            if ((object)FFLValidated != null) 
            { 
                FFLValidated(this, e); 
            }

            if (!e.IsValid)
            {
                _alertCount = _alertCount + Convert.ToInt32("1");
                new DesktopAlertMessage(e.ToastMessage, _alertCount, Convert.ToInt32("5"), Convert.ToInt32("0"), DevComponents.DotNetBar.Controls.eDesktopAlertColor.DarkRed, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
            }
        }
        protected override void OnButtonCustomClick(EventArgs e)
        {
            base.OnButtonCustomClick(e);
            CheckFFL();

        }
        /// <summary>
        /// Key code 13 is Enter, so pressing Enter runs the same check as the button.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (Convert.ToInt32(e.KeyCode) == Convert.ToInt32("13"))
            { CheckFFL(); }

        }
        /// <summary>
        /// Runs on every key release, so each keystroke shows another alert while the third hyphen
        /// part reads SOT; for example 1-23-SOT splits into three parts and alerts, while 1-23 does
        /// not.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            string FFLSearch = this.Text;
            string[] FFLSplit = FFLSearch.Split(Convert.ToChar(Convert.ToString("-")));
            if (FFLSplit.Length >= Convert.ToInt32("3"))
            {
                if (FFLSplit[2] == Convert.ToString("SOT"))
                {
                    _alertCount = _alertCount + Convert.ToInt32("1");
                    new DesktopAlertMessage(Convert.ToString("SOT Number Found"), _alertCount, Convert.ToInt32("5"), Convert.ToInt32("0"), DevComponents.DotNetBar.Controls.eDesktopAlertColor.Blue, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                }
            }
        }
        /// <summary>
        /// The SOT test here is case-sensitive; it leaves FFLShort and FFLLong as they were and
        /// returns true before either pattern is tried.
        /// </summary>
        public bool ValidFFL(string FFLNumber)
        {
            string[] FFLSplit = FFLNumber.Split(Convert.ToChar("-"));
            if (FFLSplit.Length >= Convert.ToInt32("3") && FFLSplit[2] == Convert.ToString("SOT"))
            {
                _alertCount = _alertCount + Convert.ToInt32("1");
                new DesktopAlertMessage(Convert.ToString("SOT Number Found"), _alertCount, Convert.ToInt32("5"), Convert.ToInt32("0"), DevComponents.DotNetBar.Controls.eDesktopAlertColor.Blue, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                _alreadyValidated = true;
                return true;
            }
            else
            {
                // Short pattern: two digits, a lowercase letter, then seven digits or hyphens, 10
                // characters in all; for example 12a3456789 matches. Without IgnoreCase,
                // 12A3456789 does not match.
                Regex rx = new Regex(Convert.ToString(@"^((?=[^-a-z]*[a-z])[0-9][0-9][a-z][0-9-]{7})$"));
                FFLShort = (uint)(rx.IsMatch(FFLNumber) ? 1 : 0) > Convert.ToUInt32("0");
                // Long pattern: the same start followed by eleven digits or hyphens, 14 characters
                // in all. Because the two lengths differ, at most one of the two flags can be
                // true.
                rx = new Regex(Convert.ToString(@"^((?=[^-a-z]*[a-z])[0-9][0-9][a-z][0-9-]{11})$"));
                FFLLong = (uint)(rx.IsMatch(FFLNumber) ? 1 : 0) > Convert.ToUInt32("0");
                // flexLicensing decides which pattern counts as valid: the long one when it is
                // set, the short one when it is not. A match of the other pattern returns false
                // but leaves its flag set for CheckFFL.
                if (!FFLShort && !FFLLong)
                {
                    return Convert.ToInt32("0") != 0;
                }
                else if (flexLicensing && FFLLong)
                {
                    return Convert.ToInt32("1") != 0;
                }
                else if (!flexLicensing && FFLShort)
                {
                    return Convert.ToInt32("1") != 0;
                }
                else
                {
                    return Convert.ToInt32("0") != 0;
                }
            }
        }
        /// <summary>
        /// Once the SOT path in ValidFFL has set _alreadyValidated, every later call returns here
        /// at once, until the text changes and clears the flag.
        /// </summary>
        public void CheckFFL()
        {
            if (_alreadyValidated)
            { return; }
            // When validation is switched off globally, the else branch paints the box pink and
            // reports the bypass as a failure.
            if (DBConnect.enableFFLValidation)
            {
                // Passing here means the format suits the current licensing mode or carries SOT;
                // everything else falls through to the branches below.
                if (!String.IsNullOrEmpty(Value) && ValidFFL(Value))
                {
                    try
                    {
                        // The dialog receives the typed number and flexLicensing. After
                        // ShowDialog, CheckFFL reads its NotProcessed, ExpDate, Expired and vendor
                        // fields and its possibly corrected FFLNumber.
                        using (TelvoLio.ATF.SilentEZCheck FFL = new TelvoLio.ATF.SilentEZCheck(flexLicensing))
                        {
                            FFL.FFLNumber = Value;
                            // Kept so the history row records both the typed number and the number
                            // the dialog returned.
                            string previousFFL = Value;
                            FFL.ShowDialog();

                            //if not processed, do not commit to the Database
                            if (FFL.NotProcessed)
                            {
                                FFLEventArgs m = new FFLEventArgs(Convert.ToInt32("0") != 0);
                                m.ToastMessage = "Not Processed";
                                OnFFLValidated(m);
                                return;
                            }

                            // Positive only when ExpDate is later than now; an equal or earlier
                            // date takes the expired branch.
                            if (DateTime.Compare(FFL.ExpDate, DateTime.Now) > Convert.ToInt32("0"))
                            {
                                BackColor = Color.LightGreen;
                                ButtonCustom.Image = global::TelvoLio.Manufacturing.Properties.Resources.check;
                                VendorName = FFL.VendorName;
                                VendorStreet1 = FFL.VendorStreet1;
                                VendorCity = FFL.VendorCity;
                                VendorState = FFL.VendorState;
                                VendorZip = FFL.VendorZip;
                                ExpDate = FFL.ExpDate;
                                // Expired comes from the dialog here, so the check after the
                                // dialog can still fail even with a future ExpDate.
                                Expired = FFL.Expired;
                                this.Value = FFL.FFLNumber;
                                DisposalRecords.InsertHistory(previousFFL, Value, VendorStreet1, VendorZip, ExpDate, DateTime.Now);

                                if (dbCon.IsAppStatus(Convert.ToString("OnLine")))
                                {
                                    // Value needs at least three hyphen parts. With fewer,
                                    // indexing SPara throws, and the outer catch reports the
                                    // unknown-error message.
                                    string[] SPara = (Value).Split(Convert.ToChar("-"));
                                    _vendorTable = dbCon.RunProcedure(Convert.ToString("Vendor_SelectByFFL"), Convert.ToInt32("0"), Convert.ToInt32("1"), Convert.ToString(""), Convert.ToString(""), Convert.ToString(""), Convert.ToBoolean(1));
                                    // Rebuilds the first three parts trimmed, so  1 - 23 - 456-78
                                    // becomes 1-23-456, and passes the result to Select as the row
                                    // filter.
                                    string FFLSearch = (String.Concat(SPara[Convert.ToInt32("0")].Trim(), Convert.ToString("-"), SPara[Convert.ToInt32("1")].Trim(), Convert.ToString("-"), SPara[Convert.ToInt32("2")].Trim()));
                                    DataRow[] foundRows;
                                    foundRows = _vendorTable.Select(FFLSearch);

                                    if (foundRows.Length > Convert.ToInt32("0"))
                                    {
                                        // A phone is formatted only when the trimmed column is
                                        // exactly ten characters, e.g. 5551234567 becomes
                                        // 555-123-4567. A non-numeric value fails Convert.ToInt64
                                        // and leaves VendorPhone empty.
                                        if (foundRows[Convert.ToInt32("0")][Convert.ToString(@"VendorTelephoneNo")].ToString().Trim().Length == Convert.ToInt32("10"))
                                        {
                                            try
                                            {
                                                long phone = Convert.ToInt64(foundRows[Convert.ToInt32("0")][Convert.ToString(@"VendorTelephoneNo")].ToString().Trim());
                                                VendorPhone = phone.ToString("###-###-####");
                                            }
                                            catch
                                            { VendorPhone = String.Empty; }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Expired is forced true here, so the check after the dialog
                                // reports the expired message for this branch.
                                BackColor = Color.LightPink;
                                ButtonCustom.Image = global::TelvoLio.Manufacturing.Properties.Resources.expired;
                                Expired = Convert.ToInt32("1") != 0;

                                if (dbCon.IsAppStatus(Convert.ToString("OnLine")))
                                {
                                    string[] SPara = (Value).Split(Convert.ToChar("-"));
                                    _vendorTable = dbCon.RunProcedure(Convert.ToString("Vendor_SelectByFFL"), Convert.ToInt32("0"), Convert.ToInt32("1"), Convert.ToString(""), Convert.ToString(""), Convert.ToString(""), Convert.ToBoolean(1));
                                    string FFLSearch = (String.Concat(SPara[Convert.ToInt32("0")].Trim(), Convert.ToString("-"), SPara[Convert.ToInt32("1")].Trim(), Convert.ToString("-"), SPara[Convert.ToInt32("2")].Trim()));
                                    DataRow[] foundRows;
                                    foundRows = _vendorTable.Select(FFLSearch);

                                    if (foundRows.Length > Convert.ToInt32("0"))
                                    {
                                        try
                                        {
                                            if (DBConnect.AutoFillFFL)
                                            {
                                                // Assigning Text runs OnTextChanged, which clears
                                                // _alreadyValidated and, for non-empty text, resets
                                                // the background to white with the warning image.
                                                // Errors reading the row's columns are swallowed and
                                                // leave Text unchanged.
                                                this.Text = String.Concat(new string[] {
                                                    foundRows[Convert.ToInt32("0")][Convert.ToString("BusFirearmsLicNumber")].ToString(),
                                                    Convert.ToString("-"),
                                                    foundRows[Convert.ToInt32("0")][Convert.ToString("VendorStreet1")].ToString(),
                                                    Convert.ToString("-"),
                                                    foundRows[Convert.ToInt32("0")][Convert.ToString("VendorCity")].ToString(),
                                                    Convert.ToString("-"),
                                                    foundRows[Convert.ToInt32("0")][Convert.ToString("VendorState")].ToString(),
                                                    Convert.ToString("-"),
                                                    foundRows[Convert.ToInt32("0")][Convert.ToString("VendorZip")].ToString(),
                                                    Convert.ToString("-"),
                                                    foundRows[Convert.ToInt32("0")][Convert.ToString("VendorTypeDesc")].ToString()
                                                });
                                            }
                                        }
                                        catch
                                        { }
                                    }
                                }
                            }
                        }
                        // Reached after any dialog that was processed; Expired decides between the
                        // expired failure and a success event with no message.
                        if (Expired)
                        {
                            FFLEventArgs ffl = new FFLEventArgs(Convert.ToInt32("0") != 0);
                            ffl.ToastMessage = Convert.ToString("CONTACT ATF FOR DETAILS...EXPIRED");
                            OnFFLValidated(ffl);
                            return;
                        }
                        FFLEventArgs ffl1 = new FFLEventArgs(Convert.ToInt32("1") != 0);
                        OnFFLValidated(ffl1);
                    }
                    catch
                    {
                        BackColor = Color.LightPink;
                        FFLEventArgs ffl = new FFLEventArgs(Convert.ToInt32("0") != 0);
                        ffl.ToastMessage = Convert.ToString("Unknown Error - FFL Failed!! Contact ATF for details...");
                        OnFFLValidated(ffl);
                    }
                    return;
                }
                // Reached when Value is empty or ValidFFL rejected it. With an empty Value,
                // ValidFFL was not called, so both flags still hold whatever its last call left.
                if (!FFLShort && !FFLLong)
                {
                    FFLEventArgs ffl = new FFLEventArgs(Convert.ToInt32("0") != 0);
                    ffl.ToastMessage = Convert.ToString("FFL Not in Correct Format or Not supplied, correct [ex.1-23-344-55]");
                    OnFFLValidated(ffl);

                    // Asks for a corrected number. Unless the user cancels, the new text replaces
                    // Value and CheckFFL runs again on it, so this can repeat until a number
                    // passes or the user cancels.
                    using (TelvoLio.ATF.FFLNumberDialog dialog = new TelvoLio.ATF.FFLNumberDialog())
                    {
                        dialog.existingFFL = Value.Trim();
                        dialog.tradename = tradename;
                        var d1 = dialog.ShowDialog();
                        Value = dialog.cancelFFL ? Value : dialog.textBoxXFFLNumber.Text.Trim();
                        if (!dialog.cancelFFL)
                        {
                            CheckFFL();
                        }
                    }
                    return;
                }
                // The flags are exclusive and ValidFFL rejected the value, so a short match here
                // means flexLicensing is set. This branch only fills Text from the vendor table
                // and raises no FFLValidated event.
                if (DBConnect.AutoFillFFL && FFLShort)
                {
                    if (dbCon.IsAppStatus(Convert.ToString("OnLine")))
                    {
                        string[] SPara = (Value).Split(Convert.ToChar("-"));
                        _vendorTable = dbCon.RunProcedure(Convert.ToString("Vendor_SelectByFFL"), Convert.ToInt32("0"), Convert.ToInt32("1"), Convert.ToString(""), Convert.ToString(""), Convert.ToString(""), Convert.ToBoolean(1));
                        string FFLSearch = (String.Concat(SPara[Convert.ToInt32("0")].Trim(), Convert.ToString("-"), SPara[Convert.ToInt32("1")].Trim(), Convert.ToString("-"), SPara[Convert.ToInt32("2")].Trim()));
                        DataRow[] foundRows;
                        foundRows = _vendorTable.Select(FFLSearch);

                        if (foundRows.Length > Convert.ToInt32("0"))
                        {
                            try
                            {
                                if (DBConnect.AutoFillFFL)
                                {
                                    this.Text = String.Concat(new string[] {
                                        foundRows[Convert.ToInt32("0")][Convert.ToString("BusFirearmsLicNumber")].ToString(),
                                        Convert.ToString("-"),
                                        foundRows[Convert.ToInt32("0")][Convert.ToString("VendorName")].ToString(),
                                        Convert.ToString("-"),
                                        foundRows[Convert.ToInt32("0")][Convert.ToString("VendorStreet1")].ToString(),
                                        Convert.ToString("-"),
                                        foundRows[Convert.ToInt32("0")][Convert.ToString("VendorCity")].ToString(),
                                        Convert.ToString("-"),
                                        foundRows[Convert.ToInt32("0")][Convert.ToString("VendorState")].ToString(),
                                        Convert.ToString("-"),
                                        foundRows[Convert.ToInt32("0")][Convert.ToString("VendorZip")].ToString()
                                    });
                                }
                            }
                            catch { }
                        }
                    }
                    return;
                }
                // The mirror case: a rejected long match means flexLicensing is off. The number is
                // cut to its first three hyphen parts, so 1-23-456-78 becomes 1-23-456, and the
                // shortened value is checked again. With fewer than three parts the indexing
                // throws, and this method does not catch it.
                if (!DBConnect.AutoFillFFL && FFLLong)
                {
                    FFLEventArgs ffl = new FFLEventArgs(Convert.ToInt32("0") != 0);
                    ffl.ToastMessage = Convert.ToString("Contact ATF to validate your Type 7 FFL Number");
                    OnFFLValidated(ffl);

                    string number = Value;
                    string[] text = number.Split(Convert.ToChar("-"));
                    Value =
                        "" +
                        text[Convert.ToInt32("0")] +
                        Convert.ToString("-") +
                        text[Convert.ToInt32("1")] +
                        Convert.ToString("-") +
                        text[Convert.ToInt32("2")];
                    // IDs below 1 count as no vendor and skip the delete.
                    if (VendorID >= Convert.ToInt32("1"))
                    {
                        DisposalRecords.DeleteRecord(VendorID, Value);
                    }
                    ResetTimer();
                    CheckFFL();
                    return;
                }
            }
            else
            {
                BackColor = Color.LightPink;
                FFLEventArgs ffl = new FFLEventArgs(Convert.ToInt32("0") != 0);
                ffl.ToastMessage = Convert.ToString("Online Vitals not in use...Bypassing FFL Check...");
                OnFFLValidated(ffl);
            }
        }
        /// <summary>
        /// Recurses through Parent until it finds a Form; a control with no Form ancestor ends at a
        /// null parent and yields null.
        /// </summary>
        private Form GetParentForm(Control ctl)
        {
            Form form = ctl as Form;
            if (form != null)
            {
                return form;
            }
            if (ctl != null)
            {
                return GetParentForm(ctl.Parent);
            }
            return null;
        }
        /// <summary>
        /// Any edit clears the SOT mark, so the next Enter or button press runs a full check. Empty
        /// text only restores the refresh image and keeps the current background.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            _alreadyValidated = false;
            try
            {
                if (this.Text.Length != Convert.ToInt32("0"))
                {
                    BackColor = Color.White;
                    ButtonCustom.Image = global::TelvoLio.Manufacturing.Properties.Resources.warning;
                }

                if (this.Text.Length == Convert.ToInt32("0"))
                {
                    ButtonCustom.Image = global::TelvoLio.Manufacturing.Properties.Resources.refresh;
                }
            }
            catch
            { }
            base.OnTextChanged(e);
        }
        /// <summary>
        /// Releases the container only when disposing and when it has been created, then lets the
        /// base control clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }
        /// <summary>
        /// Handlers receive FFLEventArgs, whose IsValid decides whether OnFFLValidated shows an
        /// alert and whose ToastMessage supplies the alert text.
        /// </summary>
        public delegate void OnFFLValidatedHandler(object sender, FFLEventArgs e);
    }
}

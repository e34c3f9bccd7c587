/*
 * A text box that checks a licence number typed into it. It tests the text against a short and a
 * long dash-separated pattern, then, when the machine is online, runs a SilentEZCheck dialog,
 * colours the box, fills the vendor model and may save it. Each outcome is reported through
 * FFLValidated, and invalid outcomes also raise a desktop alert. ValidFFL sets FFLShort, FFLLong
 * and the bypass flag, and CheckFFL reads them afterwards, while OnTextChanged clears the bypass
 * flag. CheckFFL runs when Enter is pressed or the custom button is clicked, and it can call
 * itself again after correcting the text.
 */
using DevComponents.DotNetBar.Controls;
using TelvoLio.ATF;
using TelvoLio.Models;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TelvoLio.Controls
{
    public class TextBoxFFLValidator : TextBoxBase
    {
        public TextBoxFFLValidator() { }

        /// <summary>
        /// The ValidFFL parameter of the same name hides this field inside that method, so ValidFFL
        /// never reads or writes it.
        /// </summary>
        public string FFLNumber;
        /// <summary>
        /// FFLShort and FFLLong are written by ValidFFL and read later by CheckFFL. A value
        /// matching the long pattern leaves only FFLLong true.
        /// </summary>
        public bool FFLShort;
        public bool FFLLong;
        public bool Expired;
        public string tradename;
        public TelvoLio.Models.Vendor_Model vendor = new TelvoLio.Models.Vendor_Model();
        public int VendorID;
        public bool SkipValidation;

        /// <summary>
        /// Whether the program demands the long (full) FFL number: the program's FullFFL setting, which the
        /// online check (SilentEZCheck's FullFFL) is also given.
        /// </summary>
        public bool DemandLongFormat
        {
            get { return Global._FullFFL; }
        }
        /// <summary>
        /// Set by ValidFFL for a PGS value when SkipValidation is on, and cleared on every text
        /// change. While it is set, CheckFFL returns at once.
        /// </summary>
        private bool _bypasslogic = false;
        public bool PrintCheck;
        private DataAccess da = new DataAccess();
        private System.Data.DataTable dt = new System.Data.DataTable();

        /// <summary>
        /// Incremented before each alert this control raises, and passed to Alert as its second
        /// argument.
        /// </summary>
        private Int64 iRunTimeNotify;

        private System.ComponentModel.IContainer components;

        [Category("TelvoLio"), Description("This event fires after CheckFFL Method is performed. Event Arguments bool IsValid, string ToastMessage"), Browsable(true)]
        public event OnFFLValidatedHandler FFLValidated;
        public delegate void OnFFLValidatedHandler(object sender, FFLEventArgs e);

        /// <summary>
        /// This returns the form that contains this control
        /// </summary>
        public Form MainParentForm
        {
            get 
            {
                // Walks up the Parent chain and returns null when the control is not inside any
                // form.
                return GetParentForm(this);
            }
        }


        protected override void InitLayout()
        {
            base.InitLayout();
            // Twenty characters fits the full long form, for example 1-23-456-78-90-12345.
            this.MaxLength = 20;
            this.ControlType = ControlTypeEnum.FFL;
            this.CharacterCasing = CharacterCasing.Upper;
            this.ButtonCustom.Image = global::TelvoLio.Properties.Resources.refresh;
            this.ButtonCustom.Visible = true;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Repeats the InitLayout settings, so the control has the same setup whichever of the
            // two runs.
            this.MaxLength = 20;
            this.ControlType = ControlTypeEnum.FFL;
            this.CharacterCasing = CharacterCasing.Upper;
            this.ButtonCustom.Image = global::TelvoLio.Properties.Resources.refresh;
            this.ButtonCustom.Visible = true;
        }

        protected virtual void OnFFLValidated(FFLEventArgs e)
        {
            // Subscribers see the result first. The alert for an invalid result is shown after
            // they return.
            if (FFLValidated != null)
                FFLValidated(this, e);

            if (!e.IsValid)
            {
                iRunTimeNotify += 1;
                new Alert(e.ToastMessage, iRunTimeNotify, 0, 5000,
                    eDesktopAlertColor.Default,
                    eAlertPosition.BottomRight).Show();
            }
        }

        /// <summary>
        /// This is for the arrow to the right to toggle a manual re-check.
        /// </summary>
        protected override void OnButtonCustomClick(EventArgs e)
        {
            base.OnButtonCustomClick(e);
            this.CheckFFL();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Key value 13 is Enter, so pressing Enter starts the same check as the button.
            if (e.KeyValue == 13)
                CheckFFL();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            string strVal = this.Text;
            string[] words = strVal.Split(new char[] { '-' });
            // Text with no dash gives a single part and is ignored. Otherwise an alert appears on
            // every key release while the second part is PGS, for example X-PGS.
            if (words.Length < 2)
                return;
                if (words[1] == "PGS")
                {
                    iRunTimeNotify += 1;
                    new Alert("Private Gun Sale", iRunTimeNotify, 0, 5000,
                        eDesktopAlertColor.Default,
                        eAlertPosition.BottomRight).Show();
                }
        }

        /// <summary>
        /// Check the format of the string to the Federal standard and return the bool is valid
        /// </summary>
        public bool ValidFFL(string FFLNumber)
        {
            // Grab the string passed
            string strVal = FFLNumber;
            // format the string to be upper case
            string[] words = strVal.ToUpper().Split(new char[] { '-' });
            // Private Gun Sales always apply and there is no reason to validate.
            if (words[0] == "PGS")
            {
                iRunTimeNotify += 1;
                new Alert("Private Gun Sale", iRunTimeNotify, 0, 5000,
                    eDesktopAlertColor.Default,
                    eAlertPosition.BottomRight).Show();
                // The bypass flag stays set until the text changes, so while this PGS value is
                // kept with SkipValidation on, later CheckFFL calls return at once.
                _bypasslogic = SkipValidation;
                return (SkipValidation == true);
            }
            // First check for the format.
            Regex regShort = new Regex(@"(\d)-(.*)-(\d{2}|X{2})-(\d{4}|X{4})");
            // The patterns are not anchored, so a match anywhere in the text counts. A long number
            // such as 1-23-456-78-90-12345 also contains text that fits the short pattern, so a
            // number that fits the long pattern is not counted as short.
            FFLShort = (regShort.IsMatch(FFLNumber)) ? true : false;

            // Example: 1-23-456-78-90-12345 matches with 1, 23, 456, 78, 90 and 12345. XX and
            // XXXXX may stand in the fourth and sixth groups.
            Regex regLong = new Regex(@"(\d)-(\d{2})-(\d{3})-(\d{2}|X{2})-(\d{2})-(\d{5}|X{5})");
            FFLLong = (regLong.IsMatch(FFLNumber)) ? true : false;
            if (FFLLong)
                FFLShort = false;

            if (!FFLShort && !FFLLong)
                return false;

            // Only the format the program demands counts as valid. A well-formed number in the
            // other format returns false, and CheckFFL then handles it through the FFLShort and
            // FFLLong flags.
            if (this.DemandLongFormat && FFLLong)
                return true;
            else if (!this.DemandLongFormat && FFLShort)
                return true;
            else
                return false;
        }

        public void CheckFFL()
        {
            // Returns before any connection or format check, so nothing is raised and no colour
            // changes while the bypass is set.
            if (_bypasslogic)
                return;

            // Check first to see if you are online.
            if (TelvoLio.Core.UI.UiServices.IsConnected())
            {
                // Blank text skips the online check and falls through to the flag checks below,
                // which use flags left from an earlier ValidFFL call.
                if (!string.IsNullOrWhiteSpace(this.Text))
                {
                    // Validate the format
                    if (this.ValidFFL(this.Text))
                    {
                        try
                        {
                            // The check dialog is built with the demanded format and disposed by
                            // the using block once its results have been read.
                            using (SilentEZCheck _eZCheck = new ATF.SilentEZCheck(this.DemandLongFormat))
                            {
                                _eZCheck.FFLNumber = this.Text;
                                _eZCheck.PrintReport = PrintCheck;
                                string FullFFLNumber = this.Text;

                                DialogResult eZCheckResult = _eZCheck.ShowDialog();

                                // NotProcessed ends the check with a failure event before any
                                // colour or vendor change.
                                if (_eZCheck.NotProcessed)
                                {
                                    FFLEventArgs ev = new FFLEventArgs(false);
                                    ev.ToastMessage = "Connection failed";
                                    OnFFLValidated(ev);
                                    return;
                                }

                                // The result is treated as a fresh, successful lookup only when
                                // ExpDate's short date is today's. Any other date takes the
                                // MistyRose branch.
                                if (_eZCheck.ExpDate.ToShortDateString() == System.DateTime.Now.ToShortDateString())
                                {
                                    this.BackColor = Color.LightGreen;
                                    this.ButtonCustom.Image = global::TelvoLio.Properties.Resources.check;
                                    // The vendor is looked up with the text as typed, before the
                                    // check's own FFLNumber replaces it below.
                                    vendor = da.LoadVendorByFFLNumber(FullFFLNumber);
                                    vendor.VendorName = _eZCheck.VendorName;
                                    vendor.Street1 = _eZCheck.VendorStreet1;
                                    vendor.City = _eZCheck.VendorCity;
                                    vendor.State = _eZCheck.VendorState;
                                    vendor.Zip = _eZCheck.VendorZip;
                                    vendor.ExpDt = _eZCheck.ExpDate;
                                    vendor.ExpCheckDate = System.DateTime.Now.ToShortDateString();

                                    this.Expired = _eZCheck.Expired;
                                    // Assigning Text runs OnTextChanged, which clears the bypass
                                    // flag and, for text not 14 characters long, resets the colour
                                    // to white and swaps the button image.
                                    this.Text = vendor.FFLNumber = _eZCheck.FFLNumber;

                                    // Only a vendor whose VendorID is not positive is saved here,
                                    // so an existing record is not rewritten.
                                    if (vendor.VendorID <= 0)
                                        da.SaveVendor(vendor);
                                    if (da.IsColumnExists(da.LoadVendors, "GeoLocation") == true)
                                    {
                                        var strGeo = this.Text;
                                        char[] delimiterChars = { '-' };
                                        var words = strGeo.Replace("'", "''").Split(delimiterChars);
                                        dt = da.LoadVendors;
                                        // The filter matches the first four dash parts. For
                                        // 1-23-456-78-90-12345 it is FFLNumber LIKE
                                        // '1-23-456-78-%'. Quotes were doubled above so the
                                        // literal stays closed. Text with fewer than four parts
                                        // throws, and the outer catch reports EZCheck Failed.
                                        var strVendoridFFL = "FFLNumber LIKE '" + words[0] + "-" + words[1] + "-" + words[2] + "-" + words[3] + "-" + "%'";
                                        DataRow[] foundRow;
                                        foundRow = dt.Select(strVendoridFFL);
                                        if (foundRow.Length > 0)
                                        {
                                            // Column 11 of the first matching row is read by
                                            // position, so the column order of LoadVendors must
                                            // stay fixed. A value shorter than two characters, or
                                            // one that is not numeric, is skipped.
                                            string geoVal = foundRow[0][11].ToString();
                                            int geo1, geo2;
                                            if (geoVal.Length >= 2 && int.TryParse(geoVal.Substring(0, 1), out geo1) && int.TryParse(geoVal.Substring(0, 2), out geo2) && (geo1 == 0 || geo2 > 34))
                                            {
                                                try
                                                {
                                                    Models.Vendor_Model ov = vendor;
                                                    // Example: a value starting 07 gives "0"+"0"+"7" =
                                                    // "007", so 7 and hex 7. A value starting 42 gives
                                                    // "0442", so 442 and hex 1BA. Because ov is the same
                                                    // object as vendor, the result lands on vendor.
                                                    Int64 number = Convert.ToInt64("0" + foundRow[0][11].ToString().Substring(0, 1) + Convert.ToInt32(foundRow[0][11].ToString().Substring(0, 2)));
                                                    ov.GeoLocation = number.ToString("X");
                                                }
                                                catch
                                                {
                                                    vendor.GeoLocation = string.Empty;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // This branch does not reload vendor, so the GeoLocation below
                                    // is written onto whatever vendor the control already holds.
                                    this.BackColor = Color.MistyRose;
                                    this.ButtonCustom.Image = global::TelvoLio.Properties.Resources.accept;
                                    Expired = false;
                                    if (da.IsColumnExists(da.LoadVendors, "GeoLocation") == true)
                                    {
                                        var strGeo = this.Text;
                                        char[] delimiterChars = { '-' };
                                        var words = strGeo.Replace("'", "''").Split(delimiterChars);
                                        dt = da.LoadVendors;
                                        var strVendoridFFL = "FFLNumber LIKE '" + words[0] + "-" + words[1] + "-" + words[2] + "-" + words[3] + "-" + "%'";
                                        DataRow[] foundRow;
                                        foundRow = dt.Select(strVendoridFFL);
                                        if (foundRow.Length > 0)
                                        {
                                            // Same position-11 read and conversion as in the
                                            // success branch, with the same length and numeric
                                            // guards.
                                            string geoVal = foundRow[0][11].ToString();
                                            int geo1, geo2;
                                            if (geoVal.Length >= 2 && int.TryParse(geoVal.Substring(0, 1), out geo1) && int.TryParse(geoVal.Substring(0, 2), out geo2) && (geo1 == 0 || geo2 > 34))
                                            {
                                                try
                                                {
                                                    Models.Vendor_Model ov = vendor;
                                                    Int64 number = Convert.ToInt64("0" + foundRow[0][11].ToString().Substring(0, 1) + Convert.ToInt32(foundRow[0][11].ToString().Substring(0, 2)));
                                                    ov.GeoLocation = number.ToString("X");
                                                }
                                                catch
                                                {
                                                    vendor.GeoLocation = string.Empty;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Expired is true only when the success branch copied it from the
                            // check, because the other branch clears it.
                            if (Expired)
                            {
                                FFLEventArgs evExpired = new FFLEventArgs(false);
                                evExpired.ToastMessage = "This FFL Dealer Expired.";
                                OnFFLValidated(evExpired);
                                return;
                            }
                            FFLEventArgs evValid = new FFLEventArgs(true);
                            OnFFLValidated(evValid);
                        }
                        catch
                        {
                            // Any exception from the dialog, the data access or the parsing above
                            // ends here as a single EZCheck Failed event.
                            this.BackColor = Color.MistyRose;

                            FFLEventArgs ev = new FFLEventArgs(false);
                            ev.ToastMessage = "EZCheck Failed";
                            OnFFLValidated(ev);
                        }
                        return;
                    }
                }

                // Reached when ValidFFL returned false or the text was blank. A correction dialog
                // is shown, and unless it was cancelled its text replaces the box text and the
                // check runs again.
                if (!FFLShort && !FFLLong)
                {
                    FFLEventArgs ev = new FFLEventArgs(false);
                    ev.ToastMessage = "There is a problem with the format of the FFL. \r\n Click here for an ATF FFL/SOT Lookup Tool. \r\n http://www.atf.gov/app/firearmsemployermaintenance";
                    OnFFLValidated(ev);
                    TelvoLio.ATF.FFLNumberDialog dlg = new TelvoLio.ATF.FFLNumberDialog();
                    try
                    {
                        dlg.existingFFL = this.Text.Trim();
                        dlg.tradename = tradename;

                        DialogResult dlgResult = dlg.ShowDialog();

                        this.Text = (dlg.cancelFFL) ? this.Text : dlg.textBoxXFFLNumber.Text.Trim();
                        if (!dlg.cancelFFL)
                            this.CheckFFL();
                    }
                    finally
                    {
                        if (dlg != null)
                            dlg.Dispose();
                    }
                    return;
                }

                if (DemandLongFormat && FFLShort)
                {
                    // A short number while the long one is demanded raises no event. It only shows
                    // a hint in the watermark when a vendor row starts with the same four parts.
                    if (da.IsColumnExists(da.LoadVendors, "GeoLocation") == true)
                    {
                        string[] words = this.Text.Replace("'", "''").Split(new char[] { '-' });
                        dt = da.LoadVendors;
                        string[] foundRow;
                        foundRow = new string[] { "FFLNumber LIKE '", words[0], "-", words[1], "-", words[2], "-", words[3], "%'" };
                        string selectstring = String.Concat(foundRow);
                        DataRow[] findrow = dt.Select(selectstring);
                        if (findrow.Length > 0)
                        {
                            try
                            {
                                // The rule is copied from the row only when the AutoUpdateFFLRule
                                // setting is on. Otherwise the watermark uses the rule the vendor
                                // already holds. Errors here are swallowed.
                                if (Convert.ToBoolean(Properties.Settings.Default["AutoUpdateFFLRule"]) == true)
                                    vendor.FFLNumberRule = (findrow[0]["FFLNumberRule"].ToString() ?? "");
                                this.WatermarkText = (vendor.FFLNumberRule + " - Iterate through the characters to convert the old FFL to the new one.");
                            }
                            catch
                            {
                            }
                        }
                    }
                    return;
                }

                if (!DemandLongFormat && FFLLong)
                {
                    FFLEventArgs ev = new FFLEventArgs(false);
                    ev.ToastMessage = "This program requires the short format. Please check your selected settings and make inputs appropriately.";
                    OnFFLValidated(ev);

                    string tmp = this.Text;
                    char[] delimiterChars = { '-' };
                    string[] words = (tmp.Split(delimiterChars));
                    // Keeps parts 0, 3, 4 and 5, so 1-23-456-78-90-12345 becomes 1-78-90-12345,
                    // which fits the short pattern.
                    string correctedFFL = words[0] + "-" + words[3] + "-" + words[4] + "-" + words[5];

                    this.Text = correctedFFL;
                    // VendorID defaults to 0, so only an assigned id is loaded and saved.
                    if (VendorID > 0)
                    {
                        TelvoLio.Models.Vendor_Model vm = da.GetVendor(VendorID);
                        vm.FFLNumber = this.Text;
                        da.SaveVendor(vm);
                    }
                    this.SelectAll();
                    // The recursive call checks the shortened text, which now passes ValidFFL and
                    // goes to the online check.
                    CheckFFL();
                    return;
                }
            }
            else
            {
                this.BackColor = Color.MistyRose;
                FFLEventArgs ev = new FFLEventArgs(false);
                ev.ToastMessage = "There is a problem with the format of the FFL";
                OnFFLValidated(ev);
            }
        }

        private Form GetParentForm(Control _frmParent)
        {
            //is target control a form?
            if (_frmParent is Form)
                return _frmParent as Form;
            //if not, pass parent to function
            else if (_frmParent != null)
                return GetParentForm(_frmParent.Parent);
            else
                return null;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            _bypasslogic = false;
            try
            {
                // Any length other than 14 resets the colour to white and shows refresh for empty
                // text or search otherwise. Exactly 14 characters keeps the current colour and
                // shows refresh. Errors while setting the image are swallowed so the base handler
                // still runs.
                if (this.Text.Length != 14)
                {
                    this.BackColor = Color.White;
                    if (this.Text.Length == 0)
                        ButtonCustom.Image = global::TelvoLio.Properties.Resources.refresh;
                    else
                        ButtonCustom.Image = global::TelvoLio.Properties.Resources.search;
                }
                if (Text.Length == 14)
                {
                    ButtonCustom.Image = global::TelvoLio.Properties.Resources.refresh;
                }
            }
            catch
            {
            }
            base.OnTextChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only during an explicit dispose and only when it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}

/*
 * Loads the stored customer and license for a maintenance renewal, prices it, and checks the
 * billing form before payment. On load it fills the customer fields, lets CalculateAddons add the
 * cost of each add-on found in the database into addonCost, and reads ValidTill from the license
 * lookup. It then picks a per-license base price by purchase date and shows base plus add-ons as
 * currency. GetCreditCardType sorts a card number by its prefix and length. FormValid marks each
 * empty required billing field with an asterisk.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Utility;
using System.Text.RegularExpressions;

namespace TelvoLio.License
{
    public partial class RenewMaintenance : OfficeForm
    {
        // Class variables
        private static CustomerInfo customer;
        /// <summary>
        /// Holds the result of the serial-number lookup; only the first row's ValidTill column is
        /// read.
        /// </summary>
        private DataTable licenseTable;
        /// <summary>
        /// Set in the Load handler from the license row and shown in txtValidTill.
        /// </summary>
        public DateTime ValidTill;
        public bool Success;
        /// <summary>
        /// Whole currency units: base price times license count, plus addonCost, then formatted
        /// with the current culture.
        /// </summary>
        private int totalCost;
        /// <summary>
        /// Starts at zero as a field default and is only ever increased by CalculateAddon; the Load
        /// handler adds it into totalCost.
        /// </summary>
        private int addonCost;
        private long transactionId;
        private const string ApiLoginId = "YOUR_API_LOGIN_ID";
        private const string TransactionKey = "YOUR_TRANSACTION_KEY";
        private IContainer components;
        public bool FormDisposing;
        private ReflectionImage reflectionImage1;
        private ButtonX buttonX1;
        private GroupBox grpCustomer;
        private TextBoxX txtPurchaseDate;
        private TextBoxX txtSerialNumber;
        private TextBoxX txtLastName;
        private TextBoxX txtStreet;
        private TextBoxX txtFirstName;
        private LabelX lblFirstName;
        private LabelX lblLastName;
        private LabelX lblStreet;
        private LabelX lblSerialNumber;
        private LabelX lblPurchaseDate;
        private TextBoxX txtBillStreet;
        private TextBoxX txtBillLastName;
        private GroupBox grpBilling;
        private TextBoxX txtBillFirstName;
        private LabelX lblBillStreet;
        private LabelX lblBillLastName;
        private LabelX lblBillFirstName;
        private TextBoxX txtBillPhone;
        private LabelX lblBillPhone;
        private LabelX lblExpiration;
        private PictureBox picCards;
        private ComboBoxEx cboState;
        private BindingSource zipsBindingSource;
        private zipsStateDataSet zipsStateDataSet;
        private TelvoLio.License.zipsStateDataSetTableAdapters.zipsTableAdapter zipsTableAdapter;
        private ComboBoxEx cboExpMonth;
        private monthsDataSet monthsDataSet;
        private BindingSource monthsBindingSource;
        private TelvoLio.License.monthsDataSetTableAdapters.monthsTableAdapter monthsTableAdapter;
        private ComboBoxEx cboExpYear;
        private TextBoxX txtValidTill;
        private LabelX lblValidTill;
        private TextBoxX txtTotal;
        private LabelX lblTotal;
        private ReflectionImage reflectionImage2;
        private ReflectionImage reflectionImage3;
        private ButtonX buttonX2;
        private TextBoxX txtZip;
        private TelvoLio.License.zipsCityDataSetTableAdapters.zipsCityTableAdapter zipsCityTableAdapter;
        private BindingSource zipsCityBindingSource;
        private zipsCityDataSet zipsCityDataSet;
        private ComboBoxEx cboCity;
        private LabelX lblCity;
        private LabelX lblState;
        CryptoLicenseCommand lc = new CryptoLicenseCommand();
        DBConnect db = new DBConnect("Database.mdf");
        private PaymentGateway gateway = new PaymentGateway();

        public RenewMaintenance()
        {
            InitializeComponent();
            WindowSettings.AttachWindow(this, Name);
        }

        // METHODS    
        private void RenewMaintenance_Load(object sender, EventArgs e)
        {
            // Populate the expiration month dropdown
            int rows = monthsTableAdapter.Fill(monthsDataSet.months);

            // Load the customer information
            customer = new CustomerInfo();
            // The text boxes below are filled from the loaded customer record.
            customer.Load();
            txtFirstName.Text = customer.FirstName;
            txtLastName.Text = customer.LastName;
            txtStreet.Text = customer.Street;
            txtSerialNumber.Text = customer.SerialNumber;
            // This must run after txtSerialNumber is filled, because CalculateAddon compares a key
            // segment against that text box. It must also run before totalCost adds addonCost.
            CalculateAddons();
            txtPurchaseDate.Text = customer.PurchaseDate;

            // Lookup up the license
            licenseTable = lc.LookupLicense(customer.SerialNumber);

            // Read the Valid Till Date
            ValidTill = (DateTime)licenseTable.Rows[0]["ValidTill"];

            // Display it
            txtValidTill.Text = ValidTill.ToShortDateString();

            // Check the purchase date and see if they are eligible for the discount
            DateTime purchased = Convert.ToDateTime(txtPurchaseDate.Text);
            // Convert.ToDateTime parses both strings with the current culture, so the month and
            // day order follows the machine's settings.
            DateTime October1 = Convert.ToDateTime("10/1/2010");
            // A purchase on or before the cutoff costs 112 per license; a later one costs 175. For
            // example, 3 licenses cost 336 or 525, and addonCost is added after that.
            if (DateTime.Compare(purchased, October1) <= 0)
            {
                totalCost = 112 * customer.Licenses;
            }
            else
            {
                totalCost = 175 * customer.Licenses;
            }

            // Add the additional costs
            totalCost = totalCost + addonCost;

            // Format the cash
            txtTotal.Text = totalCost.ToString("c", CultureInfo.CurrentCulture);

            // Populate the expiration year dropdown
            cboExpYear.Items.Clear();
            // y takes only the values 0 and 2, so the list gets two entries: the current year and
            // the year two after it.
            for (int y = 0; y < 4; y += 2)
                cboExpYear.Items.Add((DateTime.Now.Year + y).ToString());    // Year
        }

        private void RenewMaintenance_Shown(object sender, EventArgs e)
        {
            // Runs once the form is visible, placing the cursor in the first billing field.
            txtBillFirstName.Focus();
        }

        /// <summary>
        /// Maps the display name to the name stored in the database; an unrecognised name leaves
        /// DBAddon empty. It fetches one value and splits it on '-'. The cost is added only when
        /// there are exactly five segments, segment 3 equals the serial number on the form and
        /// segment 4 equals the database name.
        /// </summary>
        public void CalculateAddon(string addon, int cost)
        {
            // Sanitize variables
            string DBAddon = string.Empty;

            // Check what addon they are and set the correct string to search the database
            if (addon.Equals("ATF EZ Check"))
                DBAddon = "ATF eForms – EZ Check Express";
            else if (addon.Equals("Enhanced Reporting"))
                DBAddon = "ATF eForm 4473 E-Filing";
            else if (addon.Equals("SOT In-Lieu Voucher"))
                DBAddon = "SOT In-Lieu Voucher";
            else if (addon.Equals("SOT E-Voucher"))
                DBAddon = "SOT E-Voucher";

            // Find the string in the license key
            string returnedValue = db.GetValue("SupportAndMaintLicenses within License",
                                               "LicenseKeyOWL", DBAddon);

            // make sure the value is not empty
            if (returnedValue != string.Empty)
            {
                // split the license key into an array
                string[] chars = returnedValue.Split(new char[] { '-' });

                // it should be 5 units long, bail out if it's not
                if (chars.Length == 5)
                {
                    // check which order it should come in in the array
                    if (chars[3].Equals(txtSerialNumber.Text))
                    {
                        // "ATF eForms – EZ Check Express" uses an en dash, not '-', so the split
                        // leaves that name whole in the last segment.
                        if (chars[4].Equals(DBAddon))
                        {
                            // yay, we found it! add to the cost
                            addonCost += cost;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks the four add-on names in a fixed order and passes each one with its own cost to
        /// CalculateAddon. Each call can only add to addonCost and never resets it, so every run
        /// adds on top of the current total.
        /// </summary>
        public void CalculateAddons()
        {
            // Addon names
            string ATFAddon = "ATF EZ Check";
            // Each name must match a branch in CalculateAddon's mapping exactly, or its database
            // lookup uses an empty name.
            string EnhancedAddon = "Enhanced Reporting";
            string SOTVoucherAddon = "SOT In-Lieu Voucher";
            string SOTEVoucherAddon = "SOT E-Voucher";

            // The dispatch below compares against these same locals, so each array entry reaches
            // exactly one branch.
            String[] addons = new String[4] {
                ATFAddon,
                EnhancedAddon,
                SOTVoucherAddon,
                SOTEVoucherAddon,
            };

            // add the cost of each addon held by the license
            for (int i = 0; i < addons.Length; i++)
            {
                // Sanitize variables
                string addon = addons[i];

                // Check what addon they are and add its cost
                if (addon.Equals(ATFAddon))
                    CalculateAddon(addons[i], ATF);
                else if (addon.Equals(EnhancedAddon))
                    CalculateAddon(addons[i], EnhancedReporting);
                else if (addon.Equals(SOTVoucherAddon))
                    CalculateAddon(addons[i], SOTVoucher);
                else if (addon.Equals(SOTEVoucherAddon))
                    CalculateAddon(addons[i], SOTEVoucher);
            }
        }

        /// <summary>
        /// Every pattern is anchored at both ends and allows digits only, so spaces or dashes in
        /// the number mean no match. The checks run in order and the first match wins. For example,
        /// 16 digits starting with 51 give "MASTERCARD", and 15 digits starting with 34 give
        /// "AMEX".
        /// </summary>
        public string GetCreditCardType(string CreditCardNumber)
        {
            // Matches 13 or 16 digits beginning with 4.
            Regex regVisa = new Regex("^4[0-9]{12}(?:[0-9]{3})?$");
            Regex regMaster = new Regex("^5[1-5][0-9]{14}$");
            Regex regExpress = new Regex("^3[47][0-9]{13}$");
            // Matches 14 digits beginning with 300 to 305, 36 or 38.
            Regex regDiners = new Regex("^3(?:0[0-5]|[68][0-9])[0-9]{11}$");
            // Matches 16 digits beginning with 6011 or 65.
            Regex regDiscover = new Regex("^6(?:011|5[0-9]{2})[0-9]{12}$");
            // Matches 15 digits after a 2131 or 1800 prefix, or 16 digits beginning with 35.
            Regex regJCB = new Regex("^(?:2131|1800|35\\d{3})\\d{11}$");


            if (regVisa.IsMatch(CreditCardNumber))
                return "VISA";
            else if (regMaster.IsMatch(CreditCardNumber))
                return "MASTERCARD";
            else if (regExpress.IsMatch(CreditCardNumber))
                return "AMEX";
            else if (regDiners.IsMatch(CreditCardNumber))
                return "DC";
            else if (regDiscover.IsMatch(CreditCardNumber))
                return "DISCOVER";
            else if (regJCB.IsMatch(CreditCardNumber))
                return "JCB";
            else
                return "Invalid card";
        }

        public bool FormValid()
        {
            // Every check runs without returning early, so all empty fields are marked in one
            // pass. The method only sets the asterisks and never restores the label text.
            bool isValid = true;

            // First Name
            if (txtBillFirstName.Text.Length == 0)
            {
                lblBillFirstName.Text = "*";
                isValid = false;
            }

            // Last Name
            if (txtBillLastName.Text.Length == 0)
            {
                lblBillLastName.Text = "*";
                isValid = false;
            }

            // Street
            if (txtBillStreet.Text.Length == 0)
            {
                lblBillStreet.Text = "*";
                isValid = false;
            }

            // Expiration Month
            if (cboExpMonth.SelectedIndex == -1 || cboExpYear.SelectedIndex == -1)
            {
                lblExpiration.Text = "*";
                isValid = false;
            }

            // Phone
            if (txtBillPhone.Text.Length == 0)
            {
                // Only emptiness is checked here; the phone number's format is not.
                lblBillPhone.Text = "*";
                isValid = false;
            }

            // Returns true only when none of the five checks failed.
            return isValid;
        }
    }
}

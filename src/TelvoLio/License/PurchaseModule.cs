/*
 * A Windows Forms dialog for buying the module named in its constructor. The Load handler sets the
 * captions and reads saved cart and cardholder data. It takes an expiry date from the cart table
 * and counts the days left until it. For four module names it turns those days into an amount
 * shown in txtDiscount, then fills a combo with years counted from the current year.
 * GetCreditCardType sorts a card number by regular expressions, and FormValid checks the required
 * fields and turns their error labels red.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Text.RegularExpressions;
using TelvoLio.License;
using TelvoLio.License.zipsStateDataSetTableAdapters;
using TelvoLio.License.zipsCityDataSetTableAdapters;
using TelvoLio.License.monthsDataSetTableAdapters;

namespace TelvoLio.License
{
    public partial class PurchaseModule : OfficeForm
    {
        /// <summary>
        /// Static, so every instance of the form shares one object; each Load replaces it with a
        /// new CartTracking.
        /// </summary>
        private static CartTracking TrackCartDataObject;
        private DataTable dtCart;
        /// <summary>
        /// Set only in the Load handler, from a cell of the cart table, and readable by callers
        /// once the form has loaded.
        /// </summary>
        public DateTime ValidTill;
        /// <summary>
        /// Set only when the module name matches one of the four branches in Load; otherwise it
        /// stays at the decimal default of zero, and txtDiscount shows zero.
        /// </summary>
        private decimal DaysRemaining;
        private string strModule;
        private string strFName;
        public bool Success;
        private decimal Saving;
        private decimal DaysRemainngSaving;
        private long TimeZoneOffSet = 0;
        private const string ApiLoginId = "YOUR_API_LOGIN_ID";
        private const string TransactionKey = "YOUR_TRANSACTION_KEY";
        private IContainer components;
        public bool FormDisposing;
        private ReflectionImage reflectionImage1;
        private ButtonX btnPurchase;
        private GroupBox groupBox1;
        private TextBoxX txtCCZip;
        private TextBoxX txtCCCity;
        private TextBoxX txtCCLastName;
        private TextBoxX txtCCAddress;
        private TextBoxX txtCCFirstName;
        private LabelX labelX1;
        private LabelX labelX2;
        private LabelX labelX3;
        private LabelX labelX4;
        private LabelX labelX5;
        private TextBoxX txtAddress;
        private TextBoxX txtLastname;
        private GroupBox groupBox2;
        private TextBoxX txtFirstname;
        private LabelX lblerraadress;
        private LabelX lblerrorL;
        private LabelX lblerrorf;
        private TextBoxX txtZip;
        private LabelX lblerrorzip;
        private LabelX lblerrorstate;
        private PictureBox pictureBox1;
        private ComboBoxEx comboBoxEx1;
        private BindingSource zipsBindingSource;
        private zipsStateDataSet zipsStateDataSet;
        private zipsTableAdapter zipsTableAdapter;
        private ComboBoxEx cmbState;
        private monthsDataSet monthsDataSet;
        private BindingSource monthsBindingSource;
        private monthsTableAdapter MonthsTableAdapter;
        private ComboBoxEx cmbMonth;
        private TextBoxX txtValidDate;
        private LabelX labelX6;
        private TextBoxX txtDiscount;
        private LabelX labelX7;
        private ReflectionImage reflectionImage2;
        private ReflectionImage reflectionImage3;
        private ButtonX buttonX1;
        private TextBoxX textBoxX1;
        private zipsCityTableAdapter zipsCityTableAdapter;
        private BindingSource zipsCityBindingSource;
        private zipsCityDataSet zipsCityDataSet;
        private ComboBoxEx cmbCity;
        private LabelX labelX8;
        private LabelX labelX9;
        private CartHistory cartHistory = new CartHistory();
        private DBConnect dbconnect = new DBConnect("RBBModules");
        private PaymentProcessor paymentProcessor = new PaymentProcessor();
        /// <summary>
        /// The module name is stored before the controls are built, because Load uses it for both
        /// captions and to pick the pricing branch.
        /// </summary>
        public PurchaseModule(string Module)
        {
            strModule = Module;
            InitializeComponent();
        }
        public string Module
        {
            get { return this.strModule; }
            set { this.strModule = value; }
        }
        private void frmPurchaseModule_Load(object sender, EventArgs e)
        {
            #region Setting Text
            this.Text = string.Concat(StringTable.Get(244724), strModule);
            btnPurchase.Text = string.Concat(StringTable.Get(244767), strModule);
            this.MonthsTableAdapter.Fill(this.monthsDataSet.Months);
            // LoadCartTable has to run before the CC_ properties are read below, since those
            // properties fill the cardholder text boxes.
            TrackCartDataObject = new CartTracking();
            TrackCartDataObject.LoadCartTable();
            txtCCFirstName.Text = TrackCartDataObject.CC_FirstName;
            txtCCLastName.Text = TrackCartDataObject.CC_LastName;
            txtCCAddress.Text = TrackCartDataObject.CC_Address;
            txtCCCity.Text = TrackCartDataObject.CC_City;
            txtCCZip.Text = TrackCartDataObject.CC_Zip;
            // The cart table is looked up with the stored card city and must be loaded before
            // ValidTill can be read from it.
            dtCart = cartHistory.GetCartTable(TrackCartDataObject.CC_City);
            // The explicit cast throws InvalidCastException if the cell holds DBNull or a
            // non-date, and the row index throws if the table has too few rows.
            ValidTill = (DateTime)dtCart.Rows[NumberTable.Get(52144)][StringTable.Get(244818)];
            #endregion
            decimal Days1;
            // An expiry date at or before the present moment takes a fixed value from the number
            // table instead of a negative span.
            if (!(ValidTill > DateTime.Now))
            {
                Days1 = new decimal(NumberTable.Get(52148));
            }
            else
            {
                // TimeSpan.Days keeps whole days only, so an expiry 2 days and 23 hours away gives
                // 2.
                TimeSpan t = ValidTill - DateTime.Now;
                Days1 = Convert.ToDecimal(t.Days);
            }
            txtValidDate.Text = ValidTill.ToShortDateString();
            DateTime Today = Convert.ToDateTime(txtCCZip.Text);
            Convert.ToDateTime(StringTable.Get(244837));
            string module = strModule;
            // The module name is compared with four table strings in order; a name matching none
            // leaves Saving, DaysRemainngSaving, DaysRemaining and strFName unchanged.
            if (module == StringTable.Get(213303))
            {
                // Saving is the difference of two table amounts and is scaled by the days left.
                // For example, a difference of 0.5 over 5 days gives 2.5, which Convert.ToInt32
                // rounds to even as 2 before adding it to a base amount.
                Saving = Convert.ToDecimal(NumberTable.Get(52152)) - Convert.ToDecimal(NumberTable.Get(52156));
                DaysRemainngSaving = Saving * Days1;
                DaysRemaining = Convert.ToDecimal(NumberTable.Get(52160) + Convert.ToInt32(DaysRemainngSaving));
                strFName = StringTable.Get(216182);
            }
            else if (module == StringTable.Get(215432))
            {
                Saving = Convert.ToDecimal(NumberTable.Get(52164)) - Convert.ToDecimal(NumberTable.Get(52168));
                DaysRemainngSaving = Saving * Days1;
                DaysRemaining = Convert.ToDecimal(NumberTable.Get(52172) + Convert.ToInt32(DaysRemainngSaving));
                strFName = StringTable.Get(215397);
            }
            else if (module == StringTable.Get(223421))
            {
                Saving = Convert.ToDecimal(NumberTable.Get(52176)) - Convert.ToDecimal(NumberTable.Get(52180));
                DaysRemainngSaving = Saving * Days1;
                DaysRemaining = Convert.ToDecimal(NumberTable.Get(52184) + Convert.ToInt32(DaysRemainngSaving));
                strFName = StringTable.Get(216237);
            }
            else if (module == StringTable.Get(20261))
            {
                Saving = Convert.ToDecimal(NumberTable.Get(52188)) - Convert.ToDecimal(NumberTable.Get(52192));
                DaysRemainngSaving = Saving * Days1;
                DaysRemaining = Convert.ToDecimal(NumberTable.Get(52196) + Convert.ToInt32(DaysRemainngSaving));
                strFName = StringTable.Get(216286);
            }
            // The format string comes from the string table and is applied with the current
            // culture, so the decimal separator follows the user's settings.
            txtDiscount.Text = DaysRemaining.ToString(StringTable.Get(118861), CultureInfo.CurrentCulture);
            // Cleared first so the year entries are not added twice if Load runs again.
            cmbMonth.Items.Clear();
            // Start, step and end all come from the number table; each pass adds the current year
            // plus the offset i as text.
            for (int i = NumberTable.Get(52200); i < NumberTable.Get(52208); i = i + NumberTable.Get(52204))
            {
                var comboItems = cmbMonth.Items;
                DateTime todaydatetime = DateTime.Now;
                int CurDate = todaydatetime.Year + i;
                var comboIndex = comboItems.Add(CurDate.ToString());
            }
        }
        /// <summary>
        /// Choosing an entry moves keyboard focus to the first-name box.
        /// </summary>
        private void cmbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool IDvalue = txtFirstname.Focus();
        }
        /// <summary>
        /// The patterns are tried in a fixed order and the first match wins, so a number that fits
        /// more than one pattern gets the earlier type. A number matching none gets the last table
        /// string, and a null number makes IsMatch throw ArgumentNullException.
        /// </summary>
        public string GetCreditCardType(string CreditCardNumber)
        {
            Regex regVisa = new Regex(StringTable.Get(244882));
            Regex regMaster = new Regex(StringTable.Get(244941));
            Regex regExpress = new Regex(StringTable.Get(244976));
            Regex regDiscover = new Regex(StringTable.Get(245009));
            Regex regJCB = new Regex(StringTable.Get(245074));
            Regex regFromChina = new Regex(StringTable.Get(245133));
            if (regVisa.IsMatch(CreditCardNumber))
                return StringTable.Get(245192);
            else if (regMaster.IsMatch(CreditCardNumber))
                return StringTable.Get(245201);
            else if (regExpress.IsMatch(CreditCardNumber))
                return StringTable.Get(245214);
            else if (regDiscover.IsMatch(CreditCardNumber))
                return StringTable.Get(245231);
            else if (regJCB.IsMatch(CreditCardNumber))
                return StringTable.Get(245244);
            else if (regFromChina.IsMatch(CreditCardNumber))
                return StringTable.Get(245263);
            else
                return StringTable.Get(245270);
        }
        /// <summary>
        /// Every check runs without returning early, so all empty fields get a red label at once.
        /// ret starts from one table value and is overwritten by another for each failed check, and
        /// no label is set back to another colour here.
        /// </summary>
        public bool FormValid()
        {
            bool ret = NumberTable.Get(52212) != 0;
            if (txtFirstname.Text.Length == 0)
            {
                lblerrorf.ForeColor = Color.Red;
                ret = NumberTable.Get(52216) != 0;
            }
            if (txtLastname.Text.Length == 0)
            {
                lblerrorL.ForeColor = Color.Red;
                ret = NumberTable.Get(52220) != 0;
            }
            if (txtAddress.Text.Length == 0)
            {
                lblerraadress.ForeColor = Color.Red;
                ret = NumberTable.Get(52224) != 0;
            }
            // One label covers both the state and the month combos, so the user is not told which
            // of the two caused the failure.
            if (cmbState.SelectedIndex == NumberTable.Get(52228) || cmbMonth.SelectedIndex == NumberTable.Get(52232))
            {
                lblerrorstate.ForeColor = Color.Red;
                ret = NumberTable.Get(52236) != 0;
            }
            if (txtZip.Text.Length == 0)
            {
                lblerrorzip.ForeColor = Color.Red;
                ret = NumberTable.Get(52240) != 0;
            }
            return ret;
        }
    }
}

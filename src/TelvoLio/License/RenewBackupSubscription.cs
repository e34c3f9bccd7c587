/*
 * Renews a backup subscription. On load it fills the month lookup and shows registration values
 * from a Crypter. It reads one stored record from the database, split into parts, and shows the
 * backup account only when the record's fingerprint matches this machine. It then works out how
 * many days remain before the stored expiration and proposes a new expiration date, and it fills
 * the price and expiration-year lists. GetCreditCardType sorts a card number by trying patterns in
 * a fixed order, and FormValid marks empty or unselected payment fields in red.
 */
#pragma warning disable
namespace TelvoLio.License;

using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Security.Policy;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

using AuthorizeNet.Api.Contracts.V1;
using AuthorizeNet.Api.Controllers;
using AuthorizeNet.Api.Controllers.Bases;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Backgrounds;
using TelvoLio.Utility;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;

using DevComponents.DotNetBar.Controls;
using TelvoLio.License.zipsStateDataSetTableAdapters;
using TelvoLio.License.monthsDataSetTableAdapters;
using TelvoLio.License.zipsCityDataSetTableAdapters;

public partial class RenewBackupSubscription : OfficeForm
{
    /// <summary>
    /// Static, so every instance of the form shares it; each Load replaces it with a freshly loaded
    /// Crypter.
    /// </summary>
    private static Crypter crypter;
    public DateTime ValidTill;
    public bool Success;
    /// <summary>
    /// Set in Load from the stored expiration; negative once that date has passed.
    /// </summary>
    private int daysRemaining;
    private long transactionId;
    private const string ApiLoginId = "YOUR_API_LOGIN_ID";
    private const string TransactionKey = "YOUR_TRANSACTION_KEY";
    private System.ComponentModel.IContainer components = null;
    public bool FormDisposing = false;
    private ZipCityStateCounty zipLookup = new ZipCityStateCounty();
    private DevComponents.DotNetBar.Controls.ReflectionImage reflectionImage1;
    private DevComponents.DotNetBar.ButtonX buttonX1;
    private GroupBox groupBox1;
    private TextBoxX backupAccountTextBox;
    private TextBoxX registrationTextBox2;
    private TextBoxX registrationTextBox3;
    private TextBoxX registrationTextBox1;
    private DevComponents.DotNetBar.LabelX labelX1;
    private DevComponents.DotNetBar.LabelX labelX2;
    private DevComponents.DotNetBar.LabelX labelX3;
    private DevComponents.DotNetBar.LabelX labelX4;
    private DevComponents.DotNetBar.LabelX labelX5;
    private TextBoxX paymentTextBox3;
    private TextBoxX paymentTextBox2;
    private GroupBox groupBox2;
    private TextBoxX paymentTextBox1;
    private DevComponents.DotNetBar.LabelX paymentLabel3;
    private DevComponents.DotNetBar.LabelX paymentLabel2;
    private DevComponents.DotNetBar.LabelX paymentLabel1;
    private TextBoxX paymentTextBox4;
    private DevComponents.DotNetBar.LabelX paymentLabel4;
    private DevComponents.DotNetBar.LabelX expirationLabel;
    private PictureBox pictureBox1;
    private ComboBoxEx stateComboBox;
    private DBConnect db = new DBConnect(StringTable.Get(12166));
    private BindingSource zipsStateBindingSource;
    private zipsStateDataSet zipsStateDataSet1;
    private zipsTableAdapter zipsTableAdapter;
    private ComboBoxEx monthComboBox;
    private monthsDataSet monthsDataSet1;
    private BindingSource monthsBindingSource;
    private monthsTableAdapter monthsTableAdapter;
    private ComboBoxEx yearComboBox;
    private TextBoxX priceTextBox;
    /// <summary>
    /// Taken from the constant table when the form is built and shown in priceTextBox during Load
    /// using a table-supplied format string and the current culture.
    /// </summary>
    private double price = ConstantTable.GetDouble(60272);
    private DevComponents.DotNetBar.LabelX labelX6;
    private DevComponents.DotNetBar.Controls.ReflectionImage reflectionImage2;
    private DevComponents.DotNetBar.Controls.ReflectionImage reflectionImage3;
    private DevComponents.DotNetBar.ButtonX buttonX2;
    private TextBoxX textBoxX1;
    private zipsCityTableAdapter zipsCityTableAdapter;
    private BindingSource zipsCityBindingSource;
    private zipsCityDataSet zipsCityDataSet1;
    private ComboBoxEx cityComboBox;
    private DevComponents.DotNetBar.LabelX labelX7;
    private DevComponents.DotNetBar.LabelX labelX8;
    private TextBoxX newExpirationTextBox;
    private DevComponents.DotNetBar.LabelX labelX9;
    private DevComponents.DotNetBar.LabelX labelX10;
    private NumericUpDown numericUpDown1;
    private DevComponents.DotNetBar.LabelX labelX11;
    private Crc32 crc32 = new Crc32();
    public RenewBackupSubscription()
    {
        this.InitializeComponent();
        FormAppearance.Apply(this, FormAppearance.GetStyle(this));
    }
    private void RenewBackupSubscription_Load(object sender, System.EventArgs e)
    {
        // Fills the months table that backs monthComboBox; the returned row count is not used
        // afterward.
        int rowCount = monthsTableAdapter.Fill(monthsDataSet1.months);
        crypter = new Crypter();
        // Load must run before the three values are read, since they are copied straight into the
        // registration boxes.
        crypter.Load();
        registrationTextBox1.Text = crypter.FirstValue;
        registrationTextBox2.Text = crypter.SecondValue;
        registrationTextBox3.Text = crypter.ThirdValue;
        // Convert.ToString turns a null scalar into an empty string, so Split below still yields
        // at least one part.
        string stored = Convert.ToString(db.ExecuteScalar(StringTable.Get(251843)));
        // The separator array gets its size and its one filled slot from the constant table; any
        // slot left unset holds '\0'.
        char[] separators = new char[ConstantTable.GetInt32(58252)];
        separators[ConstantTable.GetInt32(58256)] = (char)ConstantTable.GetInt32(58260);
        string[] parts = stored.Split(separators);
        long fingerprint;
        // The account is shown only when the record has the expected number of parts and its
        // stored fingerprint text equals the current machine fingerprint's value written as a
        // decimal string.
        if (parts.Length == ConstantTable.GetInt32(58264))
        {
            string storedFingerprint = parts[ConstantTable.GetInt32(58268)];
            fingerprint = MachineFingerprint.GetCurrent().GetValue();
            if (storedFingerprint == fingerprint.ToString())
            {
                backupAccountTextBox.Text = parts[ConstantTable.GetInt32(58272)];
            }
        }
        // The expiration part is read even when the part-count check above failed, so a record
        // without that part throws here.
        TimeSpan remaining = Convert.ToDateTime(parts[ConstantTable.GetInt32(58276)]) - DateTime.Now;
        // TimeSpan.Days truncates toward zero: 40 days and 17 hours gives 40, and a date 3.5 days
        // in the past gives -3.
        daysRemaining = remaining.Days;
        System.DateTime newExpiration;
        // When more than the threshold number of days remain, those days are added on top of the
        // renewal years so unused time is kept; otherwise the new date counts only the years from
        // now.
        if (daysRemaining > ConstantTable.GetInt32(58280))
        {
            newExpiration = DateTime.Now;
            newExpiration = newExpiration.AddYears(ConstantTable.GetInt32(58284));
            // For example, with 40 days left and a renewal of N years, the proposed date is today
            // plus N years plus 40 days.
            newExpiration = newExpiration.AddDays(daysRemaining);
            newExpirationTextBox.Text = newExpiration.ToShortDateString();
        }
        else
        {
            newExpiration = DateTime.Now;
            newExpiration = newExpiration.AddYears(ConstantTable.GetInt32(58288));
            newExpirationTextBox.Text = newExpiration.ToShortDateString();
        }
        priceTextBox.Text = price.ToString(StringTable.Get(118861), CultureInfo.CurrentCulture);
        if (Debugger.IsAttached)
        {
            if (Environment.MachineName == StringTable.Get(242697))
            {
                paymentTextBox1.Text = StringTable.Get(247986);
                paymentTextBox2.Text = StringTable.Get(248021);
                paymentTextBox3.Text = StringTable.Get(248058);
            }
        }
        // Clearing first keeps repeated loads from duplicating years; each pass adds the current
        // year plus the offset, so offsets 0 through 9 would list this year and the nine after it.
        yearComboBox.Items.Clear();
        for (int offset = ConstantTable.GetInt32(58292); offset < ConstantTable.GetInt32(58300); offset += ConstantTable.GetInt32(58296))
        {
            System.Windows.Forms.ComboBox.ObjectCollection items = yearComboBox.Items;
            int year = DateTime.Now.Year + offset;
            items.Add(year.ToString());
        }
    }
    private void numericUpDown1_Enter(object sender, System.EventArgs e)
    {
        // Calling Select moves focus into the control when it is entered.
        numericUpDown1.Select();
    }
    /// <summary>
    /// Builds six patterns on each call and returns the label of the first one that matches; order
    /// matters when a number fits more than one pattern, and a number matching none gets the last
    /// table string.
    /// </summary>
    public string GetCreditCardType(string CreditCardNumber)
    {
        Regex regex1 = new Regex(StringTable.Get(244882));
        Regex regex2 = new Regex(StringTable.Get(244941));
        Regex regex3 = new Regex(StringTable.Get(244976));
        Regex regex4 = new Regex(StringTable.Get(245009));
        Regex regex5 = new Regex(StringTable.Get(245074));
        Regex regex6 = new Regex(StringTable.Get(245133));
        if (regex1.IsMatch(CreditCardNumber))
        {
            return StringTable.Get(245192);
        }
        if (regex2.IsMatch(CreditCardNumber))
        {
            return StringTable.Get(245201);
        }
        if (regex3.IsMatch(CreditCardNumber))
        {
            return StringTable.Get(245214);
        }
        if (regex4.IsMatch(CreditCardNumber))
        {
            return StringTable.Get(245231);
        }
        if (regex5.IsMatch(CreditCardNumber))
        {
            return StringTable.Get(245244);
        }
        if (regex6.IsMatch(CreditCardNumber))
        {
            return StringTable.Get(245263);
        }
        return StringTable.Get(245270);
    }
    /// <summary>
    /// Each empty field or missing selection turns its label red and reassigns the result from the
    /// constant table; this method only sets labels red and never restores their color, and every
    /// check runs so that all problems are marked at once.
    /// </summary>
    public bool FormValid()
    {
        bool valid = ConstantTable.GetInt32(58304) != 0;
        if (paymentTextBox1.Text.Length == 0)
        {
            paymentLabel1.ForeColor = Color.Red;
            valid = ConstantTable.GetInt32(58308) != 0;
        }
        if (paymentTextBox2.Text.Length == 0)
        {
            paymentLabel2.ForeColor = Color.Red;
            valid = ConstantTable.GetInt32(58312) != 0;
        }
        if (paymentTextBox3.Text.Length == 0)
        {
            paymentLabel3.ForeColor = Color.Red;
            valid = ConstantTable.GetInt32(58316) != 0;
        }
        // The expiration is flagged if either list has the table-given index, which covers a month
        // or year left unselected.
        if (monthComboBox.SelectedIndex == ConstantTable.GetInt32(58320) || yearComboBox.SelectedIndex == ConstantTable.GetInt32(58324))
        {
            expirationLabel.ForeColor = Color.Red;
            valid = ConstantTable.GetInt32(58328) != 0;
        }
        if (paymentTextBox4.Text.Length == 0)
        {
            paymentLabel4.ForeColor = Color.Red;
            valid = ConstantTable.GetInt32(58332) != 0;
        }
        return valid;
    }
}

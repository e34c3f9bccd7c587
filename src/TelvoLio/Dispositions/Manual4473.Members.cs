using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// What the manual 4473 disposition window's code reads under names its designer part does not hold, the values
    /// its save keeps between steps, and the steps it calls that stand nowhere (written from their calls).
    /// </summary>
    public partial class Manual4473
    {
        // The window's connection under the names its save, search and look-ups use.
        private DBConnect connDb => dbConnection;
        private DBConnect tSearch => dbConnection;
        private DBConnect residenceSource => dbConnection;

        /// <summary>The grid of the disposition's firearms (itemsGrid).</summary>
        private DataGridViewX dataGridView1 => itemsGrid;

        // The buyer's boxes, as the window fills them from a customer (PopulateFields) and stores them (BuildRecord):
        // last, first and middle name, street, second street line, city, state and ZIP code.
        private Control textBoxLastName => amountBox;
        private Control textBoxFirstName => licenseNumberTextBox;
        private Control textBoxMiddleName => lastNameBox;
        private Control textBoxStreet => firstNameTextBox;
        private Control txtAddress => firstNameTextBox;
        private Control textBoxStreet2 => lastNameTextBox;
        private Control txtAddress2 => lastNameTextBox;
        private Control textBoxCity => comboBoxCategory;
        private Control txtCity => comboBoxCategory;
        private Control textBoxState => comboBoxCategory2;
        private Control txtState => comboBoxCategory2;
        private Control textBoxZip => cityBox;
        private Control txtZip => cityBox;

        /// <summary>The buyer's full name box (txtName).</summary>
        private Control textBoxXFullName => txtName;

        /// <summary>The disposition's date (birthDateInput, which the window sets to now when the sale date is refreshed).</summary>
        private DateTimeInput dtpDate => birthDateInput;
        private DateTimeInput dateTimeInputDisposition => birthDateInput;

        /// <summary>Whether a label is printed with the save (confirmCheckBox, enabled with the label printer).</summary>
        private CheckBoxX checkBoxPrintLabel => confirmCheckBox;

        // What the save keeps between its steps.
        private DataTable dtNFA = new DataTable();
        private long alertId;
        private string manualEntryType = DispositionString.MANUAL_FULL_ENTRY;
        private string localRunSequence = string.Empty;
        private int acquisitionRecordId;
        private string transNumber = string.Empty;
        private int reportId;
        private bool isPDF;
        private bool isContinuation;
        private bool isEntryPending;
        private bool useOtherParty;
        private int batchNumber;
        private readonly DispositionBatches dispositionData = new DispositionBatches();

        // The buyer's details the identity dialog gives (SubmitManual4473Records) and the form's table prints.
        private bool mLastRecordIDItorated;
        private string sex = string.Empty;
        private string placeOfBirth = string.Empty;
        private string hispanic = string.Empty;
        private string nonHispanic = string.Empty;
        private string asian = string.Empty;
        private string alaskaNative = string.Empty;
        private string hawaiian = string.Empty;
        private string african = string.Empty;
        private string white = string.Empty;
        private string idNumber = string.Empty;
        private string idType = string.Empty;
        private string idIssuer = string.Empty;
        private DateTime birthDate;
        private string fflNotes = string.Empty;
        private int recordID;
        private DataTable eventRecordTable;
        private bool historyOfSalesItorated;

        // The form's item columns (the buyer's details in the order of the 4473: place of birth, sex, birth date and
        // the identification) and record columns (ethnicity, then race), as the identity dialog gives them.
        private string itemDetail1 => placeOfBirth;
        private string itemDetail2 => sex;
        private string itemDetail3 => birthDate.ToShortDateString();
        private string itemDetail4 => idType;
        private string itemDetail5 => idNumber;
        private string itemDetail6 => idIssuer;
        private string recordDetail1 => hispanic;
        private string recordDetail2 => nonHispanic;
        private string recordDetail3 => alaskaNative;
        private string recordDetail4 => asian;
        private string recordDetail5 => african;
        private string recordDetail6 => hawaiian;
        private string recordDetail7 => white;
        private string extraDetail => fflNotes;

        /// <summary>The disposition's dates the save stores (LastA: the disposition's date the window shows).</summary>
        private DispositionDates ffl => new DispositionDates(birthDateInput.Value);

        private sealed class DispositionDates
        {
            public DispositionDates(DateTime lastA)
            {
                LastA = lastA;
            }

            public DateTime LastA { get; }
        }

        /// <summary>The dispositions the save builds, kept by batch number (manual forms and background checks apart).</summary>
        private sealed class DispositionBatches
        {
            private readonly Dictionary<string, DataTable[]> forms = new Dictionary<string, DataTable[]>();
            private readonly Dictionary<string, DataTable[]> backgroundChecks = new Dictionary<string, DataTable[]>();

            public void AddOrReplace(DataTable form, DataTable sales, string batch)
            {
                forms[batch] = new[] { form, sales };
            }

            public void AddOrReplaceBackgroundCheck(DataTable form, DataTable sales, string batch)
            {
                backgroundChecks[batch] = new[] { form, sales };
            }
        }

        /// <summary>Whether QuickBooks is used (Global._QuickBooks).</summary>
        private static class Program
        {
            public static bool QBLed => Global._QuickBooks;
        }

        /// <summary>The 4473 options the window's fee lines follow: the program's settings of those names (0 when unset).</summary>
        private static class Configuration
        {
            public static class Defaults
            {
                public static class NF4473
                {
                    public static int ProcessCCFee => Read("ProcessCCFee");

                    public static int CalcCreditLW => Read("CalcCreditLW");

                    private static int Read(string name)
                    {
                        using (DBConnect db = new DBConnect())
                        {
                            int value;
                            return int.TryParse(db.GetSetting(name), out value) ? value : 0;
                        }
                    }
                }
            }
        }

        /// <summary>Gives the save the next transaction number: one more than the 4473s stored.</summary>
        private void AssignRunSequence()
        {
            localRunSequence = (SelfHolder143.Invoke(dbConnection) + 1).ToString();
        }

        /// <summary>Prints the transaction's number as a label on the default printer.</summary>
        private void PrintLabel(string number)
        {
            using (PrintDocument label = new PrintDocument())
            {
                label.PrintPage += (sender, e) =>
                {
                    using (Font font = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold))
                    {
                        e.Graphics.DrawString(number, font, Brushes.Black, e.MarginBounds.Location);
                    }
                };
                label.Print();
            }
        }

        /// <summary>
        /// The QuickBooks sales receipt of the window's items for its buyer (QBSalesReceipt), with the customer chosen;
        /// the receipt window works out its own payment and totals.
        /// </summary>
        private QBDispose.QBSalesReceipt QBCreateSalesTransaction(string customer, string payment, double amount, double total, string memo, string reference, string card, string expiry, bool online)
        {
            QBDispose.QBSalesReceipt receipt = new QBDispose.QBSalesReceipt(itemTable, BuildRecord());
            receipt.comboBoxExCustomer.Text = customer;
            return receipt;
        }
    }
}

/*
 * Collects one vendor's details in a form, derives some fields from the entered FFL text, and
 * saves the result as a database row. The FFL validation handler fills the type and city boxes
 * from that text and may rewrite the text once, guarded by the validated flag. The save handler
 * checks the inputs, loads a table through dbConnection and copies every input into its row. It
 * then passes the table back to be stored and shows a numbered desktop alert for success or
 * failure.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Controls;
using TextBoxBase = TelvoLio.Controls.TextBoxBase;
using Singletons;

namespace TelvoLio.Vendors
{
    public partial class VendorDialog : OfficeForm
    {
        public string newVendor;

        /// <summary>
        /// Starts from a resource value; OnFFLNumberValidating runs its one-time rewrite only while
        /// this is false.
        /// </summary>
        public bool validated = ResourceReader.ReadInt32(6640) != 0;

        private bool checkInProgress;

        private bool printReport;

        private DataTable vendorTable;

        /// <summary>
        /// Built once per dialog from a string-table entry and used by both the load and the store
        /// step in OnSaveClick.
        /// </summary>
        private readonly DBConnect dbConnection = new DBConnect(StringTable.ReadInternedString(53955));

        private bool manufacturing;

        public bool novendor;

        /// <summary>
        /// Running total added to before each alert and passed to the alert builder, so later
        /// alerts get a value built on the earlier ones.
        /// </summary>
        private long alertCount;

        public bool invalidFFL;

        private IContainer components;

        private Highlighter validationHighlighter;

        private PanelEx mainPanel;

        private LabelX expiryWarningLabel;

        private ButtonX buttonSave;

        private ButtonX buttonClear;

        private Button buttonCancel;

        private DateTimeInput dateTimeExpiration;

        private LabelX labelExpiration;

        private DateTimeInput dateTimeIssued;

        private TextBoxBase textBoxFFLNumberInput;

        private TextBoxBase textBoxAddress;

        private TextBoxBase textBoxPhone;

        private TextBoxBase streetAddressBox;

        private LabelX labelName;

        private LabelX labelFFLNumber;

        private LabelX labelAddress;

        private LabelX labelPhone;

        private LabelX labelContact;

        private LabelX labelCity;

        private LabelX labelState;

        private LabelX labelZip;

        private LabelX labelType;

        private ButtonX buttonSearch;

        public TextBoxBase textBoxFFLNumber;

        private ComboBoxBase cityBox;

        private ComboBoxBase comboBoxType;

        public TextBoxBase textBoxName;

        /// <summary>
        /// FullFFL goes to a helper before InitializeComponent runs, so that call happens before
        /// any control exists; the other two flags are only stored.
        /// </summary>
        public VendorDialog(bool FullFFL, bool printReport = false, bool Manufacturing = false)
        {
            SingletonHolder9.Invoke(FullFFL);
            this.printReport = printReport;
            manufacturing = Manufacturing;
            InitializeComponent();
        }

        private void OnVendorDialogLoad(object sender, EventArgs e)
        {
            // Hands the form and a value derived from it to a load helper, then gives
            // textBoxFFLNumber a value from a parameterless helper.
            LoadHolder.Invoke(this, SingletonHolder1246.Invoke(this));
            SingletonHolder0535.Invoke(textBoxFFLNumber, SingletonHolder0263.Invoke());
        }

        private void OnFFLNumberEnter(object sender, EventArgs e)
        {
            CheckedStateReader.Invoke(textBoxFFLNumber);
        }

        private void OnFFLNumberValidating(object sender, EventArgs e)
        {
            // The whole body sits in an empty catch, so any exception leaves the fields in
            // whatever partial state the steps had reached.
            try
            {
                // comboBoxType gets a value computed from the FFL input text and two resource
                // integers, and then a second helper runs on the box.
                Holder044.Invoke(comboBoxType, InstanceHolder0533.Invoke(SingletonHolder66.Invoke(textBoxFFLNumberInput), ResourceReader.ReadInt32(4740), ResourceReader.ReadInt32(4744)));
                SingletonHolder1452.Invoke(comboBoxType);
                // cityBox follows the same two-step pattern, with a different pair of resource
                // integers.
                Holder044.Invoke(cityBox, InstanceHolder0533.Invoke(SingletonHolder66.Invoke(textBoxFFLNumberInput), ResourceReader.ReadInt32(4748), ResourceReader.ReadInt32(4752)));
                SingletonHolder1452.Invoke(cityBox);
                if (!validated)
                {
                    // validated is set before the text is rewritten, so if the resource value is
                    // nonzero a later validation pass skips this block.
                    validated = ResourceReader.ReadInt32(4756) != 0;
                    // The third argument is derived from the text, for example a helper result of
                    // 20 minus a resource value of 5 gives 15.
                    InstanceHolder134.Invoke(textBoxFFLNumberInput, InstanceHolder0533.Invoke(SingletonHolder66.Invoke(textBoxFFLNumberInput), ResourceReader.ReadInt32(4760), SingletonHolder1035.Invoke(SingletonHolder66.Invoke(textBoxFFLNumberInput)) - ResourceReader.ReadInt32(4764)));
                }
                // The rewrite below is considered only when a value derived from the current text
                // equals a resource integer.
                if (SingletonHolder1035.Invoke(SingletonHolder66.Invoke(textBoxFFLNumberInput)) == ResourceReader.ReadInt32(4768))
                {
                    if (InstanceHolder0692.Invoke(InstanceHolder0533.Invoke(SingletonHolder66.Invoke(textBoxFFLNumberInput), ResourceReader.ReadInt32(4772), ResourceReader.ReadInt32(4776)), StringTable.ReadInternedString(54280)))
                    {
                        // Rebuilds the input from two computed pieces joined around the same
                        // string-table entry that the test above checks.
                        InstanceHolder134.Invoke(textBoxFFLNumberInput, SingletonHolder1307.Invoke(InstanceHolder0533.Invoke(SingletonHolder66.Invoke(textBoxFFLNumberInput), ResourceReader.ReadInt32(4780), ResourceReader.ReadInt32(4784)), StringTable.ReadInternedString(54280), InstanceHolder0533.Invoke(SingletonHolder66.Invoke(textBoxFFLNumberInput), ResourceReader.ReadInt32(4788), ResourceReader.ReadInt32(4792))));
                    }
                }
                // Runs last, after any rewrite, so it receives values taken from the final text.
                InstanceHolder020.Invoke(textBoxFFLNumberInput, SingletonHolder1035.Invoke(SingletonHolder66.Invoke(textBoxFFLNumberInput)), ResourceReader.ReadInt32(4796));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Leaves validated, vendorTable and alertCount unchanged, so a cleared form keeps the
        /// earlier validation state and alert count.
        /// </summary>
        private void ClearFields()
        {
            InstanceHolder1282.Invoke(expiryWarningLabel, ResourceReader.ReadInt32(4800) != 0);
            // Both date inputs go through the same string.Empty call as the text boxes.
            InstanceHolder134.Invoke(dateTimeIssued, string.Empty);
            InstanceHolder134.Invoke(dateTimeExpiration, string.Empty);
            InstanceHolder134.Invoke(textBoxName, string.Empty);
            InstanceHolder134.Invoke(streetAddressBox, string.Empty);
            InstanceHolder134.Invoke(textBoxPhone, string.Empty);
            InstanceHolder134.Invoke(comboBoxType, string.Empty);
            InstanceHolder134.Invoke(cityBox, string.Empty);
            InstanceHolder134.Invoke(textBoxFFLNumberInput, string.Empty);
            InstanceHolder134.Invoke(textBoxFFLNumber, string.Empty);
            InstanceHolder134.Invoke(textBoxAddress, string.Empty);
        }

        private void OnClearClick(object sender, EventArgs e)
        {
            ClearFields();
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            // Nothing is read from the database or written to it unless ValidateInputs returns
            // true.
            if (ValidateInputs())
            {
                // The table is loaded fresh on each save and replaces any earlier vendorTable,
                // using the same manufacturing flag as the store call below.
                vendorTable = SingletonHolder0233.Invoke(dbConnection, ResourceReader.ReadInt32(4804), manufacturing);
                SingletonHolder31.c65b74b6c807321bdb9bcf4bd96232f9a(vendorTable, StringTable.ReadInternedString(54283));
                // Each of these lines writes one cell of a row chosen by a resource index; the
                // column name comes from the string table and the value comes from one control.
                InstanceHolder0832.Invoke(SingletonHolder0274.Invoke(SingletonHolder0552.Invoke(vendorTable), ResourceReader.ReadInt32(4808)), StringTable.ReadInternedString(38761), SingletonHolder66.Invoke(textBoxName));
                InstanceHolder0832.Invoke(SingletonHolder0274.Invoke(SingletonHolder0552.Invoke(vendorTable), ResourceReader.ReadInt32(4812)), StringTable.ReadInternedString(37039), SingletonHolder66.Invoke(streetAddressBox));
                InstanceHolder0832.Invoke(SingletonHolder0274.Invoke(SingletonHolder0552.Invoke(vendorTable), ResourceReader.ReadInt32(4816)), StringTable.ReadInternedString(53222), SingletonHolder66.Invoke(textBoxPhone));
                InstanceHolder0832.Invoke(SingletonHolder0274.Invoke(SingletonHolder0552.Invoke(vendorTable), ResourceReader.ReadInt32(4820)), StringTable.ReadInternedString(37054), SingletonHolder66.Invoke(comboBoxType));
                InstanceHolder0832.Invoke(SingletonHolder0274.Invoke(SingletonHolder0552.Invoke(vendorTable), ResourceReader.ReadInt32(4824)), StringTable.ReadInternedString(37063), SingletonHolder66.Invoke(cityBox));
                InstanceHolder0832.Invoke(SingletonHolder0274.Invoke(SingletonHolder0552.Invoke(vendorTable), ResourceReader.ReadInt32(4828)), StringTable.ReadInternedString(37074), SingletonHolder66.Invoke(textBoxFFLNumberInput));
                InstanceHolder0832.Invoke(SingletonHolder0274.Invoke(SingletonHolder0552.Invoke(vendorTable), ResourceReader.ReadInt32(4832)), StringTable.ReadInternedString(53388), SingletonHolder66.Invoke(textBoxFFLNumber));
                InstanceHolder0832.Invoke(SingletonHolder0274.Invoke(SingletonHolder0552.Invoke(vendorTable), ResourceReader.ReadInt32(4836)), StringTable.ReadInternedString(53351), SingletonHolder66.Invoke(textBoxAddress));
                // The two dates are read through a different helper from the one used for the text
                // controls.
                InstanceHolder0832.Invoke(SingletonHolder0274.Invoke(SingletonHolder0552.Invoke(vendorTable), ResourceReader.ReadInt32(4840)), StringTable.ReadInternedString(53443), SingletonHolder732.Invoke(dateTimeIssued));
                InstanceHolder0832.Invoke(SingletonHolder0274.Invoke(SingletonHolder0552.Invoke(vendorTable), ResourceReader.ReadInt32(4844)), StringTable.ReadInternedString(53520), SingletonHolder732.Invoke(dateTimeExpiration));
                // These two cells get fixed resource integers, not values from the form.
                InstanceHolder0832.Invoke(SingletonHolder0274.Invoke(SingletonHolder0552.Invoke(vendorTable), ResourceReader.ReadInt32(4848)), StringTable.ReadInternedString(53597), ResourceReader.ReadInt32(4852));
                InstanceHolder0832.Invoke(SingletonHolder0274.Invoke(SingletonHolder0552.Invoke(vendorTable), ResourceReader.ReadInt32(4856)), StringTable.ReadInternedString(53642), ResourceReader.ReadInt32(4860));
                // The store helper returns whether the save worked, and this choice decides which
                // of the two alerts is shown.
                if (InstanceHolder23.Invoke(dbConnection, vendorTable, manufacturing))
                {
                    // newVendor is set only on success, so a caller holding the dialog can read
                    // the saved name.
                    newVendor = SingletonHolder66.Invoke(textBoxName);
                    alertCount += ResourceReader.ReadInt32(4864);
                    // The alert text wraps the vendor name between two string-table entries and
                    // carries the updated alertCount along with fixed resource values for color
                    // and position.
                    SingletonHolder1065.Invoke(SingletonHolder0193.Invoke(SingletonHolder1307.Invoke(StringTable.ReadInternedString(54306), SingletonHolder66.Invoke(textBoxName), StringTable.ReadInternedString(54321)), alertCount, ResourceReader.ReadInt32(4868), ResourceReader.ReadInt32(4872), (eDesktopAlertColor)ResourceReader.ReadInt32(4876), (eAlertPosition)ResourceReader.ReadInt32(4880)));
                    // Runs only after a successful save, once the alert has been issued.
                    Holder025.Invoke(this);
                }
                else
                {
                    alertCount += ResourceReader.ReadInt32(4884);
                    // The failure alert uses the same prefix and name but a different closing
                    // string-table entry, and the form stays open for editing.
                    SingletonHolder1065.Invoke(SingletonHolder0193.Invoke(SingletonHolder1307.Invoke(StringTable.ReadInternedString(54306), SingletonHolder66.Invoke(textBoxName), StringTable.ReadInternedString(54386)), alertCount, ResourceReader.ReadInt32(4888), ResourceReader.ReadInt32(4892), (eDesktopAlertColor)ResourceReader.ReadInt32(4896), (eAlertPosition)ResourceReader.ReadInt32(4900)));
                }
            }
        }
    }
}

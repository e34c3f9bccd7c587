/*
 * Sets up and loads a DotNetBar form for editing firearm records. The constructor builds a
 * DBConnect from a resource string and reads a flag into isNewRecord; the Load handler does the
 * rest of the setup. Load creates a wait mask for the form and fills the caliber and manufacturer
 * combo boxes from queries on the shared connection. It then fills firearmsGrid through
 * LoadSummaryTable and attaches StartBackgroundLoad to the child controls of four group panels.
 * CloseWaitMask takes down the mask that Load stored in waitMask, so it depends on Load having run
 * first.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using Singletons;

namespace TelvoLio.Core.UI
{
    public partial class EditFirearmForm : OfficeForm
    {
        /// <summary>
        /// Built once in the constructor and used by every query this form runs, so the combo and
        /// grid tables all come from the same connection.
        /// </summary>
        private readonly DBConnect connection;

        private DataTable firearmTable;
        private DataTable savedTable;
        private DataTable summaryTable;
        private DataTable caliberTable;
        private DataTable manufacturerTable;
        private DataTable lookupTable;
        private DataTable alternateTable;

        private int selectedId;

        public int user_id;

        /// <summary>
        /// Set in Load and reset to null by CloseWaitMask, so a non-null value means the mask
        /// created in Load has not been closed yet.
        /// </summary>
        private FMask waitMask;

        /// <summary>
        /// Fixed at construction from a constant flag, and the shown code never changes it.
        /// </summary>
        private bool isNewRecord;

        private global::DYMO.Label.Framework.ILabel labelDocument;

        private bool isMultiPack;
        private bool useAlternateFields;
        private long alertCounter;
        private string summaryText;

        private System.ComponentModel.IContainer components;
        private ButtonX ActionButton;
        private ButtonX button1;
        private GroupPanel itemGroup;
        private LabelX label1;
        private LabelX label2;
        private LabelX label3;
        private LabelX label4;
        private LabelX label5;
        private LabelX label6;
        private LabelX label7;
        private LabelX label8;
        private TextBoxX textBox1;
        private TextBoxX modelText;
        private TextBoxX descriptionText;
        private TextBoxX itemText;
        private TextBoxX manufacturerText;
        private TextBoxX caliberText;
        private TextBoxX actionText;
        private GroupPanel pricingGroup;
        private GroupPanel miscGroup;
        private Highlighter highlighter;
        private TextBoxX oldRetailText;
        private TextBoxX retailText;
        private TextBoxX layawayText;
        private TextBoxX barrelTypeText;
        private TextBoxX oldLayawayText;
        private TextBoxX textBox2;
        private LabelX label9;
        private LabelX label10;
        private TextBoxX upcText;
        private LabelX label11;
        private LabelX label12;
        private LabelX label13;
        private LabelX label14;
        private LabelX label15;
        private LabelX label16;
        private LabelX label17;
        private TextBoxX textBox3;
        private LabelX label18;
        private LabelX label19;
        private LabelX label20;
        private LabelX label21;
        private LabelX label22;
        private LabelX label23;
        private LabelX label24;
        private LabelX label25;
        private LabelX label26;
        private TextBoxX costText;
        private TextBoxX markedCostText;
        private TextBoxX msrpText;
        private TextBoxX notesText;
        private TextBoxX profitText;
        private TextBoxX textBox4;
        private DateTimeInput receiveDateInput;
        private DateTimeInput discontinuedDateInput;
        private LabelX label27;
        private TextBoxX barcodeText;
        private TextBoxX inputBox;
        private LabelX label28;
        private ButtonX button2;
        private ButtonX button3;
        private SuperTooltip superTooltip;
        private ComboBoxEx manufacturerCombo;
        private ComboBoxEx caliberCombo;
        private ComboBoxEx optionCombo;
        private ComboItem comboItem1;
        private ComboItem comboItem2;
        private ComboItem comboItem3;
        private ComboItem comboItem4;
        private ButtonX button4;
        private TextBoxX textBox5;
        private LabelX label29;
        private DataGridViewX firearmsGrid;
        private DataGridViewTextBoxColumn column1;
        private DataGridViewTextBoxColumn column2;
        private DataGridViewTextBoxColumn column3;
        private DataGridViewTextBoxColumn column4;
        private DataGridViewTextBoxColumn column5;
        private DataGridViewTextBoxColumn column6;
        private DataGridViewTextBoxColumn column7;
        private DataGridViewTextBoxColumn column8;
        private DataGridViewTextBoxColumn column9;
        private TableLayoutPanel buttonLayout;
        private Panel conditionPanel;
        private ButtonX imageButton;
        private GroupPanel detailsGroup;
        private TextBoxX textBox6;
        private LabelX label30;
        private LabelX label31;
        private DateTimeInput dateInput1;
        private TextBoxX textBox7;
        private TextBoxX textBox8;
        private TextBoxX styleText;
        private TextBoxX importerText;
        private LabelX label32;
        private LabelX label33;
        private LabelX label34;
        private LabelX label35;
        private LabelX label36;
        private LabelX label37;
        private LabelX label38;
        private TextBoxX textBox9;
        private LabelX label39;
        private TextBoxX textBox10;
        private TextBoxX textBox11;
        private TableLayoutPanel fieldsLayout;
        private TelvoLio.Controls.TextBoxBase fieldBox1;
        private TelvoLio.Controls.TextBoxBase fieldBox2;
        private TelvoLio.Controls.TextBoxBase fieldBox3;
        private TelvoLio.Controls.TextBoxBase fieldBox4;
        private TelvoLio.Controls.TextBoxBase fieldBox5;
        private TelvoLio.Controls.TextBoxBase fieldBox6;
        private TelvoLio.Controls.TextBoxBase fieldBox7;
        private ButtonX button5;
        private GroupPanel extraGroup;
        private TextBoxX textBox12;
        private LabelX label40;
        private TextBoxX textBox13;
        private LabelX label41;
        private DateTimeInput dateInput2;
        private TextBoxX textBox14;
        private TextBoxX textBox15;
        private TextBoxX textBox16;
        private TextBoxX textBox17;
        private TextBoxX textBox18;
        private LabelX label42;
        private LabelX label43;
        private LabelX label44;
        private LabelX label45;
        private LabelX label46;
        private LabelX label47;

        public EditFirearmForm()
        {
            connection = new DBConnect(StringResources.GetString(10613));
            // Any nonzero flag value makes isNewRecord true, and zero makes it false.
            isNewRecord = IntConstants.GetFlag(80108) != 0;
            summaryText = string.Empty;

            InitializeComponent();
        }

        private void EditFirearmForm_Load(object sender, EventArgs e)
        {
            // The mask is created for this form and passed with it to StaticHolder050 before any
            // query runs. It stays in waitMask until CloseWaitMask releases it.
            waitMask = InstanceHolder1212.Get(this);
            StaticHolder050.Invoke(waitMask, this);

            // Each lookup query result is kept in its field and then bound to its combo, so the
            // combo's items come from that stored table. The manufacturer lookup below follows the
            // same query, store and bind order.
            caliberTable = SingletonHolder141.Invoke(connection, StringResources.GetString(293264), IntConstants.GetFlag(71820), IntConstants.GetFlag(71824), "", "", "", IntConstants.GetFlag(71828) != 0);
            InstanceHolder912.Invoke(caliberCombo, caliberTable);

            manufacturerTable = SingletonHolder141.Invoke(connection, StringResources.GetString(293375), IntConstants.GetFlag(71832), IntConstants.GetFlag(71836), "", "", "", IntConstants.GetFlag(71840) != 0);
            InstanceHolder912.Invoke(manufacturerCombo, manufacturerTable);

            // Both combos are configured only after their tables are bound, and each gets its own
            // flag value. The caliber combo then also receives an empty string.
            InstanceHolder0952.Invoke(manufacturerCombo, IntConstants.GetFlag(71844));
            InstanceHolder0952.Invoke(caliberCombo, IntConstants.GetFlag(71848));
            InstanceHolder0902.Invoke(caliberCombo, string.Empty);

            SingletonHolder123.Invoke(imageButton, SelfHolder107.Get());

            // The grid is filled after both combos are bound, and it uses the same connection.
            LoadSummaryTable();

            // Only these four panels are walked. detailsGroup is not in the list, so its controls
            // get no StartBackgroundLoad handler from this loop.
            foreach (GroupPanel panel in new[] { itemGroup, pricingGroup, miscGroup, extraGroup })
            {
                // The children are walked with an explicit enumerator in the same shape a foreach
                // would produce. This lets the finally block dispose the enumerator even if
                // attaching a handler throws partway through.
                IEnumerator children = InstanceHolder0514.Invoke(InstanceHolder0773.Invoke(panel));
                try
                {
                    while (InstanceHolder1093.Invoke(children))
                    {
                        // Each child reached is cast to Control and given StartBackgroundLoad as
                        // an EventHandler through ControlEventHolder. Nothing here checks whether
                        // the handler is already attached, so running this loop again would attach
                        // it a second time.
                        ControlEventHolder.Invoke((Control)EnumeratorCurrent2.Invoke(children), new EventHandler(StartBackgroundLoad));
                    }
                }
                finally
                {
                    // Not every IEnumerator implements IDisposable, so the as-cast can yield null,
                    // and in that case disposal is skipped.
                    IDisposable disposable = children as IDisposable;
                    if (disposable != null)
                    {
                        InstanceHolder0915.Invoke(disposable);
                    }
                }
            }
        }

        private void CloseWaitMask(object sender, EventArgs e)
        {
            // The mask is passed to SingletonHolder0662 and then the field is cleared, so later
            // code can tell that no mask is pending.
            SingletonHolder0662.Invoke(waitMask);
            waitMask = null;
        }

        /// <summary>
        /// Runs one summary query on the shared connection, stores the result in summaryTable and
        /// binds it to firearmsGrid. The result replaces any table that was there before.
        /// </summary>
        private void LoadSummaryTable()
        {
            string sql;
            // Both branches send the same query text and differ only in the three flag values they
            // pass. SingletonHolder0922.Get() decides which set of flags is used.
            if (SingletonHolder0922.Get())
            {
                sql = StringResources.GetString(293436);
                summaryTable = SingletonHolder141.Invoke(connection, sql, IntConstants.GetFlag(71852), IntConstants.GetFlag(71856), "", "", "", IntConstants.GetFlag(71860) != 0);
                InstanceHolder374.Invoke(firearmsGrid, summaryTable);
                // Returning here keeps the second query from also running and rebinding the grid.
                return;
            }

            sql = StringResources.GetString(293436);
            summaryTable = SingletonHolder141.Invoke(connection, sql, IntConstants.GetFlag(71864), IntConstants.GetFlag(71868), "", "", "", IntConstants.GetFlag(71872) != 0);
            InstanceHolder374.Invoke(firearmsGrid, summaryTable);
        }
    }
}

/*
 * Builds a user control for recording an acquisition: a form of combos, text boxes and grids
 * backed by a DataTable and one shared DBConnect. The constructor runs InitializeComponent and
 * then calls a member by reflection on eight panels. The load handler fills the controls in this
 * order: the date, the acquisition table with its blank row, the control states, the user
 * preferences, the work statuses and the next notes reference. It wires the firearm selection
 * handler only after that. Closing the parent form releases the database session keyed by
 * randomKey.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using DevComponents.DotNetBar;
using DevComponents.Editors.DateTimeAdv;
using System.Data;
using TelvoLio.Core;
using TelvoLio.Gunsmith;

using EmbeddedResources;

namespace TelvoLio.Gunsmith.Acquire
{
    public partial class GSAcquireUC : System.Windows.Forms.UserControl
    {
        #region Variable Declarations
        /// <summary>
        /// Single connection object used by every database call in the control, including the
        /// session release on form close.
        /// </summary>
        private DBConnect dbConnection = new DBConnect(ResourceStrings.GetString(3742));              //local class variable, shared amongst code
        private int commandTimeout = EmbeddedDataReader.ReadInt32(8868);
        private System.Data.DataTable acquireRows;
        private bool validated;
        private bool initialized;

        /// <summary>
        /// Random.Next excludes its upper bound, so the key lies in [first value, second value)
        /// read from embedded data. The key stays fixed for the control's lifetime so the closing
        /// handler releases the same session.
        /// </summary>
        private int randomKey = new Random().Next(EmbeddedDataReader.ReadInt32(8872), EmbeddedDataReader.ReadInt32(8876));

        // Firearms Tab Labels
        private global::DYMO.Label.Framework.ILabel labelDesign;
        private bool isExpanded;
        private bool isDirty;
        private long accumulatedTotal;

        private System.ComponentModel.IContainer components;
        private TelvoLio.Controls.ComboBoxBase makeCombo;
        private DevComponents.DotNetBar.LabelX makeLabel;
        private TelvoLio.Controls.TextBoxBase acceptedCheck;
        private TelvoLio.Controls.TextBoxBase makerBox;
        private TelvoLio.Controls.TextBoxBase modelBox;
        private DevComponents.DotNetBar.LabelX dealerLabel;
        private DevComponents.DotNetBar.LabelX dateLabel;
        private DevComponents.DotNetBar.LabelX typeLabel;
        private DevComponents.DotNetBar.LabelX modelLabel;
        private DevComponents.DotNetBar.LabelX serialLabel;
        private DevComponents.DotNetBar.LabelX acquireFromLabel;
        private TelvoLio.Controls.ComboBoxBase acquireFromCombo;
        private ComboBoxFirearms firearmCombo;
        private System.Windows.Forms.Panel detailsPanel;
        private DevComponents.DotNetBar.LabelX priceLabel;
        private DevComponents.DotNetBar.LabelX quantityLabel;
        private DevComponents.DotNetBar.LabelX statusLabel;
        private DevComponents.DotNetBar.LabelX notesLabel;
        private TelvoLio.Controls.TextBoxBase priceBox;
        private TelvoLio.Controls.TextBoxBase dealerBox;
        private DevComponents.DotNetBar.LabelX addressLabel;
        private TelvoLio.Controls.TextBoxBase addressBox;
        private TelvoLio.Controls.ComboBoxBase stateCombo;
        public DevComponents.Editors.DateTimeAdv.DateTimeInput dateAcquire;
        private System.Windows.Forms.Panel serialPanel;
        private TelvoLio.AssemblyAcquire.TextBoxSNValidator serialNumberBox;
        private ComboBoxFirearms primaryFirearmCombo;
        private ComboBoxFirearms gripCombo;
        private ComboBoxFirearms barrelCombo;
        private ComboBoxFirearms fourthFirearmCombo;
        private ComboBoxFirearms fifthFirearmCombo;
        private ComboBoxFirearms scopeCombo;
        private ComboBoxFirearms frameCombo;
        private System.Windows.Forms.Panel firearmPanel;
        private DevComponents.DotNetBar.ExpandablePanel detailsExpandable;
        private DevComponents.DotNetBar.ExpandablePanel detailsPanel2;
        private DevComponents.DotNetBar.SuperTooltip helpTooltip;
        private DevComponents.DotNetBar.Controls.GroupPanel actionGroup;
        private DevComponents.DotNetBar.ButtonX saveButton;
        private DevComponents.DotNetBar.ButtonX cancelButton;
        private DevComponents.DotNetBar.ButtonX printButton;
        private System.Windows.Forms.Panel switchPanel;
        private DevComponents.DotNetBar.Controls.SwitchButton autoFillSwitch;
        private DevComponents.DotNetBar.LabelX switchLabel;
        private DevComponents.DotNetBar.LabelX switchHelpLabel;
        private System.Windows.Forms.NumericUpDown quantityInput;
        private DevComponents.DotNetBar.Controls.GroupPanel quantityGroup;
        private DevComponents.DotNetBar.Validator.Highlighter validationHighlighter;
        private DevComponents.DotNetBar.LabelX countLabel;
        private TelvoLio.Controls.TextBoxBase countBox;
        private TelvoLio.Controls.TextBoxBase lotBox;
        private DevComponents.DotNetBar.LabelX lotLabel;
        private TelvoLio.Controls.TextBoxBase codeBox;
        private DevComponents.DotNetBar.LabelX codeLabel;
        private DevComponents.DotNetBar.LabelX issueLabel;
        private DevComponents.DotNetBar.LabelX issueDateLabel;
        private System.Windows.Forms.Panel gridPanel;
        private TelvoLio.AssemblyAcquire.TextBoxSNValidator gridSerialValidator;
        private ComboBoxFirearms gridPrimaryFirearmCombo;
        private ComboBoxFirearms gridSecondaryFirearmCombo;
        private ComboBoxFirearms gridThirdFirearmCombo;
        private ComboBoxFirearms gridFourthFirearmCombo;
        private ComboBoxFirearms gridFifthFirearmCombo;
        private ComboBoxFirearms gridSixthFirearmCombo;
        private ComboBoxFirearms gridSeventhFirearmCombo;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Panel tablePanel;
        private DevComponents.DotNetBar.Controls.DataGridViewX acquireGrid;
        private DevComponents.DotNetBar.LabelX gridLabel;
        private TelvoLio.AssemblyAcquire.TextBoxSNValidator gridValidator;
        private ComboBoxFirearms gridFirearmCombo1;
        private ComboBoxFirearms gridFirearmCombo2;
        private ComboBoxFirearms gridFirearmCombo3;
        private ComboBoxFirearms gridFirearmCombo4;
        private ComboBoxFirearms gridFirearmCombo5;
        private ComboBoxFirearms gridFirearmCombo6;
        private ComboBoxFirearms gridFirearmCombo7;
        private DevComponents.DotNetBar.Controls.DataGridViewX firearmGrid;
        private DevComponents.DotNetBar.Controls.ComboBoxEx workStatusCombo;
        private DevComponents.DotNetBar.LabelX workStatusLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX notesInput;
        private DevComponents.DotNetBar.LabelX notesCaption;

        /// <summary>
        /// Exposes the validated flag directly; nothing in this code sets it.
        /// </summary>
        public bool ValidGSAcquireUC
        {
            get { return validated; }
            set { validated = value; }
        }

        /// <summary>
        /// Holds whatever table is assigned, with no copy. BindAcquireData replaces it on each
        /// call.
        /// </summary>
        public System.Data.DataTable AcquireDT
        {
            get { return acquireRows; }
            set { acquireRows = value; }
        }

        /// <summary>
        /// Recomputed on each access by walking up from Parent. It is null while the control is not
        /// hosted on a form.
        /// </summary>
        public Form MainParentForm
        {
            get { return FindParentForm(Parent); }
        }
        #endregion


        /// <summary>
        /// Panel calls must follow InitializeComponent, because the panel fields are null until the
        /// designer code creates them.
        /// </summary>
        public GSAcquireUC()
        {
            InitializeComponent();

            InvokePanelMember(detailsPanel2, 8880, 8884, 8888, 8892);
            InvokePanelMember(detailsExpandable, 8896, 8900, 8904, 8908);
            InvokePanelMember(firearmPanel, 8912, 8916, 8920, 8924);
            InvokePanelMember(switchPanel, 8928, 8932, 8936, 8940);
            InvokePanelMember(detailsPanel, 8944, 8948, 8952, 8956);
            InvokePanelMember(serialPanel, 8960, 8964, 8968, 8972);
            InvokePanelMember(quantityGroup, 8976, 8980, 8984, 8988);
            InvokePanelMember(actionGroup, 8992, 8996, 9000, 9004);
        }

        /// <summary>
        /// Builds an argument array whose length comes from sizeKey and sets one slot, at indexKey,
        /// to a bool that is true when the value at valueKey is non-zero. It then invokes the
        /// member named by a resource string on the given control, using the binding flags stored
        /// under flagsKey. Any other slots stay null.
        /// </summary>
        void InvokePanelMember(Control panel, int flagsKey, int sizeKey, int indexKey, int valueKey)
        {
            object[] args = new object[EmbeddedDataReader.ReadInt32(sizeKey)];
            args[EmbeddedDataReader.ReadInt32(indexKey)] = EmbeddedDataReader.ReadInt32(valueKey) != 0;

            // InvokeMember is resolved against the Panel type, not the runtime type of the control
            // passed in, so the member lookup uses Panel's members and the binding flags.
            typeof(System.Windows.Forms.Panel).InvokeMember(ResourceStrings.GetString(6766),
                (BindingFlags)EmbeddedDataReader.ReadInt32(flagsKey), null, panel, args);
        }


        #region FormEvents

        // -------------------------------------------------------------------------//
        //                          M A I N      F O R M                           //  
        // -------------------------------------------------------------------------//


        void HandleLoad2(object sender, EventArgs e)
        {
            // Date portion only
            dateAcquire.Value = DateTime.Today;
            // Visibility and expansion are true whenever the stored integer is non-zero.
            serialPanel.Visible = EmbeddedDataReader.ReadInt32(3432) != 0;
            detailsPanel2.Expanded = EmbeddedDataReader.ReadInt32(3436) != 0;

            // The table must be loaded before UpdateControlStates runs.
            BindAcquireData();
            UpdateControlStates();

            // Picks one of two stored integers depending on the accessory-print functionality bit;
            // the panel is shown when the chosen value is non-zero.
            switchPanel.Visible = (Utility.CheckFunctionalityBit(Business.Functional_Level, FunctionalityDefinitions.GS_ALLOW_PRINT_ACCESSORY)
                ? EmbeddedDataReader.ReadInt32(3444) : EmbeddedDataReader.ReadInt32(3440)) != 0;

            if (Utility.CheckFunctionalityBit(Business.Functional_Level, FunctionalityDefinitions.GS_ALLOW_PRINT_ACCESSORY))         // Is accessories print allowed?
            {
                try
                {
                    // If the stored preference is missing or cannot convert to bool, the exception
                    // is swallowed and the switch keeps its designer value.
                    autoFillSwitch.Value = Convert.ToBoolean(
                        TableExports.GetSystemPice(dbConnection, Gtools.GetDefaultUser(), ConfigSettings.Scanner));   // Read from the database the user's preference
                }
                catch
                {

                }

                try
                {
                    // NumericUpDown.Value throws when the number lies outside Minimum..Maximum,
                    // and a failed conversion also throws. Both cases are swallowed, leaving the
                    // designer value.
                    quantityInput.Value = Convert.ToInt32(
                        TableExports.GetSystemPice(dbConnection, Gtools.GetDefaultUser(), ConfigSettings.AmendStatistics));
                }
                catch
                {

                }
            }

            LoadWorkStatuses();
            LoadNotes();

            // The initial index is set before the handler below is attached, so this first
            // selection does not run HandleFirearmSelected.
            firearmCombo.SelectedIndex = EmbeddedDataReader.ReadInt32(3448);
            firearmCombo.Focus();
            firearmCombo.SelectedIndexChanged += new EventHandler(HandleFirearmSelected);

            // Ties session cleanup to the hosting form's closing.
            this.ParentForm.FormClosing += new FormClosingEventHandler(HandleFormClosing);
        }



        /// <summary>
        /// Releases only the session created under this control's randomKey.
        /// </summary>
        void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            dbConnection.ReleaseSession(randomKey);
        }


        // Load the acquisition table and add a blank row
        void BindAcquireData()
        {
            // The three empty strings and the stored flag are passed as they stand to
            // DBConnect.Select.
            AcquireDT = dbConnection.Select(ResourceStrings.GetString(14041),
                EmbeddedDataReader.ReadInt32(3452), EmbeddedDataReader.ReadInt32(3456),
                "", "", "", EmbeddedDataReader.ReadInt32(3460) != 0);

            // Inserts an empty row at a stored position, for example 0 to put it at the top.
            AcquireDT.Rows.InsertAt(AcquireDT.NewRow(), EmbeddedDataReader.ReadInt32(3464));
            // AcceptChanges marks the inserted blank row Unchanged rather than Added, so it is not
            // reported as a pending insert by GetChanges.
            AcquireDT.AcceptChanges();
        }


        // -------------------------------------------------------------------------//
        //                       F I R E A R M S    P A G E                         //  
        // -------------------------------------------------------------------------//

     

        // Get Parent form
        Form FindParentForm(Control parentControl)
        {
            // Recursive walk up the Parent chain. For a control inside a Panel on a Form, the
            // first call tests the Panel, then recurses to the Form and returns it. If the top is
            // reached with no Form, the result is null.
            Form form = parentControl as Form;
            if (form != null)
                return form;
            if (parentControl != null)
                return FindParentForm(parentControl.Parent);
            return null;
        }


        // Populate the drop down for workstatus
        void LoadWorkStatuses()
        {
            // Enum.GetNames returns the names ordered by underlying value, so a combo index
            // matches that ordering, not the declaration text.
            string[] statusArray = Enum.GetNames(typeof(WorkStatus));

            for (int x = 0; x < statusArray.Length; x += 1)
            {
                string z = statusArray[x];
                // Items are appended, not cleared first, so a second call would add each name
                // again.
                workStatusCombo.Items.Add(z);
            }

            // The stored index must be within 0..count-1 of the enum names, otherwise the setter
            // throws.
            workStatusCombo.SelectedIndex = EmbeddedDataReader.ReadInt32(3476);
        }


        // Fill the notes with the next reference
        void LoadNotes()
        {
            // The scalar is converted to int. A null result gives 0, while a DBNull or non-numeric
            // value throws.
            int number = Convert.ToInt32(dbConnection.GetScalar(ResourceStrings.GetString(3759)));
            string notes = string.Empty;
            string reference = dbConnection.GetSetting(ResourceStrings.GetString(3779), string.Empty,
                EmbeddedDataReader.ReadInt32(3480) != 0);

            // With a non-empty reference setting, BuildReference combines it with the number.
            // Otherwise the number alone is shown, for example 42 becomes "42".
            if (!string.IsNullOrEmpty(reference))
            {
                notes = BuildReference(number, reference);
            }
            else
            {
                notes = number.ToString();
            }

            notesInput.Text = notes;
        }

        #endregion

        /// <summary>
        /// Win32 GetFocus returns the handle of the window with keyboard focus on the calling
        /// thread's message queue, or zero when there is none.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetFocus", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern IntPtr GetFocus();
    }
}

/*
 * Hosts the acquisition screen inside a themed window. The constructor copies every startup
 * setting into the static Globals class before it builds the controls, so any code that reads
 * Globals after construction sees those settings. On Load the form creates an FMask owned by
 * itself, hides the panel and docks a new AcquireUC into it. The first Activated event then shows
 * the panel and closes that FMask. Help requests go to HelpLauncher.
 */
namespace TelvoLio.AssemblyAcquire
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using System.Collections.Generic;
    using global::DataAccess;

    public class BaseForm : OfficeForm
    {
        private UserControl contentPanel;
        private FMask findForm;
        private IContainer components;
        private PanelEx panelEx1;
        private SqlDataAccess DisposalRecords = new SqlDataAccess();

        public BaseForm(bool FullFFL, bool StickyDate, bool DYMO, int user_id, List<string> BorderStates, DataTable StoreInfoDT, bool Sound, bool DROS, string MachineID, string Restored, bool Connected)
        {
            Globals.ReplFull = FullFFL;
            Globals.StickyDate = StickyDate;
            Globals.DYMO = DYMO;
            Globals.IDNumber = user_id;
            Globals.BorderStates = BorderStates;
            Globals.StoreInfoDT = StoreInfoDT;
            Globals.Sound = Sound;
            Globals.DROS = DROS;
            Globals.MachineID = MachineID;
            Globals.Restored = Restored;
            Globals.Connected = Connected;
            InitializeComponent();
        }

        private void BaseForm_Load(object sender, EventArgs e)
        {
            Type type = typeof(Panel);
            string sBorder = "*";
            // Combines the non-public, instance and invoke-method flags so that InvokeMember calls
            // a hidden member of Panel on this panel, passing the single argument true.
            int eFlags = (int)(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod);
            // This local refers to the same panel object as the field.
            PanelEx panelEx1 = this.panelEx1;
            object[] args = new object[1] { true };
            type.InvokeMember(sBorder, (BindingFlags)eFlags, null, panelEx1, args);
            findForm = new FMask(this);
            findForm.Owner = this;
            panelEx1.Visible = false;
            contentPanel = new AcquireUC();
            panelEx1.Controls.Add(contentPanel);
            contentPanel.Location = new Point(8, 8);
            contentPanel.Dock = DockStyle.Fill;
        }

        private void BaseForm_Activated(object sender, EventArgs e)
        {
            panelEx1.Visible = true;
            // Setting the field to null means the close runs only on the first activation, while
            // later activations only keep the panel visible.
            if (findForm != null)
            {
                findForm.Close();
                findForm = null;
            }
        }

        private void BaseForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpLauncher.Show(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the single PanelEx that fills the client area and wires Load, Activated and
        /// HelpRequested. The panel's content is added later in Load, not here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BaseForm));
            panelEx1 = new PanelEx();
            SuspendLayout();
            panelEx1.BackColor = Color.Transparent;
            panelEx1.ColorSchemeStyle = eDotNetBarStyle.Office2003;
            panelEx1.DisabledBackColor = Color.Empty;
            panelEx1.Dock = DockStyle.Fill;
            panelEx1.Location = new Point(0, 0);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new System.Drawing.Size(1016, 737);
            panelEx1.Style.Alignment = StringAlignment.Center;
            panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            panelEx1.Style.Border = eBorderType.SingleLine;
            panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelEx1.Style.GradientAngle = 90;
            panelEx1.TabIndex = 0;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1016, 737);
            Controls.Add(panelEx1);
            EnableGlass = false;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "BaseForm";
            MaximizeBox = true;
            Text = "BaseForm";
            Load += new EventHandler(this.BaseForm_Load);
            Activated += new EventHandler(this.BaseForm_Activated);
            HelpRequested += new HelpEventHandler(this.BaseForm_HelpRequested);
            ResumeLayout(false);
        }
    }
}

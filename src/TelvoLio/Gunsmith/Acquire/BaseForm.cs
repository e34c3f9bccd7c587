/*
 * A Windows Forms window that copies its constructor settings into the static Globals fields, then
 * lays out a header panel docked at the top above a work order control. The constructor writes
 * Globals before building any controls. Load creates and shows an FMask overlay and enables the
 * panel. Closed disables the panel, then closes and drops the overlay. Pressing F1 shows the
 * HelpManager topic for this form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Gunsmith.Acquire
{
    public class BaseForm : OfficeForm
    {
        private FMask mask;
        private IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private TelvoLio.Controls.WorkOrderControl workOrderControl;

        public BaseForm(bool DYMO, int user_id, DataTable StoreInfoDT, string Restored, bool Connected,
            bool StickyDate)
        {
            // These are static fields, so each new BaseForm overwrites the values set by the one
            // before it.
            Globals.DYMO = DYMO;
            Globals.user_id = user_id;
            Globals.StoreInfoDT = StoreInfoDT;
            Globals.Restored = Restored;
            Globals.Connected = Connected;
            Globals.StickyDate = StickyDate;
            InitializeComponent();
            // DoubleBuffered is a protected property on Panel, so it is switched on by reflection
            // on panelEx1 to cut flicker when the panel repaints.
            typeof(Panel).InvokeMember("DoubleBuffered",
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, panelEx1, new object[] {true});
        }

        private void BaseForm_Load(object sender,
            EventArgs e)
        {
            mask = new FMask(this);
            // The form is passed as owner, which keeps the overlay tied to this window.
            mask.Show(this);
            panelEx1.Enabled = true;
        }

        private void BaseForm_Closed(object sender, EventArgs e)
        {
            panelEx1.Enabled = false;
            mask.Close();
            mask = null;
        }

        private void BaseForm_HelpRequested(object sender,
            HelpEventArgs hlpevent)
        {
            HelpManager.ShowHelp(HelpManager.GetTopic(this));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources =
                new ComponentResourceManager(typeof(BaseForm));
            panelEx1 = new DevComponents.DotNetBar.PanelEx();
            workOrderControl = new TelvoLio.Controls.WorkOrderControl();
            panelEx1.SuspendLayout();
            SuspendLayout();
            panelEx1.CanvasColor = SystemColors.Control;
            panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            Controls.Add(workOrderControl);
            panelEx1.DisabledBackColor = Color.Empty;
            panelEx1.Dock = DockStyle.Top;
            panelEx1.Location = new Point(1, 1);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new Size(968, 48);
            panelEx1.Style.Alignment = StringAlignment.Center;
            panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.BarBackground;
            panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.BarBackground2;
            panelEx1.Style.Border = eBorderType.None;
            panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.BarBackground;
            panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemPressedBackground;
            panelEx1.Style.GradientAngle = 90;
            panelEx1.TabIndex = 0;
            workOrderControl.BackColor = Color.Transparent;
            workOrderControl.Location = new Point(0, 48);
            workOrderControl.Name = "WorkOrderControl";
            workOrderControl.Size = new Size(968, 422);
            workOrderControl.TabIndex = 0;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(970, 520);
            Controls.Add(panelEx1);
            DoubleBuffered = true;
            Icon = (Icon) resources.GetObject((1879210032).ToString());
            Name = "Work Order";
            Text = (1879208806).ToString();
            Load += new EventHandler(BaseForm_Load);
            Closed += new EventHandler(BaseForm_Closed);
            HelpRequested += new HelpEventHandler(BaseForm_HelpRequested);
            panelEx1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

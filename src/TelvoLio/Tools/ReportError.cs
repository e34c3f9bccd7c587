/*
 * Shows a dialog where the user types comments about an error, then emails a report built from
 * those comments, the caller's error text and optional screenshot path, and the store record read
 * fresh from the database. The caller sets errorMessage and screenCapture before the button is
 * clicked. On click, the handler loads the store, builds the mail body by appending to
 * ErrorReport.mailLogin, sends it, and then disposes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using Singletons;

namespace TelvoLio.Tools
{
    public class ReportError : OfficeForm
    {
        /// <summary>
        /// Public, but any value set here is replaced on each click by the store loaded from the
        /// database.
        /// </summary>
        public Store_Model store;
        private IContainer components;
        private RichTextBoxEx comments;
        private TableLayoutPanel tableLayoutPanel1;
        private PanelEx panelEx1;
        private LabelX labelX1;
        private ButtonX reportButton;
        /// <summary>
        /// Callers set this and screenCapture before the report button is clicked. It goes last in
        /// the body.
        /// </summary>
        public string errorMessage = string.Empty;
        public string screenCapture = string.Empty;

        public ReportError()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Wired to reportButton's Click, so this sends the report rather than cancelling. The
        /// store is reloaded on every click, so the report carries current details.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {
            // A new connection is opened for each click and is released in the finally below.
            DataAccess sql = new DataAccess();

            try
            {
                // If GetStore throws, the finally still disposes the connection, and the exception
                // leaves the handler before any mail is built or sent.
                store = StoreController.GetStore(sql);
            }
            finally
            {
                sql?.Dispose();
            }

            // The report's fields are set only after these two calls, so mailLogin is appended to,
            // subject is overwritten and imagePath is kept unless a screenshot path is given.
            var report = new ErrorReport();
            report.GetSubscription();
            report.Initialize();
            // Each step appends to mailLogin, so the order of these lines is the order of the
            // body: shop details, versions and user, then location.
            report.mailLogin = string.Concat(report.mailLogin, StringTable.ReadInternedString(39830));
            report.mailLogin = string.Concat(report.mailLogin, StringTable.ReadInternedString(78862), store.Address1, StringTable.ReadInternedString(78887));
            report.mailLogin = string.Concat(report.mailLogin, StringTable.ReadInternedString(78898), store.StoreName, StringTable.ReadInternedString(78887));
            report.mailLogin = string.Concat(report.mailLogin, StringTable.ReadInternedString(78925), store.City, StringTable.ReadInternedString(78887));

            // The eight arguments fill {0} to {7} in order. A null store field formats as empty,
            // so only its labels appear, as string.Concat also does on the lines around it.
            report.mailLogin = new StringBuilder().AppendFormat("{0}{1}{2}{3}{4}{5}{6}{7}", report.mailLogin, StringTable.ReadInternedString(78942), store.AppVersion, StringTable.ReadInternedString(37000), store.UserName, StringTable.ReadInternedString(36997), store.OSVersion, StringTable.ReadInternedString(78887)).ToString();
            report.mailLogin = string.Concat(report.mailLogin, StringTable.ReadInternedString(78975), store.State, StringTable.ReadInternedString(78887));
            report.mailLogin = string.Concat(report.mailLogin, StringTable.ReadInternedString(78990), store.Country, StringTable.ReadInternedString(79005));

            //Finish the report.
            report.mailLogin = new StringBuilder().AppendFormat("{0}{1}{2}{3}{4}", report.mailLogin, StringTable.ReadInternedString(79024), comments.Text, StringTable.ReadInternedString(79041), errorMessage).ToString();
            // Uses the same string as the form's title.
            report.subject = StringTable.ReadInternedString(79060);
            // Blank or whitespace means no screenshot, so imagePath stays as Initialize left it.
            if (!string.IsNullOrWhiteSpace(screenCapture))
            {
                report.imagePath = screenCapture;
            }
            report.SendEmail();
            // Runs only after SendEmail returns. If sending throws, the dialog stays open and the
            // user's comments are kept.
            Dispose();
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose, not from the
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the three controls are placed in the table's cells and resumed
        /// at the end, so the form lays out once. The report button's Click is wired to the send
        /// handler here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportError));
            this.comments = new RichTextBoxEx();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panelEx1 = new PanelEx();
            this.labelX1 = new LabelX();
            this.reportButton = new ButtonX();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comments
            // 
            this.comments.BackgroundStyle.Class = StringTable.ReadInternedString(71600);
            this.comments.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(15268);
            this.comments.Dock = (DockStyle)ResourceReader.ReadInt32(15272);
            this.comments.Location = new Point(ResourceReader.ReadInt32(15276), ResourceReader.ReadInt32(15280));
            this.comments.Name = StringTable.ReadInternedString(79113);
            this.comments.Rtf = StringTable.ReadInternedString(79150);
            this.comments.Size = new Size(ResourceReader.ReadInt32(15284), ResourceReader.ReadInt32(15288));
            this.comments.TabIndex = ResourceReader.ReadInt32(15292);
            this.comments.Text = StringTable.ReadInternedString(79544);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = ResourceReader.ReadInt32(15296);
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle((SizeType)ResourceReader.ReadInt32(15300), ResourceReader.ReadSingle(15304)));
            this.tableLayoutPanel1.Controls.Add(this.panelEx1, ResourceReader.ReadInt32(15308), ResourceReader.ReadInt32(15312));
            this.tableLayoutPanel1.Controls.Add(this.comments, ResourceReader.ReadInt32(15316), ResourceReader.ReadInt32(15320));
            this.tableLayoutPanel1.Controls.Add(this.reportButton, ResourceReader.ReadInt32(15324), ResourceReader.ReadInt32(15328));
            this.tableLayoutPanel1.Dock = (DockStyle)ResourceReader.ReadInt32(15332);
            this.tableLayoutPanel1.Location = new Point(ResourceReader.ReadInt32(15336), ResourceReader.ReadInt32(15340));
            this.tableLayoutPanel1.Name = StringTable.ReadInternedString(52882);
            this.tableLayoutPanel1.RowCount = ResourceReader.ReadInt32(15344);
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle((SizeType)ResourceReader.ReadInt32(15348), ResourceReader.ReadSingle(15352)));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle((SizeType)ResourceReader.ReadInt32(15356), ResourceReader.ReadSingle(15360)));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle((SizeType)ResourceReader.ReadInt32(15364), ResourceReader.ReadSingle(15368)));
            this.tableLayoutPanel1.Size = new Size(ResourceReader.ReadInt32(15372), ResourceReader.ReadInt32(15376));
            this.tableLayoutPanel1.TabIndex = ResourceReader.ReadInt32(15380);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = (eDotNetBarStyle)ResourceReader.ReadInt32(15384);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.DisabledBackColor = Color.Empty;
            this.panelEx1.Dock = (DockStyle)ResourceReader.ReadInt32(15388);
            this.panelEx1.Location = new Point(ResourceReader.ReadInt32(15392), ResourceReader.ReadInt32(15396));
            this.panelEx1.Name = StringTable.ReadInternedString(52865);
            this.panelEx1.Size = new Size(ResourceReader.ReadInt32(15400), ResourceReader.ReadInt32(15404));
            this.panelEx1.Style.Alignment = (StringAlignment)ResourceReader.ReadInt32(15408);
            this.panelEx1.Style.BackColor1.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(15412);
            this.panelEx1.Style.BackColor2.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(15416);
            this.panelEx1.Style.Border = (eBorderType)ResourceReader.ReadInt32(15420);
            this.panelEx1.Style.BorderColor.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(15424);
            this.panelEx1.Style.ForeColor.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(15428);
            this.panelEx1.Style.GradientAngle = ResourceReader.ReadInt32(15432);
            this.panelEx1.TabIndex = ResourceReader.ReadInt32(15436);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(15440);
            this.labelX1.Dock = (DockStyle)ResourceReader.ReadInt32(15444);
            this.labelX1.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(15448), (FontStyle)ResourceReader.ReadInt32(15452), (GraphicsUnit)ResourceReader.ReadInt32(15456), (byte)ResourceReader.ReadInt32(15460));
            this.labelX1.Location = new Point(ResourceReader.ReadInt32(15464), ResourceReader.ReadInt32(15468));
            this.labelX1.Name = StringTable.ReadInternedString(52958);
            this.labelX1.Size = new Size(ResourceReader.ReadInt32(15472), ResourceReader.ReadInt32(15476));
            this.labelX1.TabIndex = ResourceReader.ReadInt32(15480);
            this.labelX1.Text = StringTable.ReadInternedString(79704);
            this.labelX1.TextAlignment = (StringAlignment)ResourceReader.ReadInt32(15484);
            // 
            // reportButton
            // 
            this.reportButton.AccessibleRole = (AccessibleRole)ResourceReader.ReadInt32(15488);
            this.reportButton.ColorTable = (eButtonColor)ResourceReader.ReadInt32(15492);
            this.reportButton.Dock = (DockStyle)ResourceReader.ReadInt32(15496);
            this.reportButton.Location = new Point(ResourceReader.ReadInt32(15500), ResourceReader.ReadInt32(15504));
            this.reportButton.Name = StringTable.ReadInternedString(79749);
            this.reportButton.Size = new Size(ResourceReader.ReadInt32(15508), ResourceReader.ReadInt32(15512));
            this.reportButton.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(15516);
            this.reportButton.TabIndex = ResourceReader.ReadInt32(15520);
            this.reportButton.Text = StringTable.ReadInternedString(79770);
            this.reportButton.Click += new EventHandler(this.cancel_Click);
            // 
            // ReportError
            // 
            this.ClientSize = new Size(ResourceReader.ReadInt32(15524), ResourceReader.ReadInt32(15528));
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = ResourceReader.ReadInt32(15532) != 0;
            this.FormBorderStyle = (FormBorderStyle)ResourceReader.ReadInt32(15536);
            this.Icon = (Icon)resources.GetObject(StringTable.ReadInternedString(52645));
            this.MaximizeBox = ResourceReader.ReadInt32(15540) != 0;
            this.MinimizeBox = ResourceReader.ReadInt32(15544) != 0;
            this.Name = StringTable.ReadInternedString(79811);
            this.ShowInTaskbar = ResourceReader.ReadInt32(15548) != 0;
            this.StartPosition = (FormStartPosition)ResourceReader.ReadInt32(15552);
            this.Text = StringTable.ReadInternedString(79060);
            this.tableLayoutPanel1.ResumeLayout(ResourceReader.ReadInt32(15556) != 0);
            this.panelEx1.ResumeLayout(ResourceReader.ReadInt32(15560) != 0);
            this.ResumeLayout(ResourceReader.ReadInt32(15564) != 0);
        }
    }
}

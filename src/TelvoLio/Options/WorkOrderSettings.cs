/*
 * Edits a work order footer template and shows a live preview beside it. Load reads the stored day
 * count and template through the shared "Setup" connection. Each change to the footer text
 * re-renders the preview, putting the day count in place of "##" and the current date and time in
 * place of format tokens, and saves the raw template. The footer box's two side buttons cycle
 * through stock templates and sample messages, and each choice goes through that same
 * render-and-save path. The Save button stores the day count on its own, and the preview is
 * recomputed only when the footer text changes.
 */
using System;
using System.Windows.Forms;
using TelvoLio.Core;
using TelvoLio.Utility;

namespace TelvoLio.Options
{
    /// <summary>
    /// User control for Work Order Invoice Footer Settings
    /// </summary>
    public class WorkOrderSettings : UserControl
    {
        /// <summary>
        /// The one settings connection used by Load, the render handler and Save. GetSetting takes
        /// a fallback value, and SaveSetting returns a bool that Save branches on.
        /// </summary>
        private DBConnect _setup;

        #region Quotes
        /// <summary>
        /// Index of the next stock footer. It starts at 0 and only btn_Quote_Click moves it.
        /// </summary>
        private int _quoteCounter;
        /// <summary>
        /// Templates that hold "##" and date tokens, which ApplyWorkOrderFooters fills in. For
        /// example, "LAST TIME WE SAW YOU IT WAS dddd, MM/dd/yyyy" previews with the current
        /// weekday name and date.
        /// </summary>
        private string[] _footerFullStock;
        #endregion

        #region Invoice
        /// <summary>
        /// Index of the next sample message in OnButton1Click's fourteen-entry array.
        /// </summary>
        private int _invoiceCounter;

        /// <summary>
        /// Running total shown in the Save popups. It is never reset while the control lives.
        /// </summary>
        private long _counter = 0;
        #endregion

        /// <summary>
        /// Holds designer-created components so Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private TelvoLio.Controls.TextBoxBase tb_WorkOrderInvoiceFooter;
        private DevComponents.DotNetBar.ButtonX btnMute1;
        private DevComponents.DotNetBar.Controls.TextBoxX tb_WorkOrderQuoteFooter;
        private DevComponents.DotNetBar.Controls.TextBoxX tb_WorkOrderFooterPreview;

        #region Constructors and Destructors
        /// <summary>
        /// Builds the stock array before InitializeComponent wires the handlers. No setting is read
        /// until Load runs.
        /// </summary>
        public WorkOrderSettings()
        {
            _setup = new DBConnect("Setup");
            _footerFullStock = new string[]
            {
                "##",
                "NEED A LITTLE MORE TIME? GIVE US A CALL AT 555-0100",
                "LIFETIME WARRANTY ON ALL WORKMANSHIP!",
                "THANK YOU FOR CHOOSING US!",
                "WOW MM/dd/yyyy! DID WE DO THAT!?",
                "LAST TIME WE SAW YOU IT WAS dddd, MM/dd/yyyy",
                "LAST WE TALKED, WE GOT YOU SET FOR YEARS! MM/dd/yyyy"
            };
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes components only on an explicit Dispose, not from a finalizer, and only if
            // any were created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// The day count is assigned before the template so that the render triggered by the
        /// template assignment already substitutes the stored count.
        /// </summary>
        private void WorkOrderSettings_Load(object sender, EventArgs e)
        {
            // Defaults to "30" days when no value is stored.
            tb_WorkOrderInvoiceFooter.Text = _setup.GetSetting("WorkOrderFooterDays", "30", true);
            // Setting Text raises TextChanged, which fills the preview and writes this value
            // straight back to the setting.
            tb_WorkOrderQuoteFooter.Text = _setup.GetSetting("WorkOrderInvoiceFooter", String.Empty, true);
        }

        /// <summary>
        /// Worked example: with day count "30", the template "## DAYS, dddd" on a Friday becomes
        /// "30 DAYS, Friday". The uppercase "D" in "DAYS" is untouched because Replace is
        /// case-sensitive. Names come from the current culture.
        /// </summary>
        private void ApplyWorkOrderFooters(object sender, EventArgs e)
        {
            // An empty template yields an empty preview, and an empty string is saved.
            string footer = tb_WorkOrderQuoteFooter.Text;
            // "##" is replaced with the day count before the date tokens run, so the count always
            // appears as typed.
            footer = footer.Replace("##", tb_WorkOrderInvoiceFooter.Text);
            // Longer tokens come first so that "MM/dd/yyyy", "dddd" and "MMMM" are replaced whole
            // before the shorter "MM", "dd" or "mm" can split them. For example, "dddd" becomes a
            // weekday name before "ddd" or "dd" is tried. Keep this order when adding tokens.
            string[] dateTokens = new string[]
            {
                "MM/dd/yyyy", "dddd", "MMMM", "yyyy", "hh:mm tt", "ddd", "MMM", "HH:mm", "dd", "MM", "yy", "hh", "mm"
            };
            // Tokens absent from the text leave it unchanged, and each pass works on the output of
            // the pass before it.
            foreach (string token in dateTokens)
            {
                footer = footer.Replace(token, DateTime.Now.ToString(token));
            }
            // The preview is only display and is never read back.
            tb_WorkOrderFooterPreview.Text = footer;
            // The raw template is saved, not the filled-in preview, so the placeholders resolve
            // again on each later render. This handler runs on every text change, including the
            // assignment in Load.
            _setup.SaveSetting("WorkOrderInvoiceFooter", tb_WorkOrderQuoteFooter.Text);
        }


        #region Quote Methods
        /// <summary>
        /// Cycles through the stock footers. The counter is reset before indexing, so it stays
        /// within 0..Length-1 and wraps back to the first entry after the last.
        /// </summary>
        private void btn_Quote_Click(object sender, EventArgs e)
        {
            // Uses == rather than >=, which relies on the counter only ever growing by one from
            // zero.
            if (_quoteCounter == _footerFullStock.Length)
            {
                // With seven entries, the counter reaches 7 after the last one and is set back to
                // 0 here.
                _quoteCounter = 0;
            }
            // This assignment fires TextChanged, so the chosen template is rendered and saved at
            // once.
            tb_WorkOrderQuoteFooter.Text = _footerFullStock[_quoteCounter];
            _quoteCounter += 1;

        }

        /// <summary>
        /// Cycles through the sample customer messages, wrapping the same way as the stock footers.
        /// </summary>
        private void OnButton1Click(object sender, EventArgs e)
        {
            // The array is rebuilt on each click, so the embedded time and date parts show the
            // moment of the click rather than the moment of load.
            var query = new string[]
            {
                "< FFL > <MESSAGE This firearm is ready for you to pick it up!>",
                "< FFL > <MESSAGE Your firearm is in service at FFL Today!>",
                String.Format("< FFL > <MESSAGE Your firearm is ready for pickup as of {0}! >", DateTime.Now.ToString("hh:mm tt")),
                String.Format("< FFL > <MESSAGE Thank you for your business in {0}! >", DateTime.Now.ToString("yyyy")),
                String.Format("< FFL > <MESSAGE Your FFL Tech has completed Service of Your Firearm this {0}. >", DateTime.Now.ToString("MMMM")),
                String.Format("< FFL > <MESSAGE Your firearm is in service at FFL this {0}. >", DateTime.Now.ToString("dddd")),
                String.Format("<FFL Your firearm was in for service with us on {0}. >", DateTime.Now.ToString("MM/dd/yyyy")),
                String.Format("< FFL > <MESSAGE Your firearm was checked in on day {0} of the month. >", DateTime.Now.ToString("dd")),
                String.Format("< FFL > <MESSAGE Your firearm was checked in at {0}. >", DateTime.Now.ToString("HH:mm")),
                String.Format("< FFL > <MESSAGE See you again this {0}! >", DateTime.Now.ToString("MMM")),
                String.Format("<FFL Your firearm service was logged in month {0} of this year. >", DateTime.Now.ToString("MM")),
                String.Format("<FFL Hope all is well since '{0}! Lets Shoot Again! >", DateTime.Now.ToString("yy")),
                String.Format("<FFL Your firearm is ready, we open at {0} o'clock. >", DateTime.Now.ToString("hh")),
                String.Format("<FFL Your firearm was finished {0} minutes past the hour. >", DateTime.Now.ToString("mm"))
            };
            // With fourteen entries, the counter is 14 after the last message and returns to 0.
            if (_invoiceCounter == query.Length)
            {
                _invoiceCounter = 0;
            }

            // Most messages already hold formatted values, but the text still passes through the
            // token replacement and is saved as the template.
            tb_WorkOrderQuoteFooter.Text = query[_invoiceCounter];
            _invoiceCounter += 1;
        }

        #endregion

        #region Invoice Methods


        #region Invoices Nice Methods
        /// <summary>
        /// Saves the day count only when the text is non-empty and parses to 1 or more. The textbox
        /// allows at most three characters, so the largest value is 999.
        /// </summary>
        private void btnMute1_Click(object sender, EventArgs e)
        {
            // An empty box skips parsing and falls through to the "needs to be set" popup.
            if (tb_WorkOrderInvoiceFooter.Text != string.Empty)
            {
                // The check parses the untrimmed text.
                if (int.Parse(tb_WorkOrderInvoiceFooter.Text) >= 1)
                {
                    // The saved value is trimmed, and the bool result decides which popup appears.
                    if (_setup.SaveSetting("WorkOrderFooterDays", tb_WorkOrderInvoiceFooter.Text.Trim()))
                    {
                        // A successful save adds 2 to the counter. A failed save adds 1, and an
                        // empty or below-1 entry also adds 1. The popup shows the running total.
                        _counter+=2;
                        // Builds the success popup with the running total as its format argument
                        // and shows it.
                        new AlertPopUp("Message Updated {0} Times",
                            _counter,
                            0,
                            2048,
                            DevComponents.DotNetBar.Controls.eDesktopAlertColor.Purple,
                            DevComponents.DotNetBar.Controls.eAlertPosition.TopRight).Show();
                        // Returns early so the fallthrough popup does not also appear.
                        return;

                    }
                    // Reached when SaveSetting returns false.
                    _counter+=1;
                    new AlertPopUp("Message Created {0} Times", _counter, 0, 2048, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Purple, DevComponents.DotNetBar.Controls.eAlertPosition.TopRight).Show();

                    return;
                }
            }
            // Reached for an empty box or a value below 1.
            _counter++;
            new AlertPopUp("Message Needs to be Set {0} Updates", _counter, 0, 2048, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Purple, DevComponents.DotNetBar.Controls.eAlertPosition.TopRight).Show();
        }

        /// <summary>
        /// Passes only digits and control keys such as Backspace through to the textbox, and
        /// suppresses every other key.
        /// </summary>
        private void cb_WorkOrderQuoteFooter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Clearing the key with Handled leaves Backspace and other control keys working while
            // letters and symbols never reach the text.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }

        }
        #endregion Invoices

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Wires ButtonCustom ("##") to OnButton1Click, ButtonCustom2 ("&gt;&gt;") to
        /// btn_Quote_Click, TextChanged to ApplyWorkOrderFooters, Save to btnMute1_Click, and Load
        /// to WorkOrderSettings_Load. Layout is suspended while the controls are configured and
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.tb_WorkOrderInvoiceFooter = new TelvoLio.Controls.TextBoxBase();
            this.btnMute1 = new DevComponents.DotNetBar.ButtonX();
            this.tb_WorkOrderQuoteFooter = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tb_WorkOrderFooterPreview = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.tb_WorkOrderInvoiceFooter);
            this.groupPanel1.Controls.Add(this.btnMute1);
            this.groupPanel1.Controls.Add(this.tb_WorkOrderQuoteFooter);
            this.groupPanel1.Controls.Add(this.tb_WorkOrderFooterPreview);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.groupPanel1.Location = new System.Drawing.Point(3, 3);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupPanel1.Size = new System.Drawing.Size(594, 294);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "Work Order Footer";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(3, 3);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Days:";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(3, 34);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(75, 23);
            this.labelX2.TabIndex = 3;
            this.labelX2.Text = "Footer:";
            // 
            // tb_WorkOrderInvoiceFooter
            // 
            // 
            // 
            // 
            this.tb_WorkOrderInvoiceFooter.Border.Class = "TextBoxBorder";
            this.tb_WorkOrderInvoiceFooter.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_WorkOrderInvoiceFooter.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tb_WorkOrderInvoiceFooter.HideSelection = false;
            this.tb_WorkOrderInvoiceFooter.Location = new System.Drawing.Point(84, 3);
            this.tb_WorkOrderInvoiceFooter.MaxLength = 3;
            this.tb_WorkOrderInvoiceFooter.Name = "tb_WorkOrderInvoiceFooter";
            this.tb_WorkOrderInvoiceFooter.Size = new System.Drawing.Size(60, 25);
            this.tb_WorkOrderInvoiceFooter.TabIndex = 1;
            this.tb_WorkOrderInvoiceFooter.WatermarkText = "Days";
            this.tb_WorkOrderInvoiceFooter.MarkText = TelvoLio.Controls.MarkTextEnum.Numeric;
            // 
            // btnMute1
            // 
            this.btnMute1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMute1.CausesValidation = false;
            this.btnMute1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnMute1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnMute1.Location = new System.Drawing.Point(150, 3);
            this.btnMute1.Name = "btnMute1";
            this.btnMute1.Size = new System.Drawing.Size(75, 25);
            this.btnMute1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnMute1.TabIndex = 2;
            this.btnMute1.Text = "Save";
            this.btnMute1.Click += new System.EventHandler(this.btnMute1_Click);
            // 
            // tb_WorkOrderQuoteFooter
            // 
            // 
            // 
            // 
            this.tb_WorkOrderQuoteFooter.Border.Class = "TextBoxBorder";
            this.tb_WorkOrderQuoteFooter.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_WorkOrderQuoteFooter.ButtonCustom.Text = "##";
            this.tb_WorkOrderQuoteFooter.ButtonCustom.Visible = true;
            this.tb_WorkOrderQuoteFooter.ButtonCustom2.Text = ">>";
            this.tb_WorkOrderQuoteFooter.ButtonCustom2.Visible = true;
            this.tb_WorkOrderQuoteFooter.Location = new System.Drawing.Point(84, 34);
            this.tb_WorkOrderQuoteFooter.Name = "tb_WorkOrderQuoteFooter";
            this.tb_WorkOrderQuoteFooter.PreventEnterBeep = true;
            this.tb_WorkOrderQuoteFooter.Size = new System.Drawing.Size(495, 25);
            this.tb_WorkOrderQuoteFooter.TabIndex = 4;
            this.tb_WorkOrderQuoteFooter.ButtonCustom2Click += new System.EventHandler(this.btn_Quote_Click);
            this.tb_WorkOrderQuoteFooter.ButtonCustomClick += new System.EventHandler(this.OnButton1Click);
            this.tb_WorkOrderQuoteFooter.TextChanged += new System.EventHandler(this.ApplyWorkOrderFooters);
            // 
            // tb_WorkOrderFooterPreview
            // 
            // 
            // 
            // 
            this.tb_WorkOrderFooterPreview.Border.Class = "TextBoxBorder";
            this.tb_WorkOrderFooterPreview.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_WorkOrderFooterPreview.Location = new System.Drawing.Point(84, 65);
            this.tb_WorkOrderFooterPreview.Name = "tb_WorkOrderFooterPreview";
            this.tb_WorkOrderFooterPreview.PreventEnterBeep = true;
            this.tb_WorkOrderFooterPreview.Size = new System.Drawing.Size(495, 25);
            this.tb_WorkOrderFooterPreview.TabIndex = 5;
            // 
            // WorkOrderSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupPanel1);
            this.Name = "WorkOrderSettings";
            this.Size = new System.Drawing.Size(600, 300);
            this.Load += new System.EventHandler(this.WorkOrderSettings_Load);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

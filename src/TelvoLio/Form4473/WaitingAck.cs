/*
 * Shows a waiting form that polls for an acknowledgement of the transaction whose ID the caller
 * puts in textBoxXLastID. timer2 asks Processing.VerifyAckPosIpad for a status and closes the form
 * when it matches a set value. Each tick that is not paused counts the circular progress value
 * down, and the transaction is updated when the countdown reaches a set value. limitTimer reads
 * the last polled status once to toggle the progress display and records the transaction as
 * Success. The status field, the progress value and the shared dBConnect link these handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TelvoLio.Form4473;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using App.Singletons;

namespace TelvoLio.Form4473
{
    public class WaitingAck : OfficeForm
    {
        /// <summary>
        /// Holds the latest result of VerifyAckPosIpad. limitTimer_Tick reads it, and callers can
        /// read it because it is public.
        /// </summary>
        public int status = 0;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer2;
        public TextBoxX textBoxXLastID;
        private System.Windows.Forms.Button buttonX2;
        private System.Windows.Forms.Timer limitTimer;
        private RibbonBar ribbonBar1;
        private CircularProgressItem circularProgressItem1;
        private PanelEx panelEx1;
        private DBConnect dBConnect = new DBConnect(EmbeddedStringReader.ReadString(6377));

        public WaitingAck()
        {
            InitializeComponent();
            // The starting value is the countdown budget that timer2_Tick spends one fixed step at
            // a time.
            circularProgressItem1.Value = EmbeddedDataReader.ReadInt32(11788);
        }

        private void WaitingAck_Load(object sender, EventArgs e)
        {
            // Both timers are started when the form loads.
            timer2.Start();
            limitTimer.Start();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Polling pauses while the payment process is running, so ticks during that time do no
            // work and do not advance the countdown.
            if (DBConnect.isRunning("4473Payment"))
            {
                return;
            }
            try
            {
                // The ID text goes in unparsed. Here a non-numeric ID only throws later, inside
                // Convert.ToInt32, which the empty catch discards.
                status = Processing.VerifyAckPosIpad(dBConnect, textBoxXLastID.Text);
                // After Close the rest of this tick still runs, so the countdown is decremented
                // once more.
                if (status == EmbeddedDataReader.ReadInt32(11500))
                {
                    timer2.Stop();
                    Close();
                }
                CircularProgressItem item = circularProgressItem1;
                // Only ticks that pass the running-payment check reach this line, so the countdown
                // measures unpaused polls rather than elapsed time.
                item.Value -= EmbeddedDataReader.ReadInt32(11504);
                // Equality, not a range check: if a decrement steps past this value, the update is
                // never made.
                if (circularProgressItem1.Value == EmbeddedDataReader.ReadInt32(11508))
                {
                    bool res = Processing.UpdatePosTransaction(dBConnect, Convert.ToInt32(textBoxXLastID.Text), "", EmbeddedDataReader.ReadInt32(11512));
                }
            }
            catch { }
        }

        private void limitTimer_Tick(object sender, EventArgs e)
        {
            // These two lines always give the progress ring and the ribbon bar opposite
            // visibility, based on whether the last poll returned Success.
            circularProgressItem1.Visible = status != (int)Processing.PosAckStatus.Success;
            ribbonBar1.Visible = status == (int)Processing.PosAckStatus.Success;

            // Nothing here catches a non-numeric textBoxXLastID, so Convert.ToInt32 throws from
            // this tick.
            bool processed = Processing.UpdatePosTransaction(dBConnect, Convert.ToInt32(textBoxXLastID.Text), "", (int)Processing.PosAckStatus.Success);
            // Stopping here means this handler acts at most once per start.
            limitTimer.Stop();
        }

        private void ButtonX2_Click(object sender, EventArgs e)
        {
            // Records the transaction with its own status code but leaves the form open and both
            // timers running.
            bool res = Processing.UpdatePosTransaction(dBConnect, Convert.ToInt32(textBoxXLastID.Text), "", EmbeddedDataReader.ReadInt32(11528));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every size, position, flag and text comes from embedded data. Because timer2.Enabled is
        /// set here, the timer may already be running before Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.textBoxXLastID = new TextBoxX();
            this.buttonX2 = new System.Windows.Forms.Button();
            this.limitTimer = new System.Windows.Forms.Timer(this.components);
            this.ribbonBar1 = new RibbonBar();
            this.circularProgressItem1 = new CircularProgressItem();
            this.panelEx1 = new PanelEx();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();

            this.timer2.Enabled = EmbeddedDataReader.ReadInt32(11532) != 0;
            this.timer2.Interval = EmbeddedDataReader.ReadInt32(11536);
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);

            this.textBoxXLastID.Border.Class = EmbeddedStringReader.ReadString(14931);
            this.textBoxXLastID.Border.CornerType = (eCornerType)EmbeddedDataReader.ReadInt32(11540);
            this.textBoxXLastID.ButtonCustom.Tooltip = "";
            this.textBoxXLastID.ButtonCustom2.Tooltip = "";
            this.textBoxXLastID.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(11544), EmbeddedDataReader.ReadInt32(11548));
            this.textBoxXLastID.Name = EmbeddedStringReader.ReadString(29259);
            this.textBoxXLastID.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(11552), EmbeddedDataReader.ReadInt32(11556));
            this.textBoxXLastID.TabIndex = EmbeddedDataReader.ReadInt32(11560);
            this.textBoxXLastID.Visible = EmbeddedDataReader.ReadInt32(11564) != 0;

            this.buttonX2.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(11568), EmbeddedDataReader.ReadInt32(11572));
            this.buttonX2.Name = EmbeddedStringReader.ReadString(29288);
            this.buttonX2.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(11576), EmbeddedDataReader.ReadInt32(11580));
            this.buttonX2.TabIndex = EmbeddedDataReader.ReadInt32(11584);
            this.buttonX2.Text = EmbeddedStringReader.ReadString(29315);
            this.buttonX2.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(11588) != 0;
            this.buttonX2.Visible = EmbeddedDataReader.ReadInt32(11592) != 0;
            this.buttonX2.Click += new System.EventHandler(this.ButtonX2_Click);

            this.limitTimer.Interval = EmbeddedDataReader.ReadInt32(11596);
            this.limitTimer.Tick += new System.EventHandler(this.limitTimer_Tick);

            this.ribbonBar1.AutoOverflowEnabled = EmbeddedDataReader.ReadInt32(11600) != 0;
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = (eCornerType)EmbeddedDataReader.ReadInt32(11604);
            this.ribbonBar1.BackgroundStyle.CornerType = (eCornerType)EmbeddedDataReader.ReadInt32(11608);
            this.ribbonBar1.ContainerControlProcessDialogKey = EmbeddedDataReader.ReadInt32(11612) != 0;
            this.ribbonBar1.DragDropSupport = EmbeddedDataReader.ReadInt32(11616) != 0;
            this.ribbonBar1.Items.AddRange(new BaseItem[] {
            this.circularProgressItem1});
            this.ribbonBar1.LicenseKey = EmbeddedStringReader.ReadString(6271);
            this.ribbonBar1.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(11628), EmbeddedDataReader.ReadInt32(11632));
            this.ribbonBar1.Name = EmbeddedStringReader.ReadString(29452);
            this.ribbonBar1.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(11636), EmbeddedDataReader.ReadInt32(11640));
            this.ribbonBar1.Style = (eDotNetBarStyle)EmbeddedDataReader.ReadInt32(11644);
            this.ribbonBar1.TabIndex = EmbeddedDataReader.ReadInt32(11648);
            this.ribbonBar1.Text = EmbeddedStringReader.ReadString(29485);
            this.ribbonBar1.TitleStyle.CornerType = (eCornerType)EmbeddedDataReader.ReadInt32(11652);
            this.ribbonBar1.TitleStyleMouseOver.CornerType = (eCornerType)EmbeddedDataReader.ReadInt32(11656);

            this.circularProgressItem1.Diameter = EmbeddedDataReader.ReadInt32(11660);
            this.circularProgressItem1.Maximum = EmbeddedDataReader.ReadInt32(11664);
            this.circularProgressItem1.Name = EmbeddedStringReader.ReadString(29218);
            this.circularProgressItem1.ProgressBarType = (eCircularProgressType)EmbeddedDataReader.ReadInt32(11668);
            this.circularProgressItem1.ProgressText = EmbeddedStringReader.ReadString(29510);
            this.circularProgressItem1.ProgressTextVisible = EmbeddedDataReader.ReadInt32(11672) != 0;

            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = (eDotNetBarStyle)EmbeddedDataReader.ReadInt32(11676);
            this.panelEx1.Controls.Add(this.ribbonBar1);
            this.panelEx1.Controls.Add(this.textBoxXLastID);
            this.panelEx1.Controls.Add(this.buttonX2);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(11680);
            this.panelEx1.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(11684), EmbeddedDataReader.ReadInt32(11688));
            this.panelEx1.Name = EmbeddedStringReader.ReadString(16878);
            this.panelEx1.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(11692), EmbeddedDataReader.ReadInt32(11696));
            this.panelEx1.Style.Alignment = (System.Drawing.StringAlignment)EmbeddedDataReader.ReadInt32(11700);
            this.panelEx1.Style.BackColor1.ColorSchemePart = (eColorSchemePart)EmbeddedDataReader.ReadInt32(11704);
            this.panelEx1.Style.BackColor2.ColorSchemePart = (eColorSchemePart)EmbeddedDataReader.ReadInt32(11708);
            this.panelEx1.Style.Border = (eBorderType)EmbeddedDataReader.ReadInt32(11712);
            this.panelEx1.Style.BorderColor.ColorSchemePart = (eColorSchemePart)EmbeddedDataReader.ReadInt32(11716);
            this.panelEx1.Style.ForeColor.ColorSchemePart = (eColorSchemePart)EmbeddedDataReader.ReadInt32(11720);
            this.panelEx1.Style.GradientAngle = EmbeddedDataReader.ReadInt32(11724);
            this.panelEx1.TabIndex = EmbeddedDataReader.ReadInt32(11728);

            this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedDataReader.ReadSingle(11732), EmbeddedDataReader.ReadSingle(11736));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedDataReader.ReadInt32(11740);
            this.ClientSize = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(11744), EmbeddedDataReader.ReadInt32(11748));
            this.ControlBox = EmbeddedDataReader.ReadInt32(11752) != 0;
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = EmbeddedDataReader.ReadInt32(11756) != 0;
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)EmbeddedDataReader.ReadInt32(11760);
            this.MaximizeBox = EmbeddedDataReader.ReadInt32(11764) != 0;
            this.MinimizeBox = EmbeddedDataReader.ReadInt32(11768) != 0;
            this.Name = EmbeddedStringReader.ReadString(29519);
            this.ShowIcon = EmbeddedDataReader.ReadInt32(11772) != 0;
            this.StartPosition = (System.Windows.Forms.FormStartPosition)EmbeddedDataReader.ReadInt32(11776);
            this.Text = EmbeddedStringReader.ReadString(29540);
            this.Load += new System.EventHandler(this.WaitingAck_Load);
            this.panelEx1.ResumeLayout(EmbeddedDataReader.ReadInt32(11780) != 0);
            this.ResumeLayout(EmbeddedDataReader.ReadInt32(11784) != 0);
        }
    }
}

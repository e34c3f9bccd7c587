/*
 * Shows a small fixed wait dialog with a spinner while it polls a cloud status for the record ID
 * held in a hidden text box, and closes itself once that status reads 1. Two timers divide the
 * work: a one-second poll and a ten-second delay that swaps the spinner for a button. Nothing here
 * fills the ID box, so the caller must set it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Form4473
{
	public class Waiting : OfficeForm
	{
		/// <summary>
		/// Created with the form and shared by the poll and the button handler.
		/// </summary>
		private DBConnect dbConn = new DBConnect("cloud.example");


		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Holds the last value the poll read, so it is 1 after the dialog closes itself, and a
		/// caller can read it.
		/// </summary>
		public int status;

		private DevComponents.DotNetBar.Controls.CircularProgress circularProgress1;

		private Timer tmrSoldDelay;

		public DevComponents.DotNetBar.Controls.TextBoxX textBoxXLastID;

		private Button btnViewCurrent;

		private Timer tmrViewDelay;

        public Waiting()
        {
            this.InitializeComponent();
            this.Font = SystemFonts.DialogFont;
            this.circularProgress1.IsRunning = true;
        }

        private void Waiting_Enter(object sender, EventArgs e)
        {
            // InitializeComponent already enables tmrSoldDelay, so the new effect here is starting
            // the ten-second view delay.
            this.tmrSoldDelay.Enabled = true;
            this.tmrViewDelay.Enabled = true;
        }

        private void tmrSoldDelay_Tick(object sender, EventArgs e)
        {
            // Skips polling while the button is being pressed, so the dialog does not close under the
            // user's click once the button has been shown.
            if (this.btnViewCurrent.Capture)
            {
                return;
            }
            try
            {
                // Runs every 1000 ms; any error from the lookup is swallowed and the next tick
                // simply tries again.
                this.status = dbConn.GetCloudStatus(this.textBoxXLastID.Text);
                // Any other value leaves the timer running for the next poll.
                if (this.status == 1)
                {
                    this.tmrSoldDelay.Enabled = false;
                    this.circularProgress1.IsRunning = false;
                    base.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires once, 10000 ms after the form is entered, swapping the spinner for the button; it
        /// disables itself so the swap happens only once.
        /// </summary>
        private void tmrViewDelay_Tick(object sender, EventArgs e)
        {
            this.circularProgress1.IsRunning = false;
            this.circularProgress1.Visible = false;
            this.btnViewCurrent.Visible = true;
            this.tmrViewDelay.Enabled = false;
        }

        private void btnViewCurrent_Click(object sender, EventArgs e)
        {
			// Throws if the hidden ID box does not hold an integer.
			dbConn.UpdateDocumentStatus(int.Parse(this.textBoxXLastID.Text), "", 1);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns both timers, so disposing it releases them with the form.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.circularProgress1 = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.tmrSoldDelay = new Timer(this.components);
            this.textBoxXLastID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnViewCurrent = new Button();
            this.tmrViewDelay = new Timer(this.components);
            this.SuspendLayout();
            this.circularProgress1.BackgroundStyle.CornerType = eCornerType.Square;
            this.circularProgress1.Location = new Point(12, 12);
            this.circularProgress1.Name = "circularProgress1";
            this.circularProgress1.Size = new Size(120, 120);
            this.circularProgress1.Style = eDotNetBarStyle.OfficeXP;
            this.circularProgress1.TabIndex = 0;
            this.circularProgress1.UseWaitCursor = true;
            this.tmrSoldDelay.Enabled = true;
            this.tmrSoldDelay.Interval = 1000;
            this.tmrSoldDelay.Tick += new EventHandler(this.tmrSoldDelay_Tick);
            this.textBoxXLastID.Border.Class = "TextBoxBorder";
            this.textBoxXLastID.Border.CornerType = eCornerType.Square;
            this.textBoxXLastID.ButtonCustom.Tooltip = "";
            this.textBoxXLastID.ButtonCustom2.Tooltip = "";
            this.textBoxXLastID.Location = new Point(12, 138);
            this.textBoxXLastID.Name = "textBoxXLastID";
            this.textBoxXLastID.Size = new Size(120, 20);
            this.textBoxXLastID.TabIndex = 1;
            this.textBoxXLastID.Visible = false;
            this.btnViewCurrent.Location = new Point(12, 138);
            this.btnViewCurrent.Name = "btnViewCurrent";
            this.btnViewCurrent.Size = new Size(120, 23);
            this.btnViewCurrent.TabIndex = 2;
            this.btnViewCurrent.Text = "View Current";
            this.btnViewCurrent.UseVisualStyleBackColor = true;
            this.btnViewCurrent.Visible = false;
            this.btnViewCurrent.Click += new EventHandler(this.btnViewCurrent_Click);
            this.tmrViewDelay.Interval = 10000;
            this.tmrViewDelay.Tick += new EventHandler(this.tmrViewDelay_Tick);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(144, 170);
            this.ControlBox = false;
            this.Controls.Add(this.btnViewCurrent);
            this.Controls.Add(this.textBoxXLastID);
            this.Controls.Add(this.circularProgress1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Waiting";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Waiting";
            this.Enter += new EventHandler(this.Waiting_Enter);
            this.ResumeLayout(false);
        }
    }
}

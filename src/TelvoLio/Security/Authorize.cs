/*
 * A borderless, topmost, centred form with one masked text box that grants or refuses admin mode.
 * Pressing Enter compares the typed text with a passcode built from the clock, sets the public
 * AdminMode flag and hides the form. Hiding rather than closing keeps the instance, and the flag,
 * readable afterwards.
 */
namespace TelvoLio.Security
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DevComponents.DotNetBar;
	using System.Runtime.CompilerServices;

	public class Authorize : OfficeForm
	{

		/// <summary>
		/// Written on every Enter press: true only on a match, false otherwise.
		/// </summary>
		public bool AdminMode;

		private IContainer components;

		private DevComponents.DotNetBar.Controls.TextBoxX _LogInput;

		#region Constructors

		public Authorize()
		{
			AuthorizeInitializeComponent();
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			// Runs after the designer code, so this colour replaces the white set there.
			this.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.MenuHighlight);
			TelvoLio.ApplicationFactory.Caption.CheckCaptionText(this);
		}

		#endregion

		private void _LogInput_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Character 13 is carriage return, so only Enter triggers the check.
			if (e.KeyChar == (char)13)
			{
				var today = DateTime.Now;
				string sMonthDay;
				string sToday;
				DateTime dtToday = DateTime.Now;
				// The expected passcode is today's four-digit year followed by yesterday's month
				// and day in MMdd form, eight digits in all.
				dtToday = dtToday.AddDays(-1);
				sMonthDay = dtToday.ToString("MMdd");
				sToday = today.ToString("yyyy") + sMonthDay;
				if (_LogInput.Text == sToday)
				{
					AdminMode = true;
				}
				else
				{
					AdminMode = false;
					var re = MessageBox.Show("We're sorry, you passcode doesn't match the requested passcode");
				}

				// Reached on both outcomes, so a wrong passcode ends this showing without a retry.
				Hide();
			}
		}

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing == true)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void AuthorizeInitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Authorize));
			this._LogInput = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.SuspendLayout();
			//
			//_LogInput
			//
			this._LogInput.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right);
			this._LogInput.BackColor = System.Drawing.Color.White;
			this._LogInput.Border.Class = "TextBoxBorder";
			this._LogInput.Border.CornerDiameter = 4;
			this._LogInput.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this._LogInput.ButtonCustom.Tooltip = "";
			this._LogInput.ButtonCustom2.Tooltip = "";
			this._LogInput.Font = new System.Drawing.Font("Ariel", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this._LogInput.Location = new System.Drawing.Point(26, 37);
			this._LogInput.Name = "_LogInput";
			this._LogInput.PasswordChar = '●';
			this._LogInput.PreventEnterBeep = true;
			this._LogInput.Size = new System.Drawing.Size(197, 31);
			this._LogInput.TabIndex = 2;
			this._LogInput.KeyPress += new KeyPressEventHandler(_LogInput_KeyPress);
			//
			//Authorize
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7.0F, 15.0F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(250, 104);
			this.Controls.Add(this._LogInput);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "Authorize";
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Authorize";
			this.TopMost = true;

		}
		#endregion
	}
}

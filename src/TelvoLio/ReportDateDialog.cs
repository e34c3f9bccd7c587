/*
 * Collects a report date range: the user fills two date pickers, and View Report closes the dialog
 * only when both have text and the start is not after the end. The chosen text stays in startDate
 * and endDate for the caller to read after closing, while Cancel closes it with closeForm set.
 */
using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;

namespace TelvoLio
{

	public class ReportDateDialog : OfficeForm
	{

		public string startDate;
		public string endDate;
		/// <summary>
		/// Set only by the Cancel handler, so a caller can tell a cancel from an accepted range.
		/// </summary>
		public bool closeForm;
		long attempts;
		private void btnViewReport_Click(System.Object sender, System.EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(startdtPicker.Text) || string.IsNullOrWhiteSpace(enddtPicker.Text)) {
				attempts += 25;
				gblFunctions.popupAlert(attempts, "Date Selection", "You must select valid dates.", DevComponents.DotNetBar.Controls.eDesktopAlertColor.Red, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight);
				return;
			} else {
				// Copied before the order check, so a rejected range still leaves its text in
				// these fields.
				startDate = startdtPicker.Text;
				endDate = enddtPicker.Text;
				if (!string.IsNullOrWhiteSpace(startDate) && !string.IsNullOrWhiteSpace(endDate)) {
					DateTime d1 = Convert.ToDateTime(startDate);
					DateTime d2 = Convert.ToDateTime(endDate);
					// Equal dates pass, so a one-day range such as 1 July to 1 July closes the
					// dialog.
					if (DateTime.Compare(d1, d2) <= 0) {
						this.Close();
						return;
					}
					MessageBox.Show("Both dates must be valid.", "Date Selection");
					return;
				} else {
					MessageBox.Show("Both dates must be valid.", "Date Selection");
					return;
				}
			}

		}

		/// <summary>
		/// Wired to btnCancel.Click in InitializeComponent, despite its name.
		/// </summary>
		private void cbClose_CheckedChanged(object sender, EventArgs e)
		{
			closeForm = true;
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.startdtPicker = new DateTimeInput();
			this.enddtPicker = new DateTimeInput();
			this.btn_FindIngredients = new LabelX();
			this.btn_FindIdNmbr = new LabelX();
			this.btnViewReport = new ButtonX();
			this.btn_FoundByName = new LabelX();
			this.btnCancel = new ButtonX();
			((System.ComponentModel.ISupportInitialize)this.startdtPicker).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.enddtPicker).BeginInit();
			this.SuspendLayout();
			//
			//startdtPicker
			//
			//
			//
			//
			this.startdtPicker.BackgroundStyle.Class = "DateTimeInputBackground";
			this.startdtPicker.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.startdtPicker.ButtonClear.Tooltip = "";
			this.startdtPicker.ButtonCustom.Tooltip = "";
			this.startdtPicker.ButtonCustom2.Tooltip = "";
			this.startdtPicker.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
			this.startdtPicker.ButtonDropDown.Tooltip = "";
			this.startdtPicker.ButtonDropDown.Visible = true;
			this.startdtPicker.ButtonFreeText.Tooltip = "";
			this.startdtPicker.IsPopupCalendarOpen = false;
			this.startdtPicker.Location = new System.Drawing.Point(133, 85);
			//
			//
			//
			this.startdtPicker.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
			//
			//
			//
			this.startdtPicker.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.startdtPicker.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
			this.startdtPicker.MonthCalendar.ClearButtonVisible = true;
			//
			//
			//
			this.startdtPicker.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
			this.startdtPicker.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
			this.startdtPicker.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.startdtPicker.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.startdtPicker.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.startdtPicker.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
			this.startdtPicker.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.startdtPicker.MonthCalendar.DisplayMonth = new System.DateTime(2019, 7, 1, 8, 19, 4, 813);
			this.startdtPicker.MonthCalendar.MarkedDates = new System.DateTime[0];
			this.startdtPicker.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
			//
			//
			//
			this.startdtPicker.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.startdtPicker.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
			this.startdtPicker.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.startdtPicker.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.startdtPicker.MonthCalendar.TodayButtonVisible = true;
			this.startdtPicker.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
			this.startdtPicker.Name = "startdtPicker";
			this.startdtPicker.Size = new System.Drawing.Size(147, 26);
			this.startdtPicker.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.startdtPicker.TabIndex = 0;
			//
			//enddtPicker
			//
			//
			//
			//
			this.enddtPicker.BackgroundStyle.Class = "DateTimeInputBackground";
			this.enddtPicker.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.enddtPicker.ButtonClear.Tooltip = "";
			this.enddtPicker.ButtonCustom.Tooltip = "";
			this.enddtPicker.ButtonCustom2.Tooltip = "";
			this.enddtPicker.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
			this.enddtPicker.ButtonDropDown.Tooltip = "";
			this.enddtPicker.ButtonDropDown.Visible = true;
			this.enddtPicker.ButtonFreeText.Tooltip = "";
			this.enddtPicker.IsPopupCalendarOpen = false;
			this.enddtPicker.Location = new System.Drawing.Point(111, 135);
			//
			//
			//
			this.enddtPicker.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
			//
			//
			//
			this.enddtPicker.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.enddtPicker.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
			this.enddtPicker.MonthCalendar.ClearButtonVisible = true;
			//
			//
			//
			this.enddtPicker.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
			this.enddtPicker.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
			this.enddtPicker.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.enddtPicker.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.enddtPicker.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.enddtPicker.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
			this.enddtPicker.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.enddtPicker.MonthCalendar.DisplayMonth = new System.DateTime(2019, 7, 1, 8, 19, 4, 813);
			this.enddtPicker.MonthCalendar.MarkedDates = new System.DateTime[0];
			this.enddtPicker.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
			//
			//
			//
			this.enddtPicker.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.enddtPicker.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
			this.enddtPicker.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.enddtPicker.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.enddtPicker.MonthCalendar.TodayButtonVisible = true;
			this.enddtPicker.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
			this.enddtPicker.Name = "enddtPicker";
			this.enddtPicker.Size = new System.Drawing.Size(158, 26);
			this.enddtPicker.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.enddtPicker.TabIndex = 1;
			//
			//btn_FindIngredients
			//
			this.btn_FindIngredients.AutoSize = true;
			this.btn_FindIngredients.BackColor = System.Drawing.Color.Transparent;
			//
			//
			//
			this.btn_FindIngredients.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btn_FindIngredients.Location = new System.Drawing.Point(12, 85);
			this.btn_FindIngredients.Name = "btn_FindIngredients";
			this.btn_FindIngredients.Size = new System.Drawing.Size(154, 43);
			this.btn_FindIngredients.TabIndex = 54;
			this.btn_FindIngredients.Text = "Start Date";
			//
			//btn_FindIdNmbr
			//
			this.btn_FindIdNmbr.AutoSize = true;
			this.btn_FindIdNmbr.BackColor = System.Drawing.Color.Transparent;
			//
			//
			//
			this.btn_FindIdNmbr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btn_FindIdNmbr.Location = new System.Drawing.Point(17, 135);
			this.btn_FindIdNmbr.Name = "btn_FindIdNmbr";
			this.btn_FindIdNmbr.Size = new System.Drawing.Size(88, 43);
			this.btn_FindIdNmbr.TabIndex = 1;
			this.btn_FindIdNmbr.Text = "End Date";
			//
			//btnViewReport
			//
			this.btnViewReport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnViewReport.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
			this.btnViewReport.Location = new System.Drawing.Point(105, 200);
			this.btnViewReport.Name = "btnViewReport";
			this.btnViewReport.Size = new System.Drawing.Size(102, 40);
			this.btnViewReport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnViewReport.TabIndex = 2;
			this.btnViewReport.Text = "View Report";
			this.btnViewReport.Click += new System.EventHandler(this.btnViewReport_Click);
			//
			//btn_FoundByName
			//
			this.btn_FoundByName.AutoSize = true;
			this.btn_FoundByName.BackColor = System.Drawing.Color.Transparent;
			//
			//
			//
			this.btn_FoundByName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btn_FoundByName.Font = new System.Drawing.Font("Times New Roman", 16.2f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.btn_FoundByName.Location = new System.Drawing.Point(12, 23);
			this.btn_FoundByName.Name = "btn_FoundByName";
			this.btn_FoundByName.Size = new System.Drawing.Size(263, 56);
			this.btn_FoundByName.TabIndex = 5;
			this.btn_FoundByName.Text = "Select starting and ending dates to create report.";
			this.btn_FoundByName.TextAlignment = System.Drawing.StringAlignment.Center;
			//
			//btnCancel
			//
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
			this.btnCancel.Location = new System.Drawing.Point(215, 200);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(113, 40);
			this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.cbClose_CheckedChanged);
			//
			//ReportDateDialog
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(290, 250);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnCancel, this.btn_FoundByName, this.btnViewReport, this.btn_FindIdNmbr, this.btn_FindIngredients, this.enddtPicker, this.startdtPicker });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "ReportDateDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.TopLeftCornerSize = 0;
			this.TopRightCornerSize = 0;
			((System.ComponentModel.ISupportInitialize)this.startdtPicker).EndInit();
			((System.ComponentModel.ISupportInitialize)this.enddtPicker).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DateTimeInput startdtPicker;
		private IContainer components;
		private DateTimeInput enddtPicker;
		private LabelX btn_FindIngredients;
		private LabelX btn_FindIdNmbr;
		private ButtonX btnViewReport;
		private LabelX btn_FoundByName;
		private ButtonX btnCancel;

		public ReportDateDialog()
		{
			InitializeComponent();
		}
	}
}

/*
 * Lists the firearm serial numbers that are available for disposition and saves the one the user
 * picks. Load calls LoadData, which fetches the serial numbers and ATF firearm types in one
 * DataAccess scope and binds them to the combo box. The selection handler then stamps F4473ID onto
 * the chosen record, sets its FirearmType, saves it through StockingNumber.Add and closes the
 * form, so the caller must set F4473ID before the user picks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.Dispositions {
	/// <summary>
	/// Add a selected firearm to the form for this 4473 ID.
	/// </summary>
	public class AddFirearmDialog : DevComponents.DotNetBar.OfficeForm {
		/// <summary>
		/// The caller sets this before a pick; it is written onto the saved record.
		/// </summary>
		public int F4473ID;
		/// <summary>
		/// Stays true until LoadData finishes, so the SelectedIndexChanged events raised while
		/// binding and clearing the selection save nothing.
		/// </summary>
		private bool _isLoading;
		private List<AvailableSN_Model> _availableSNs;
		/// <summary>
		/// Matched by ShortName against each serial's MakeShortName when a serial number is chosen.
		/// </summary>
		private List<ATFFirearmType_Model> _fireamrTypes;
		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.LabelX labelXSerialNumber;
		public DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExSerialNumber;
		private DevComponents.DotNetBar.ButtonX buttonXCancel;
		private DevComponents.DotNetBar.Validator.Highlighter highlighter;

		public AddFirearmDialog() {
			// Set before InitializeComponent, because the selection handler is attached while the
			// designer code runs.
			_isLoading = true;
			InitializeComponent();
		}

		private void AddFirearmDialog_Load(object sender, EventArgs e) {
			LoadData();
			_isLoading = false;
		}

		/// <summary>
		/// Refresh the Serial Numbers
		/// </summary>
		private void LoadData() {
			using (var Data = new DataAccess()) {
				_availableSNs = AvailableSN.GetListForDispositions(Data, false);
				_fireamrTypes = ATFFirearmType.GetList(Data);
			}
			comboBoxExSerialNumber.DataSource = _availableSNs;
			comboBoxExSerialNumber.DisplayMember = nameof(AvailableSN_Model.Display);
			comboBoxExSerialNumber.DropDownColumns = nameof(AvailableSN_Model.Display);
			comboBoxExSerialNumber.DropDownColumnsHeaders = "Serial Number";
			comboBoxExSerialNumber.DropDownHeight = 300;
			comboBoxExSerialNumber.DropDownWidth = 400;
			comboBoxExSerialNumber.ValueMember = nameof(AvailableSN_Model.Firearm_ID);
			// Binding selects the first item; clearing it leaves the choice to the user.
			comboBoxExSerialNumber.SelectedIndex = -1;
		}

		private void ComboBoxExSerialNumber_SelectedIndexChanged(object sender, EventArgs e) {
			if (_isLoading)
				return;
			// Text is empty when nothing is selected, so nothing is saved.
			if (!string.IsNullOrWhiteSpace(comboBoxExSerialNumber.Text)) {
				// Firearm_ID is the ValueMember, so SelectedValue unboxes to the matching record's
				// ID.
				AvailableSN_Model S = _availableSNs.Find(x => x.Firearm_ID == (int)comboBoxExSerialNumber.SelectedValue);
				S.F4473_ID = F4473ID;
				// Type ID 0 maps to code 1 and 41 to code 2; any other ID leaves FirearmType as
				// loaded.
				int firearmType = _fireamrTypes.Where(x => x.ShortName == S.MakeShortName).Select(x => (int?)x.Firearm_ID).FirstOrDefault() ?? 0;
				// A MakeShortName with no matching ShortName yields null, falls back to 0, and so
				// also gets code 1.
				if (firearmType == 0) {
					S.FirearmType = 1;
				} else if (firearmType == 41) {
					S.FirearmType = 2;
				}

				using (DataAccess Data = new DataAccess()) {
					StockingNumber.Add(Data, S);
					// Close runs only after Add returns; if Add throws, the dialog stays open.
					Close();
				}
			}
		}

		private void ButtonCancel_Click(object sender, EventArgs e) {
			// Closes without saving; the designer also makes this the CancelButton, so Esc does
			// the same.
			Close();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.labelXSerialNumber = new DevComponents.DotNetBar.LabelX();
			this.comboBoxExSerialNumber = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.buttonXCancel = new DevComponents.DotNetBar.ButtonX();
			this.highlighter = new DevComponents.DotNetBar.Validator.Highlighter();
			this.SuspendLayout();
			// 
			// labelXSerialNumber
			// 
			this.labelXSerialNumber.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelXSerialNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelXSerialNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelXSerialNumber.Location = new System.Drawing.Point(12, 12);
			this.labelXSerialNumber.Name = "labelXSerialNumber";
			this.labelXSerialNumber.Size = new System.Drawing.Size(100, 23);
			this.labelXSerialNumber.TabIndex = 0;
			this.labelXSerialNumber.Text = "Serial Number:";
			// 
			// comboBoxExSerialNumber
			// 
			this.comboBoxExSerialNumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comboBoxExSerialNumber.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBoxExSerialNumber.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxExSerialNumber.DropDownColumns = "Display";
			this.comboBoxExSerialNumber.DropDownColumnsHeaders = "Serial Number";
			this.comboBoxExSerialNumber.DropDownHeight = 300;
			this.comboBoxExSerialNumber.DropDownWidth = 400;
			this.comboBoxExSerialNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.comboBoxExSerialNumber.FormattingEnabled = true;
			this.highlighter.SetHighlightOnFocus(this.comboBoxExSerialNumber, true);
			this.comboBoxExSerialNumber.IntegralHeight = false;
			this.comboBoxExSerialNumber.ItemHeight = 20;
			this.comboBoxExSerialNumber.Location = new System.Drawing.Point(118, 12);
			this.comboBoxExSerialNumber.MaxDropDownItems = 20;
			this.comboBoxExSerialNumber.Name = "comboBoxExSerialNumber";
			this.comboBoxExSerialNumber.PreventEnterBeep = true;
			this.comboBoxExSerialNumber.Size = new System.Drawing.Size(254, 26);
			this.comboBoxExSerialNumber.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxExSerialNumber.TabIndex = 1;
			this.comboBoxExSerialNumber.ValueMember = "Firearm_ID";
			this.comboBoxExSerialNumber.SelectedIndexChanged += new System.EventHandler(this.ComboBoxExSerialNumber_SelectedIndexChanged);
			// 
			// buttonXCancel
			// 
			this.buttonXCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXCancel.AutoSize = true;
			this.buttonXCancel.BackColor = System.Drawing.Color.Transparent;
			this.buttonXCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonXCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonXCancel.Location = new System.Drawing.Point(297, 48);
			this.buttonXCancel.Name = "buttonXCancel";
			this.buttonXCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonXCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonXCancel.TabIndex = 2;
			this.buttonXCancel.Text = "Cancel";
			this.buttonXCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			// 
			// highlighter
			// 
			this.highlighter.ContainerControl = this;
			this.highlighter.FocusHighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Blue;
			this.highlighter.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			// 
			// AddFirearmDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonXCancel;
			this.ClientSize = new System.Drawing.Size(384, 83);
			this.Controls.Add(this.buttonXCancel);
			this.Controls.Add(this.labelXSerialNumber);
			this.Controls.Add(this.comboBoxExSerialNumber);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "AddFirearmDialog";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "AddFirearmDialog";
			this.TopLeftCornerSize = 0;
			this.TopRightCornerSize = 0;
			this.Load += new System.EventHandler(this.AddFirearmDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

/*
 * Lets a user pick a printer from the DYMO label framework, a tray and a label for one module, and
 * keeps the choice as one delimited setting per machine. SetControls loads the module's printer
 * and label tables through FFLRepo, fills the printer and label lists, then restores any saved
 * choice by splitting the stored string. Changing the printer rebuilds the tray list. Changing the
 * label shows its image and writes the combined choice back under the same key.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.DYMO
{
	public class ModuleControl : UserControl
	{
		private DBConnect DBConnect { get; set; } = new DBConnect(StringTable.ReadInternedString(53955));

		/// <summary>
		/// Only builds the layout and stores the machine ID. No data is loaded until SetControls is
		/// called, and that call must follow setting labelModuleName.Text.
		/// </summary>
		public ModuleControl(string MachineID)
		{
			this.InitializeComponent();
			this.MachineID = MachineID;
		}

		public void SetControls()
		{
			this.printers = FFLRepo.GetTable(this.DBConnect, StringTable.ReadInternedString(138875), ResourceReader.ReadInt32(43836), ResourceReader.ReadInt32(43840), this.labelModuleName.Text, "", "", ResourceReader.ReadInt32(43844) != 0);
			// The label query is filtered by a column of one fixed row of the printers result, so
			// that row must exist or the indexing throws.
			this.labels = FFLRepo.GetTable(this.DBConnect, StringTable.ReadInternedString(138988), ResourceReader.ReadInt32(43848), ResourceReader.ReadInt32(43852), this.printers.Rows[ResourceReader.ReadInt32(43856)][StringTable.ReadInternedString(38358)].ToString(), "", "", ResourceReader.ReadInt32(43860) != 0);
			this.SetPrinters();
			this.SetLabels();
			// The key is the module name plus two fixed suffixes, the same key the label handler
			// writes. An empty result leaves the combos as filled.
			string text = FFLRepo.GetData(this.DBConnect, this.MachineID, this.labelModuleName.Text + StringTable.ReadInternedString(36997) + StringTable.ReadInternedString(139093), string.Empty, ResourceReader.ReadInt32(43864) != 0);
			if (!string.IsNullOrEmpty(text))
			{
				// The separator array's size, slot and character all come from resources. The
				// stored string must split into enough parts for the three indexes below, or the
				// indexing throws.
				char[] separator = new char[ResourceReader.ReadInt32(43868)];
				separator[ResourceReader.ReadInt32(43872)] = (char)ResourceReader.ReadInt32(43876);
				string[] array = text.Split(separator);
				this.comboPrinter.Text = array[ResourceReader.ReadInt32(43880)];
				this.comboTray.Text = array[ResourceReader.ReadInt32(43884)];
				this.comboLabel.Text = array[ResourceReader.ReadInt32(43888)];
			}
		}

		public void SetPrinters()
		{
			foreach (global::DYMO.Label.Framework.IPrinter printer in global::DYMO.Label.Framework.Framework.GetPrinters())
			{
				this.comboPrinter.Items.Add(printer.Name);
			}
		}

		public void SetTrays()
		{
			this.comboTray.Items.Clear();
			// The printer is found by the selected name. Only LabelWriter printers add tray
			// entries, so any other printer leaves the tray list empty.
			global::DYMO.Label.Framework.IPrinter printer = global::DYMO.Label.Framework.Framework.GetPrinters()[this.comboPrinter.Text];
			if (printer is global::DYMO.Label.Framework.ILabelWriterPrinter)
			{
				global::DYMO.Label.Framework.ILabelWriterPrinter labelWriterPrinter = printer as global::DYMO.Label.Framework.ILabelWriterPrinter;
				if (printer.Name == this.comboPrinter.Text)
				{
					// Twin turbo models get two tray entries and return early. Other LabelWriters
					// get one.
					if (labelWriterPrinter.IsTwinTurbo)
					{
						this.comboTray.Items.Add(StringTable.ReadInternedString(139096));
						this.comboTray.Items.Add(StringTable.ReadInternedString(139105));
						return;
					}
					this.comboTray.Items.Add(StringTable.ReadInternedString(139116));
				}
			}
		}

		private void SetLabels()
		{
			// The start and step come from resources. Each visited row adds its name column to the
			// list without clearing it first.
			for (int num = ResourceReader.ReadInt32(43892); num < this.labels.Rows.Count; num += ResourceReader.ReadInt32(43896))
			{
				this.comboLabel.Items.Add(this.labels.Rows[num][StringTable.ReadInternedString(38319)].ToString());
			}
		}

		private void comboPrinter_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Empty printer text clears the trays rather than looking up an empty name.
			if (!string.IsNullOrEmpty(this.comboPrinter.Text))
			{
				this.SetTrays();
				return;
			}
			this.comboTray.Items.Clear();
		}

		private void comboLabel_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.comboLabel.Text))
			{
				// Needs labels already loaded by SetControls. Only the first row whose name column
				// equals the selected text is handled.
				for (int num = ResourceReader.ReadInt32(43900); num < this.labels.Rows.Count; num += ResourceReader.ReadInt32(43976))
				{
					if (this.labels.Rows[num][StringTable.ReadInternedString(38319)].ToString() == this.comboLabel.Text)
					{
						this.pictureBoxGo.Image = new Bitmap(FFLRepo.ResizeImage((byte[])this.labels.Rows[num][StringTable.ReadInternedString(38347)], this.pictureBoxGo.Size));
						// If a setting already exists for this key, PutData overwrites it with
						// printer, tray, label and the row's value joined by the fixed separator
						// string.
						if (!string.IsNullOrEmpty(FFLRepo.GetData(this.DBConnect, this.MachineID, this.labelModuleName.Text + StringTable.ReadInternedString(36997) + StringTable.ReadInternedString(139093), string.Empty, ResourceReader.ReadInt32(43904) != 0)))
						{
							string[] values = new string[ResourceReader.ReadInt32(43908)];
							values[ResourceReader.ReadInt32(43912)] = this.comboPrinter.Text;
							values[ResourceReader.ReadInt32(43916)] = StringTable.ReadInternedString(40272);
							values[ResourceReader.ReadInt32(43920)] = this.comboTray.Text;
							values[ResourceReader.ReadInt32(43924)] = StringTable.ReadInternedString(40272);
							values[ResourceReader.ReadInt32(43928)] = this.comboLabel.Text;
							values[ResourceReader.ReadInt32(43932)] = StringTable.ReadInternedString(40272);
							object value = this.labels.Rows[num][StringTable.ReadInternedString(38330)];
							// A null column value becomes a null element, which string.Concat
							// treats as empty.
							values[ResourceReader.ReadInt32(43936)] = value?.ToString();
							FFLRepo.PutData(this.DBConnect, this.MachineID, this.labelModuleName.Text + StringTable.ReadInternedString(36997) + StringTable.ReadInternedString(139093), string.Concat(values));
							return;
						}
						// With no saved setting, the same string is built and passed to GetData as
						// its default argument.
						string[] defaults = new string[ResourceReader.ReadInt32(43940)];
						defaults[ResourceReader.ReadInt32(43944)] = this.comboPrinter.Text;
						defaults[ResourceReader.ReadInt32(43948)] = StringTable.ReadInternedString(40272);
						defaults[ResourceReader.ReadInt32(43952)] = this.comboTray.Text;
						defaults[ResourceReader.ReadInt32(43956)] = StringTable.ReadInternedString(40272);
						defaults[ResourceReader.ReadInt32(43960)] = this.comboLabel.Text;
						defaults[ResourceReader.ReadInt32(43964)] = StringTable.ReadInternedString(40272);
						object defaultValue = this.labels.Rows[num][StringTable.ReadInternedString(38330)];
						defaults[ResourceReader.ReadInt32(43968)] = defaultValue?.ToString();
						FFLRepo.GetData(this.DBConnect, this.MachineID, this.labelModuleName.Text + StringTable.ReadInternedString(36997) + StringTable.ReadInternedString(139093), string.Concat(defaults), ResourceReader.ReadInt32(43972) != 0);
						return;
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Both SelectedIndexChanged handlers are attached here, before any data
		/// is loaded.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ModuleControl));
			this.openFileDialog = new OpenFileDialog();
			this.pictureBox = new PictureBox();
			this.labelModuleName = new LabelX();
			this.panelSetup = new PanelEx();
			this.comboLabel = new ComboBoxEx();
			this.labelPrinter = new LabelX();
			this.comboTray = new ComboBoxEx();
			this.labelTray = new LabelX();
			this.labelLabel = new LabelX();
			this.comboPrinter = new ComboBoxEx();
			this.pictureBoxGo = new PictureBox();
			((ISupportInitialize)this.pictureBox).BeginInit();
			this.panelSetup.SuspendLayout();
			((ISupportInitialize)this.pictureBoxGo).BeginInit();
			base.SuspendLayout();
			this.openFileDialog.FileName = StringTable.ReadInternedString(104412);
			this.openFileDialog.Filter = StringTable.ReadInternedString(138254);
			this.openFileDialog.InitialDirectory = StringTable.ReadInternedString(138301);
			this.openFileDialog.Title = StringTable.ReadInternedString(138338);
			this.pictureBox.Image = (Image)componentResourceManager.GetObject(StringTable.ReadInternedString(139125));
			this.pictureBox.Location = new Point(ResourceReader.ReadInt32(43980), ResourceReader.ReadInt32(43984));
			this.pictureBox.Margin = new System.Windows.Forms.Padding(ResourceReader.ReadInt32(43988));
			this.pictureBox.Name = StringTable.ReadInternedString(139166);
			this.pictureBox.Size = new Size(ResourceReader.ReadInt32(43992), ResourceReader.ReadInt32(43996));
			this.pictureBox.SizeMode = (PictureBoxSizeMode)ResourceReader.ReadInt32(44000);
			this.pictureBox.TabStop = ResourceReader.ReadInt32(44004) != 0;
			this.labelModuleName.Anchor = (AnchorStyles)ResourceReader.ReadInt32(44008);
			this.labelModuleName.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(44012);
			this.labelModuleName.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(44016), (FontStyle)ResourceReader.ReadInt32(44020), (GraphicsUnit)ResourceReader.ReadInt32(44024), (byte)ResourceReader.ReadInt32(44028));
			this.labelModuleName.Location = new Point(ResourceReader.ReadInt32(44032), ResourceReader.ReadInt32(44036));
			this.labelModuleName.Margin = new System.Windows.Forms.Padding(ResourceReader.ReadInt32(44040));
			this.labelModuleName.Name = StringTable.ReadInternedString(139195);
			this.labelModuleName.Size = new Size(ResourceReader.ReadInt32(44044), ResourceReader.ReadInt32(44048));
			this.labelModuleName.TabIndex = ResourceReader.ReadInt32(44052);
			this.labelModuleName.Text = StringTable.ReadInternedString(139226);
			this.panelSetup.CanvasColor = SystemColors.Control;
			this.panelSetup.ColorSchemeStyle = (eDotNetBarStyle)ResourceReader.ReadInt32(44056);
			this.panelSetup.Controls.Add(this.pictureBoxGo);
			this.panelSetup.Controls.Add(this.comboLabel);
			this.panelSetup.Controls.Add(this.labelPrinter);
			this.panelSetup.Controls.Add(this.comboTray);
			this.panelSetup.Controls.Add(this.labelTray);
			this.panelSetup.Controls.Add(this.labelLabel);
			this.panelSetup.Controls.Add(this.comboPrinter);
			this.panelSetup.Controls.Add(this.labelModuleName);
			this.panelSetup.Controls.Add(this.pictureBox);
			this.panelSetup.DisabledBackColor = Color.Empty;
			this.panelSetup.Location = new Point(ResourceReader.ReadInt32(44060), ResourceReader.ReadInt32(44064));
			this.panelSetup.Margin = new System.Windows.Forms.Padding(ResourceReader.ReadInt32(44068));
			this.panelSetup.Name = StringTable.ReadInternedString(52865);
			this.panelSetup.Size = new Size(ResourceReader.ReadInt32(44072), ResourceReader.ReadInt32(44076));
			this.panelSetup.Style.Alignment = (StringAlignment)ResourceReader.ReadInt32(44080);
			this.panelSetup.Style.BackColor1.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(44084);
			this.panelSetup.Style.BackColor2.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(44088);
			this.panelSetup.Style.Border = (eBorderType)ResourceReader.ReadInt32(44092);
			this.panelSetup.Style.BorderColor.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(44096);
			this.panelSetup.Style.CornerType = (eCornerType)ResourceReader.ReadInt32(44100);
			this.panelSetup.Style.ForeColor.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(44104);
			this.panelSetup.Style.GradientAngle = ResourceReader.ReadInt32(44108);
			this.panelSetup.TabIndex = ResourceReader.ReadInt32(44112);
			this.comboLabel.DisplayMember = StringTable.ReadInternedString(55759);
			this.comboLabel.DrawMode = (DrawMode)ResourceReader.ReadInt32(44116);
			this.comboLabel.FormattingEnabled = ResourceReader.ReadInt32(44120) != 0;
			this.comboLabel.ItemHeight = ResourceReader.ReadInt32(44124);
			this.comboLabel.Location = new Point(ResourceReader.ReadInt32(44128), ResourceReader.ReadInt32(44132));
			this.comboLabel.Name = StringTable.ReadInternedString(139249);
			this.comboLabel.Size = new Size(ResourceReader.ReadInt32(44136), ResourceReader.ReadInt32(44140));
			this.comboLabel.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(44144);
			this.comboLabel.TabIndex = ResourceReader.ReadInt32(44148);
			this.comboLabel.SelectedIndexChanged += new EventHandler(this.comboLabel_SelectedIndexChanged);
			this.labelPrinter.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(44152);
			this.labelPrinter.Location = new Point(ResourceReader.ReadInt32(44156), ResourceReader.ReadInt32(44160));
			this.labelPrinter.Name = StringTable.ReadInternedString(69912);
			this.labelPrinter.Size = new Size(ResourceReader.ReadInt32(44164), ResourceReader.ReadInt32(44168));
			this.labelPrinter.TabIndex = ResourceReader.ReadInt32(44172);
			this.labelPrinter.Text = StringTable.ReadInternedString(139278);
			this.comboTray.DisplayMember = StringTable.ReadInternedString(55759);
			this.comboTray.DrawMode = (DrawMode)ResourceReader.ReadInt32(44176);
			this.comboTray.FormattingEnabled = ResourceReader.ReadInt32(44180) != 0;
			this.comboTray.ItemHeight = ResourceReader.ReadInt32(44184);
			this.comboTray.Location = new Point(ResourceReader.ReadInt32(44188), ResourceReader.ReadInt32(44192));
			this.comboTray.Name = StringTable.ReadInternedString(139291);
			this.comboTray.Size = new Size(ResourceReader.ReadInt32(44196), ResourceReader.ReadInt32(44200));
			this.comboTray.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(44204);
			this.comboTray.TabIndex = ResourceReader.ReadInt32(44208);
			this.labelTray.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(44212);
			this.labelTray.Location = new Point(ResourceReader.ReadInt32(44216), ResourceReader.ReadInt32(44220));
			this.labelTray.Name = StringTable.ReadInternedString(69827);
			this.labelTray.Size = new Size(ResourceReader.ReadInt32(44224), ResourceReader.ReadInt32(44228));
			this.labelTray.TabIndex = ResourceReader.ReadInt32(44232);
			this.labelTray.Text = StringTable.ReadInternedString(139316);
			this.labelLabel.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(44236);
			this.labelLabel.Location = new Point(ResourceReader.ReadInt32(44240), ResourceReader.ReadInt32(44244));
			this.labelLabel.Name = StringTable.ReadInternedString(52958);
			this.labelLabel.Size = new Size(ResourceReader.ReadInt32(44248), ResourceReader.ReadInt32(44252));
			this.labelLabel.TabIndex = ResourceReader.ReadInt32(44256);
			this.labelLabel.Text = StringTable.ReadInternedString(139327);
			this.comboPrinter.DisplayMember = StringTable.ReadInternedString(55759);
			this.comboPrinter.DrawMode = (DrawMode)ResourceReader.ReadInt32(44260);
			this.comboPrinter.FormattingEnabled = ResourceReader.ReadInt32(44264) != 0;
			this.comboPrinter.ItemHeight = ResourceReader.ReadInt32(44268);
			this.comboPrinter.Location = new Point(ResourceReader.ReadInt32(44272), ResourceReader.ReadInt32(44276));
			this.comboPrinter.Name = StringTable.ReadInternedString(139344);
			this.comboPrinter.Size = new Size(ResourceReader.ReadInt32(44280), ResourceReader.ReadInt32(44284));
			this.comboPrinter.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(44288);
			this.comboPrinter.TabIndex = ResourceReader.ReadInt32(44292);
			this.comboPrinter.SelectedIndexChanged += new EventHandler(this.comboPrinter_SelectedIndexChanged);
			this.pictureBoxGo.Location = new Point(ResourceReader.ReadInt32(44296), ResourceReader.ReadInt32(44300));
			this.pictureBoxGo.Name = StringTable.ReadInternedString(139377);
			this.pictureBoxGo.Size = new Size(ResourceReader.ReadInt32(44304), ResourceReader.ReadInt32(44308));
			this.pictureBoxGo.SizeMode = (PictureBoxSizeMode)ResourceReader.ReadInt32(44312);
			this.pictureBoxGo.TabStop = ResourceReader.ReadInt32(44316) != 0;
			base.AutoScaleDimensions = new SizeF(ResourceReader.ReadSingle(44320), ResourceReader.ReadSingle(44324));
			base.AutoScaleMode = (AutoScaleMode)ResourceReader.ReadInt32(44328);
			base.Controls.Add(this.panelSetup);
			base.Margin = new System.Windows.Forms.Padding(ResourceReader.ReadInt32(44332));
			base.Name = StringTable.ReadInternedString(139408);
			base.Size = new Size(ResourceReader.ReadInt32(44336), ResourceReader.ReadInt32(44340));
			((ISupportInitialize)this.pictureBox).EndInit();
			this.panelSetup.ResumeLayout(ResourceReader.ReadInt32(44344) != 0);
			((ISupportInitialize)this.pictureBoxGo).EndInit();
			base.ResumeLayout(ResourceReader.ReadInt32(44348) != 0);
		}

		private DataTable printers;

		private DataTable labels;

		private string MachineID;

		private IContainer components = null;

		private OpenFileDialog openFileDialog;

		private PictureBox pictureBox;

		/// <summary>
		/// Public so the host can set the module name. Its text keys both table queries and the
		/// saved setting.
		/// </summary>
		public LabelX labelModuleName;

		private PanelEx panelSetup;

		private ComboBoxEx comboPrinter;

		private ComboBoxEx comboLabel;

		private LabelX labelPrinter;

		private ComboBoxEx comboTray;

		private LabelX labelTray;

		private LabelX labelLabel;

		private PictureBox pictureBoxGo;
	}
}

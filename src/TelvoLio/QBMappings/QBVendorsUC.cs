/*
 * Shows a vendor's name, address and licence boxes next to a bookkeeping-vendor combo box, and
 * saves the chosen link through a database connection created with the control. The commit handler
 * reads the public fields qbVendor_Id, vendor_id and xrefid, so they must hold the current
 * vendor's values before the user commits a pick. CleanUserControl resets the boxes, the combo box
 * and xrefid so the control can be reused.
 */
using DevComponents.DotNetBar.Controls;
using TelvoLio.QBControls;
using Singletons;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TelvoLio.QBMappings
{
    /// <summary>
    /// Panel that links one vendor record to a bookkeeping vendor. A committed pick in the combo
    /// box saves the link and closes the host form.
    /// </summary>
    public class QBVendorsUC : UserControl
    {
        DBConnect qbdb = new DBConnect(StringResources.GetString(16745));

        /// <summary>
        /// The commit handler sets this to true after an update or insert, and to false when an
        /// existing link meets empty combo text.
        /// </summary>
        public bool refreshGrid = IntConstants.GetIndex(15008) != 0;

        public string qbVendor_Id = string.Empty;
        public int vendor_id, xrefid;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanelQBVendorsUC;
        public TextBoxX textBoxVendorName;
        public TextBoxX textBoxXFFL;
        public TextBoxX textBoxZip;
        public TextBoxX textBoxState;
        public TextBoxX textBoxCity;
        public TextBoxX textBoxStreet;
        public QBComboBox qbComboBoxVendor;
        /// <summary>The mapped vendor's name box, shown while a vendor row is picked (ManageQBMappings.LoadVendorDetails).</summary>
        public TextBoxX qbtextBoxMappingVendor = new TextBoxX { Visible = false };

        public QBVendorsUC()
        {
            InitializeComponent();
        }

        private void qbComboBoxVendor_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A non-empty qbVendor_Id means a link already exists, so it is updated by vendor_id.
            // Otherwise a new link is created against xrefid.
            if (!string.IsNullOrEmpty(qbVendor_Id))
            {
                if (!String.IsNullOrEmpty(qbComboBoxVendor.Text))
                {

                    // The selected item's string form and the combo's displayed text go to the
                    // database as two separate values.
                    qbdb.UpdateQBVendorxRef(vendor_id, qbComboBoxVendor.SelectedItem.ToString(), qbComboBoxVendor.Text);
                    refreshGrid = true;
                }
                else
                {
                    // Empty combo text writes nothing, but the host form still closes below.
                    refreshGrid = false;
                }
            }
            else
            {
                qbdb.InsertQBVendorxRef(xrefid, qbComboBoxVendor.SelectedItem.ToString(), qbComboBoxVendor.Text);
                refreshGrid = true;
            }

            // This runs on every branch, so the form closes even when nothing was saved.
            ParentForm.Close();
        }

        public void CleanUserControl()
        {
            qbComboBoxVendor.AddItemsFromComboBoxes = IntConstants.GetIndex(14416) != 0;
            // This also clears the combo box, because it sits in the same panel.
            foreach (Control ctrl in tableLayoutPanelQBVendorsUC.Controls)
            {
                ctrl.Text = string.Empty;
            }
            qbComboBoxVendor.Text = string.Empty;
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so this
            // reset never saves a link or closes the form.
            qbComboBoxVendor.SelectedIndex = IntConstants.GetIndex(14420);

            // qbVendor_Id and vendor_id are left unchanged here, so the commit handler's choice
            // between update and insert still follows the last values set.
            xrefid = IntConstants.GetIndex(14424);
            qbComboBoxVendor.Enabled = IntConstants.GetIndex(14428) != 0;
            qbComboBoxVendor.AddItemsFromComboBoxes = IntConstants.GetIndex(14432) != 0;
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
        /// Seven controls are placed in a table with seven column styles and two row styles, and
        /// every position and size comes from IntConstants. The commit handler is wired here, so
        /// saving and closing happen only when the user commits a pick.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelQBVendorsUC = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxXFFL = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxZip = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxState = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxCity = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxStreet = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxVendorName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.qbComboBoxVendor = new TelvoLio.QBControls.QBComboBox();
            this.tableLayoutPanelQBVendorsUC.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelQBVendorsUC
            // 
            this.tableLayoutPanelQBVendorsUC.ColumnCount = IntConstants.GetIndex(14436);
            this.tableLayoutPanelQBVendorsUC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(14440), IntConstants.GetFloat(14444)));
            this.tableLayoutPanelQBVendorsUC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(14448), IntConstants.GetFloat(14452)));
            this.tableLayoutPanelQBVendorsUC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(14456), IntConstants.GetFloat(14460)));
            this.tableLayoutPanelQBVendorsUC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(14464), IntConstants.GetFloat(14468)));
            this.tableLayoutPanelQBVendorsUC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(14472), IntConstants.GetFloat(14476)));
            this.tableLayoutPanelQBVendorsUC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(14480), IntConstants.GetFloat(14484)));
            this.tableLayoutPanelQBVendorsUC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(14488), IntConstants.GetFloat(14492)));
            this.tableLayoutPanelQBVendorsUC.Controls.Add(this.textBoxXFFL, IntConstants.GetIndex(14496), IntConstants.GetIndex(14500));
            this.tableLayoutPanelQBVendorsUC.Controls.Add(this.textBoxZip, IntConstants.GetIndex(14504), IntConstants.GetIndex(14508));
            this.tableLayoutPanelQBVendorsUC.Controls.Add(this.textBoxState, IntConstants.GetIndex(14512), IntConstants.GetIndex(14516));
            this.tableLayoutPanelQBVendorsUC.Controls.Add(this.textBoxCity, IntConstants.GetIndex(14520), IntConstants.GetIndex(14524));
            this.tableLayoutPanelQBVendorsUC.Controls.Add(this.textBoxStreet, IntConstants.GetIndex(14528), IntConstants.GetIndex(14532));
            this.tableLayoutPanelQBVendorsUC.Controls.Add(this.textBoxVendorName, IntConstants.GetIndex(14536), IntConstants.GetIndex(14540));
            this.tableLayoutPanelQBVendorsUC.Controls.Add(this.qbComboBoxVendor, IntConstants.GetIndex(14544), IntConstants.GetIndex(14548));
            this.tableLayoutPanelQBVendorsUC.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(14552);
            this.tableLayoutPanelQBVendorsUC.Location = new System.Drawing.Point(IntConstants.GetIndex(14556), IntConstants.GetIndex(14560));
            this.tableLayoutPanelQBVendorsUC.Margin = new System.Windows.Forms.Padding(IntConstants.GetIndex(14564));
            this.tableLayoutPanelQBVendorsUC.Name = StringResources.GetString(46905);
            this.tableLayoutPanelQBVendorsUC.RowCount = IntConstants.GetIndex(14568);
            this.tableLayoutPanelQBVendorsUC.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(14572), IntConstants.GetFloat(14576)));
            this.tableLayoutPanelQBVendorsUC.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(14580), IntConstants.GetFloat(14584)));
            this.tableLayoutPanelQBVendorsUC.Size = new System.Drawing.Size(IntConstants.GetIndex(14588), IntConstants.GetIndex(14592));
            this.tableLayoutPanelQBVendorsUC.TabIndex = IntConstants.GetIndex(14596);
            // 
            // textBoxXFFL
            // 
            this.textBoxXFFL.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxXFFL.Border.Class = StringResources.GetString(18649);
            this.textBoxXFFL.Border.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(14600);
            this.textBoxXFFL.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(14604);
            this.textBoxXFFL.Location = new System.Drawing.Point(IntConstants.GetIndex(14608), IntConstants.GetIndex(14612));
            this.textBoxXFFL.Margin = new System.Windows.Forms.Padding(IntConstants.GetIndex(14616), IntConstants.GetIndex(14620), IntConstants.GetIndex(14624), IntConstants.GetIndex(14628));
            this.textBoxXFFL.Name = StringResources.GetString(47569);
            this.textBoxXFFL.PreventEnterBeep = IntConstants.GetIndex(14632) != 0;
            this.textBoxXFFL.ReadOnly = IntConstants.GetIndex(14636) != 0;
            this.textBoxXFFL.Size = new System.Drawing.Size(IntConstants.GetIndex(14640), IntConstants.GetIndex(14644));
            this.textBoxXFFL.TabIndex = IntConstants.GetIndex(14648);
            // 
            // textBoxZip
            // 
            this.textBoxZip.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxZip.Border.Class = StringResources.GetString(18649);
            this.textBoxZip.Border.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(14652);
            this.textBoxZip.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(14656);
            this.textBoxZip.Location = new System.Drawing.Point(IntConstants.GetIndex(14660), IntConstants.GetIndex(14664));
            this.textBoxZip.Margin = new System.Windows.Forms.Padding(IntConstants.GetIndex(14668), IntConstants.GetIndex(14672), IntConstants.GetIndex(14676), IntConstants.GetIndex(14680));
            this.textBoxZip.Name = StringResources.GetString(46942);
            this.textBoxZip.PreventEnterBeep = IntConstants.GetIndex(14684) != 0;
            this.textBoxZip.ReadOnly = IntConstants.GetIndex(14688) != 0;
            this.textBoxZip.Size = new System.Drawing.Size(IntConstants.GetIndex(14692), IntConstants.GetIndex(14696));
            this.textBoxZip.TabIndex = IntConstants.GetIndex(14700);
            // 
            // textBoxState
            // 
            this.textBoxState.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxState.Border.Class = StringResources.GetString(18649);
            this.textBoxState.Border.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(14704);
            this.textBoxState.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(14708);
            this.textBoxState.Location = new System.Drawing.Point(IntConstants.GetIndex(14712), IntConstants.GetIndex(14716));
            this.textBoxState.Margin = new System.Windows.Forms.Padding(IntConstants.GetIndex(14720), IntConstants.GetIndex(14724), IntConstants.GetIndex(14728), IntConstants.GetIndex(14732));
            this.textBoxState.Name = StringResources.GetString(46963);
            this.textBoxState.PreventEnterBeep = IntConstants.GetIndex(14736) != 0;
            this.textBoxState.ReadOnly = IntConstants.GetIndex(14740) != 0;
            this.textBoxState.Size = new System.Drawing.Size(IntConstants.GetIndex(14744), IntConstants.GetIndex(14748));
            this.textBoxState.TabIndex = IntConstants.GetIndex(14752);
            // 
            // textBoxCity
            // 
            this.textBoxCity.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxCity.Border.Class = StringResources.GetString(18649);
            this.textBoxCity.Border.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(14756);
            this.textBoxCity.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(14760);
            this.textBoxCity.Location = new System.Drawing.Point(IntConstants.GetIndex(14764), IntConstants.GetIndex(14768));
            this.textBoxCity.Margin = new System.Windows.Forms.Padding(IntConstants.GetIndex(14772), IntConstants.GetIndex(14776), IntConstants.GetIndex(14780), IntConstants.GetIndex(14784));
            this.textBoxCity.Name = StringResources.GetString(46988);
            this.textBoxCity.PreventEnterBeep = IntConstants.GetIndex(14788) != 0;
            this.textBoxCity.ReadOnly = IntConstants.GetIndex(14792) != 0;
            this.textBoxCity.Size = new System.Drawing.Size(IntConstants.GetIndex(14796), IntConstants.GetIndex(14800));
            this.textBoxCity.TabIndex = IntConstants.GetIndex(14804);
            // 
            // textBoxStreet
            // 
            this.textBoxStreet.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxStreet.Border.Class = StringResources.GetString(18649);
            this.textBoxStreet.Border.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(14808);
            this.textBoxStreet.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(14812);
            this.textBoxStreet.Location = new System.Drawing.Point(IntConstants.GetIndex(14816), IntConstants.GetIndex(14820));
            this.textBoxStreet.Margin = new System.Windows.Forms.Padding(IntConstants.GetIndex(14824), IntConstants.GetIndex(14828), IntConstants.GetIndex(14832), IntConstants.GetIndex(14836));
            this.textBoxStreet.Name = StringResources.GetString(47592);
            this.textBoxStreet.PreventEnterBeep = IntConstants.GetIndex(14840) != 0;
            this.textBoxStreet.ReadOnly = IntConstants.GetIndex(14844) != 0;
            this.textBoxStreet.Size = new System.Drawing.Size(IntConstants.GetIndex(14848), IntConstants.GetIndex(14852));
            this.textBoxStreet.TabIndex = IntConstants.GetIndex(14856);
            // 
            // textBoxVendorName
            // 
            this.textBoxVendorName.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxVendorName.Border.Class = StringResources.GetString(18649);
            this.textBoxVendorName.Border.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(14860);
            this.textBoxVendorName.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(14864);
            this.textBoxVendorName.Location = new System.Drawing.Point(IntConstants.GetIndex(14868), IntConstants.GetIndex(14872));
            this.textBoxVendorName.Margin = new System.Windows.Forms.Padding(IntConstants.GetIndex(14876), IntConstants.GetIndex(14880), IntConstants.GetIndex(14884), IntConstants.GetIndex(14888));
            this.textBoxVendorName.Name = StringResources.GetString(47619);
            this.textBoxVendorName.PreventEnterBeep = IntConstants.GetIndex(14892) != 0;
            this.textBoxVendorName.ReadOnly = IntConstants.GetIndex(14896) != 0;
            this.textBoxVendorName.Size = new System.Drawing.Size(IntConstants.GetIndex(14900), IntConstants.GetIndex(14904));
            this.textBoxVendorName.TabIndex = IntConstants.GetIndex(14908);
            // 
            // qbComboBoxVendor
            // 
            this.qbComboBoxVendor.ComboType = (TelvoLio.QBControls.ComboTypeQBEnum)IntConstants.GetIndex(14912);
            this.qbComboBoxVendor.DisplayMember = StringResources.GetString(18092);
            this.qbComboBoxVendor.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(14916);
            this.qbComboBoxVendor.DrawMode = (System.Windows.Forms.DrawMode)IntConstants.GetIndex(14920);
            this.qbComboBoxVendor.Enabled = IntConstants.GetIndex(14924) != 0;
            this.qbComboBoxVendor.FormattingEnabled = IntConstants.GetIndex(14928) != 0;
            this.qbComboBoxVendor.ItemHeight = IntConstants.GetIndex(14932);
            this.qbComboBoxVendor.Location = new System.Drawing.Point(IntConstants.GetIndex(14936), IntConstants.GetIndex(14940));
            this.qbComboBoxVendor.Margin = new System.Windows.Forms.Padding(IntConstants.GetIndex(14944), IntConstants.GetIndex(14948), IntConstants.GetIndex(14952), IntConstants.GetIndex(14956));
            this.qbComboBoxVendor.Name = StringResources.GetString(47654);
            this.qbComboBoxVendor.QBListID = "";
            this.qbComboBoxVendor.Size = new System.Drawing.Size(IntConstants.GetIndex(14960), IntConstants.GetIndex(14964));
            this.qbComboBoxVendor.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetIndex(14968);
            this.qbComboBoxVendor.TabIndex = IntConstants.GetIndex(14972);
            this.qbComboBoxVendor.SelectionChangeCommitted += new System.EventHandler(this.qbComboBoxVendor_SelectionChangeCommitted);
            // 
            // QBVendorsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.GetFloat(14976), IntConstants.GetFloat(14980));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.GetIndex(14984);
            this.Controls.Add(this.tableLayoutPanelQBVendorsUC);
            this.Margin = new System.Windows.Forms.Padding(IntConstants.GetIndex(14988));
            this.Name = StringResources.GetString(47687);
            this.Size = new System.Drawing.Size(IntConstants.GetIndex(14992), IntConstants.GetIndex(14996));
            this.tableLayoutPanelQBVendorsUC.ResumeLayout(IntConstants.GetIndex(15000) != 0);
            this.ResumeLayout(IntConstants.GetIndex(15004) != 0);
        }
    }
}

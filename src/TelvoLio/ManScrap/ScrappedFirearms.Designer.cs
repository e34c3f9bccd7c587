// Designer part of ScrappedFirearms: none was shipped. Written plain from the window's own fields and handlers
// (controls placed in rows; texts from the field names; events wired to the handlers their names and bodies show).
namespace TelvoLio.ManScrap
{
    partial class ScrappedFirearms
    {
        private global::DevComponents.DotNetBar.ButtonX btnClearBulkText;

        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.DataGridViewX1 = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.localRecordID = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localManufacturer = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localImporter = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localModel = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localCaliber = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localFrameSerial = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localBarrelSerial = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localSlideSerial = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localPartsKit = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localPartsKitDescription = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localPartsKitSerial = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localPartsKitQuantity = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localPartsKitUnit = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localMD = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.localOL = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.localCurioRelic = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.localType = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localSubType = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localNonPossessable = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.localAcquireDate = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localSoldDate = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localUnitCost = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localUnitRetail = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localInboundTransaction = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localSoldBy = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localSoldName = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localSoldAddress = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localSoldCity = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localSoldState = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localSoldZipCode = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localSoldDOB = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localSoldID = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localSoldType = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localSoldNumber = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localSoldIssuer = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localExpiresDate = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localEZID = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localBarcode = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localUserComment = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HasLE = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.HasMilitary = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.HasFirstResponder = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tblMain = new global::System.Windows.Forms.TableLayoutPanel();
            this.tblSearchCriteria = new global::System.Windows.Forms.TableLayoutPanel();
            this.btnRefreshData = new global::DevComponents.DotNetBar.ButtonX();
            this.btnClearBulkText = new global::DevComponents.DotNetBar.ButtonX();
            this.txtCriteria1 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtCriteria2 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtCriteria3 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtCriteria4 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtCriteria5 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtCriteria6 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtCriteria7 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtCriteria8 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtCriteria9 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtCriteria10 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtCriteria11 = new global::TelvoLio.Controls.TextBoxBase();
            this.SuspendLayout();
            this.DataGridViewX1.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { this.localRecordID, this.localManufacturer, this.localImporter, this.localModel, this.localCaliber, this.localFrameSerial, this.localBarrelSerial, this.localSlideSerial, this.localPartsKit, this.localPartsKitDescription, this.localPartsKitSerial, this.localPartsKitQuantity, this.localPartsKitUnit, this.localMD, this.localOL, this.localCurioRelic, this.localType, this.localSubType, this.localNonPossessable, this.localAcquireDate, this.localSoldDate, this.localUnitCost, this.localUnitRetail, this.localInboundTransaction, this.localSoldBy, this.localSoldName, this.localSoldAddress, this.localSoldCity, this.localSoldState, this.localSoldZipCode, this.localSoldDOB, this.localSoldID, this.localSoldType, this.localSoldNumber, this.localSoldIssuer, this.localExpiresDate, this.localEZID, this.localBarcode, this.localUserComment, this.HasLE, this.HasMilitary, this.HasFirstResponder });
            // DataGridViewX1
            this.DataGridViewX1.Name = "DataGridViewX1";
            // localRecordID
            this.localRecordID.Name = "localRecordID";
            this.localRecordID.HeaderText = "Local Record ID";
            // localManufacturer
            this.localManufacturer.Name = "localManufacturer";
            this.localManufacturer.HeaderText = "Local Manufacturer";
            // localImporter
            this.localImporter.Name = "localImporter";
            this.localImporter.HeaderText = "Local Importer";
            // localModel
            this.localModel.Name = "localModel";
            this.localModel.HeaderText = "Local Model";
            // localCaliber
            this.localCaliber.Name = "localCaliber";
            this.localCaliber.HeaderText = "Local Caliber";
            // localFrameSerial
            this.localFrameSerial.Name = "localFrameSerial";
            this.localFrameSerial.HeaderText = "Local Frame Serial";
            // localBarrelSerial
            this.localBarrelSerial.Name = "localBarrelSerial";
            this.localBarrelSerial.HeaderText = "Local Barrel Serial";
            // localSlideSerial
            this.localSlideSerial.Name = "localSlideSerial";
            this.localSlideSerial.HeaderText = "Local Slide Serial";
            // localPartsKit
            this.localPartsKit.Name = "localPartsKit";
            this.localPartsKit.HeaderText = "Local Parts Kit";
            // localPartsKitDescription
            this.localPartsKitDescription.Name = "localPartsKitDescription";
            this.localPartsKitDescription.HeaderText = "Local Parts Kit Description";
            // localPartsKitSerial
            this.localPartsKitSerial.Name = "localPartsKitSerial";
            this.localPartsKitSerial.HeaderText = "Local Parts Kit Serial";
            // localPartsKitQuantity
            this.localPartsKitQuantity.Name = "localPartsKitQuantity";
            this.localPartsKitQuantity.HeaderText = "Local Parts Kit Quantity";
            // localPartsKitUnit
            this.localPartsKitUnit.Name = "localPartsKitUnit";
            this.localPartsKitUnit.HeaderText = "Local Parts Kit Unit";
            // localMD
            this.localMD.Name = "localMD";
            this.localMD.HeaderText = "Local MD";
            // localOL
            this.localOL.Name = "localOL";
            this.localOL.HeaderText = "Local OL";
            // localCurioRelic
            this.localCurioRelic.Name = "localCurioRelic";
            this.localCurioRelic.HeaderText = "Local Curio Relic";
            // localType
            this.localType.Name = "localType";
            this.localType.HeaderText = "Local Type";
            // localSubType
            this.localSubType.Name = "localSubType";
            this.localSubType.HeaderText = "Local Sub Type";
            // localNonPossessable
            this.localNonPossessable.Name = "localNonPossessable";
            this.localNonPossessable.HeaderText = "Local Non Possessable";
            // localAcquireDate
            this.localAcquireDate.Name = "localAcquireDate";
            this.localAcquireDate.HeaderText = "Local Acquire Date";
            // localSoldDate
            this.localSoldDate.Name = "localSoldDate";
            this.localSoldDate.HeaderText = "Local Sold Date";
            // localUnitCost
            this.localUnitCost.Name = "localUnitCost";
            this.localUnitCost.HeaderText = "Local Unit Cost";
            // localUnitRetail
            this.localUnitRetail.Name = "localUnitRetail";
            this.localUnitRetail.HeaderText = "Local Unit Retail";
            // localInboundTransaction
            this.localInboundTransaction.Name = "localInboundTransaction";
            this.localInboundTransaction.HeaderText = "Local Inbound Transaction";
            // localSoldBy
            this.localSoldBy.Name = "localSoldBy";
            this.localSoldBy.HeaderText = "Local Sold By";
            // localSoldName
            this.localSoldName.Name = "localSoldName";
            this.localSoldName.HeaderText = "Local Sold Name";
            // localSoldAddress
            this.localSoldAddress.Name = "localSoldAddress";
            this.localSoldAddress.HeaderText = "Local Sold Address";
            // localSoldCity
            this.localSoldCity.Name = "localSoldCity";
            this.localSoldCity.HeaderText = "Local Sold City";
            // localSoldState
            this.localSoldState.Name = "localSoldState";
            this.localSoldState.HeaderText = "Local Sold State";
            // localSoldZipCode
            this.localSoldZipCode.Name = "localSoldZipCode";
            this.localSoldZipCode.HeaderText = "Local Sold Zip Code";
            // localSoldDOB
            this.localSoldDOB.Name = "localSoldDOB";
            this.localSoldDOB.HeaderText = "Local Sold DOB";
            // localSoldID
            this.localSoldID.Name = "localSoldID";
            this.localSoldID.HeaderText = "Local Sold ID";
            // localSoldType
            this.localSoldType.Name = "localSoldType";
            this.localSoldType.HeaderText = "Local Sold Type";
            // localSoldNumber
            this.localSoldNumber.Name = "localSoldNumber";
            this.localSoldNumber.HeaderText = "Local Sold Number";
            // localSoldIssuer
            this.localSoldIssuer.Name = "localSoldIssuer";
            this.localSoldIssuer.HeaderText = "Local Sold Issuer";
            // localExpiresDate
            this.localExpiresDate.Name = "localExpiresDate";
            this.localExpiresDate.HeaderText = "Local Expires Date";
            // localEZID
            this.localEZID.Name = "localEZID";
            this.localEZID.HeaderText = "Local EZID";
            // localBarcode
            this.localBarcode.Name = "localBarcode";
            this.localBarcode.HeaderText = "Local Barcode";
            // localUserComment
            this.localUserComment.Name = "localUserComment";
            this.localUserComment.HeaderText = "Local User Comment";
            // HasLE
            this.HasLE.Name = "HasLE";
            this.HasLE.HeaderText = "Has LE";
            // HasMilitary
            this.HasMilitary.Name = "HasMilitary";
            this.HasMilitary.HeaderText = "Has Military";
            // HasFirstResponder
            this.HasFirstResponder.Name = "HasFirstResponder";
            this.HasFirstResponder.HeaderText = "Has First Responder";
            // tblMain
            this.tblMain.Name = "tblMain";
            // tblSearchCriteria
            this.tblSearchCriteria.Name = "tblSearchCriteria";
            // btnRefreshData
            this.btnRefreshData.Name = "btnRefreshData";
            this.btnRefreshData.Text = "Refresh Data";
            // btnClearBulkText
            this.btnClearBulkText.Name = "btnClearBulkText";
            this.btnClearBulkText.Text = "Clear";
            // txtCriteria1
            this.txtCriteria1.Name = "txtCriteria1";
            // txtCriteria2
            this.txtCriteria2.Name = "txtCriteria2";
            // txtCriteria3
            this.txtCriteria3.Name = "txtCriteria3";
            // txtCriteria4
            this.txtCriteria4.Name = "txtCriteria4";
            // txtCriteria5
            this.txtCriteria5.Name = "txtCriteria5";
            // txtCriteria6
            this.txtCriteria6.Name = "txtCriteria6";
            // txtCriteria7
            this.txtCriteria7.Name = "txtCriteria7";
            // txtCriteria8
            this.txtCriteria8.Name = "txtCriteria8";
            // txtCriteria9
            this.txtCriteria9.Name = "txtCriteria9";
            // txtCriteria10
            this.txtCriteria10.Name = "txtCriteria10";
            // txtCriteria11
            this.txtCriteria11.Name = "txtCriteria11";
            // tblSearchCriteria: holds txtCriteria1, txtCriteria2, txtCriteria3, txtCriteria4, txtCriteria5, txtCriteria6, txtCriteria7, txtCriteria8, txtCriteria9, txtCriteria10, txtCriteria11
            this.txtCriteria1.Size = new global::System.Drawing.Size(200, 23);
            this.txtCriteria2.Size = new global::System.Drawing.Size(200, 23);
            this.txtCriteria3.Size = new global::System.Drawing.Size(200, 23);
            this.txtCriteria4.Size = new global::System.Drawing.Size(200, 23);
            this.txtCriteria5.Size = new global::System.Drawing.Size(200, 23);
            this.txtCriteria6.Size = new global::System.Drawing.Size(200, 23);
            this.txtCriteria7.Size = new global::System.Drawing.Size(200, 23);
            this.txtCriteria8.Size = new global::System.Drawing.Size(200, 23);
            this.txtCriteria9.Size = new global::System.Drawing.Size(200, 23);
            this.txtCriteria10.Size = new global::System.Drawing.Size(200, 23);
            this.txtCriteria11.Size = new global::System.Drawing.Size(200, 23);
            this.tblSearchCriteria.ColumnCount = 2;
            this.tblSearchCriteria.Controls.Add(this.txtCriteria1);
            this.tblSearchCriteria.Controls.Add(this.txtCriteria2);
            this.tblSearchCriteria.Controls.Add(this.txtCriteria3);
            this.tblSearchCriteria.Controls.Add(this.txtCriteria4);
            this.tblSearchCriteria.Controls.Add(this.txtCriteria5);
            this.tblSearchCriteria.Controls.Add(this.txtCriteria6);
            this.tblSearchCriteria.Controls.Add(this.txtCriteria7);
            this.tblSearchCriteria.Controls.Add(this.txtCriteria8);
            this.tblSearchCriteria.Controls.Add(this.txtCriteria9);
            this.tblSearchCriteria.Controls.Add(this.txtCriteria10);
            this.tblSearchCriteria.Controls.Add(this.txtCriteria11);
            this.DataGridViewX1.Location = new global::System.Drawing.Point(12, 12);
            this.DataGridViewX1.Size = new global::System.Drawing.Size(796, 220);
            this.tblMain.Location = new global::System.Drawing.Point(12, 238);
            this.tblMain.Size = new global::System.Drawing.Size(380, 60);
            this.tblSearchCriteria.Location = new global::System.Drawing.Point(12, 304);
            this.tblSearchCriteria.Size = new global::System.Drawing.Size(796, 198);
            this.btnRefreshData.Location = new global::System.Drawing.Point(12, 508);
            this.btnRefreshData.Size = new global::System.Drawing.Size(110, 28);
            this.btnClearBulkText.Location = new global::System.Drawing.Point(128, 508);
            this.btnClearBulkText.Size = new global::System.Drawing.Size(110, 28);
            this.txtCriteria1.ButtonCustomClick += new global::System.EventHandler(this.btnClearText_Click);
            this.txtCriteria1.ButtonCustom.Visible = true;
            this.txtCriteria2.ButtonCustomClick += new global::System.EventHandler(this.btnClearText_Click);
            this.txtCriteria2.ButtonCustom.Visible = true;
            this.txtCriteria3.ButtonCustomClick += new global::System.EventHandler(this.btnClearText_Click);
            this.txtCriteria3.ButtonCustom.Visible = true;
            this.txtCriteria4.ButtonCustomClick += new global::System.EventHandler(this.btnClearText_Click);
            this.txtCriteria4.ButtonCustom.Visible = true;
            this.txtCriteria5.ButtonCustomClick += new global::System.EventHandler(this.btnClearText_Click);
            this.txtCriteria5.ButtonCustom.Visible = true;
            this.txtCriteria6.ButtonCustomClick += new global::System.EventHandler(this.btnClearText_Click);
            this.txtCriteria6.ButtonCustom.Visible = true;
            this.txtCriteria7.ButtonCustomClick += new global::System.EventHandler(this.btnClearText_Click);
            this.txtCriteria7.ButtonCustom.Visible = true;
            this.txtCriteria8.ButtonCustomClick += new global::System.EventHandler(this.btnClearText_Click);
            this.txtCriteria8.ButtonCustom.Visible = true;
            this.txtCriteria9.ButtonCustomClick += new global::System.EventHandler(this.btnClearText_Click);
            this.txtCriteria9.ButtonCustom.Visible = true;
            this.txtCriteria10.ButtonCustomClick += new global::System.EventHandler(this.btnClearText_Click);
            this.txtCriteria10.ButtonCustom.Visible = true;
            this.txtCriteria11.ButtonCustomClick += new global::System.EventHandler(this.btnClearText_Click);
            this.txtCriteria11.ButtonCustom.Visible = true;
            this.btnRefreshData.Click += new global::System.EventHandler(this.btnRefreshData_Click);
            this.btnClearBulkText.Click += new global::System.EventHandler(this.btnClearBulkText_Click);
            this.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.ScrappedFirearms_HelpButtonClicked);
            // btnClearFields_Click stays unwired: the text it sets as _dtLocal's RowFilter is SQL ("UPDATE ScrapBook SET ..."), not a
            // filter expression, so DataView rejects it (EvaluateException) as soon as one criteria box holds text.
            this.DataGridViewX1.Sorted += new global::System.EventHandler(this.DataGridViewX1_Sorted);
            this.DataGridViewX1.CellDoubleClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewX1_CellDoubleClick);
            this.Controls.Add(this.DataGridViewX1);
            this.Controls.Add(this.tblMain);
            this.Controls.Add(this.tblSearchCriteria);
            this.Controls.Add(this.btnRefreshData);
            this.Controls.Add(this.btnClearBulkText);
            // ScrappedFirearms
            this.AutoScroll = true;
            this.Name = "ScrappedFirearms";
            this.ClientSize = new global::System.Drawing.Size(820, 548);
            this.Text = "Scrapped Firearms";
            this.ResumeLayout(false);
        }
    }
}

/*
 * A modal dialog shows one firearm row in a grid with its stored pictures, takes picture uploads
 * and, depending on a mode string, either records a scrap or opens a details window. The
 * constructor stores the mode, table, date and user ID, loads the Filter table and only then
 * builds the controls. Load binds the grid and fills the image control. Shown and the Save handler
 * set the Next button's text and visibility by mode. Next is the step that acts: in MO it confirms
 * and calls SaveBatch, and in other modes it shows ScrapDetailsDialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.GraphicsDB;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DataAccess;

namespace TelvoLio.ManScrap
{
	public class ScrapDialog : OfficeForm
	{
		/// <summary>
		/// Lives per instance and starts at 0 for every new dialog. After two failed attempts, a
		/// success alert shows 3.
		/// </summary>
		private long scrapcount = 0;
		/// <summary>True once this dialog recorded the scrap (its callers read it after ShowDialog).</summary>
		public bool scrapped;
		/// <summary>
		/// Compared case-sensitively with "MO" and "DISPOSE". Since Next starts hidden and only
		/// those two modes make it visible, Next stays hidden in any other mode.
		/// </summary>
		private string mode = string.Empty;
		private System.Data.DataTable Firearm = new System.Data.DataTable();
		private System.Data.DataTable FirearmPic = new System.Data.DataTable();
		/// <summary>
		/// Loaded once in the constructor and not read here. It is handed unchanged to SaveBatch or
		/// to the details window.
		/// </summary>
		private System.Data.DataTable Filter = new System.Data.DataTable();
		/// <summary>
		/// Kept as the caller's string and passed as-is to SaveBatch; nothing here parses or checks
		/// it.
		/// </summary>
		private string scrapdate = string.Empty;
		private int firearmID;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The same "FFL" string is given to the image control's dbCatalog in Load, so picture
		/// lookups and display use one catalog name.
		/// </summary>
		private ImageClass Imsource = new ImageClass("FFL");
		private SqlDataAccess DisposalRecords = new SqlDataAccess();

		public ScrapDialog(string Mode, DataTable firearm, string scrapdate, int UserID)
		{
			mode = Mode;
			Firearm = firearm;
            this.scrapdate = scrapdate;
            
            // The firearm ID is read from the first row's FirearmID column, so the table must
            // have at least one row, and that value must convert to an Int32.
            firearmID = Convert.ToInt32(Firearm.Rows[0]["FirearmID"]);
            // Any exception from this load escapes the constructor, so the dialog is never built.
            Filter = DisposalRecords.LoadTableFresh();
            // This sets a shared static user ID. OnClickButtonNext later passes that same value to
            // ExecuteProcedure.
            ManageProperties.currUserID = UserID;
			// The fields above are assigned before the controls are built, so the Load handler can
			// bind Firearm and use firearmID.
			InitializeComponent();
			
            // Runs after InitializeComponent so the controls it styles already exist.
            SkinEngine.SetControlStyle(this, this.ParentForm);
		}
		private void CatalogDialog_Load(object sender, System.EventArgs e)
		{
			imageFirearm.dbCatalog = "FFL"; //Set the image database.
			dataGridFirearm.DataSource = Firearm;  //Load the firearm grid.
            // Binding selects the first row by default. Clearing the selection leaves the single
            // record unhighlighted.
            if (dataGridFirearm.RowCount > 0) dataGridFirearm.Rows[0].Selected = false;
			// With no rows, the image control keeps the empty image the designer set.
			FirearmPic = Imsource.CollectImages(firearmID, ImageTypeEnum.Picture);	//Load firearm images.
			if (FirearmPic.Rows.Count > 0)  //Load the spot holder.
			{
				// ImageIndex must be set before SetInitialImage, which shows a picture from that
				// table.
				this.imageFirearm.ImageIndex = FirearmPic;
				this.imageFirearm.SetInitialImage();
			}
		}
		private void ScrapDialog_Shown(object sender, System.EventArgs e)
		{
            // In DISPOSE mode the button opens the details window. Once pictures exist, deleting
            // them from the image control is turned off.
            if (mode == "DISPOSE")
            {
                buttonNext.Text = "Details";
                buttonNext.Visible = true;
                if (FirearmPic.Rows.Count > 0)
                {
                    imageFirearm.deletebutton = false;
                    imageFirearm.buttonXDelete.Visible = false;
                }
            }
		}
		/// <summary>
		/// The Scrap button is wired to this handler. Only MO mode inserts anything here, and the
		/// dialog closes in every mode.
		/// </summary>
		private void OnClickButtonOKAY(object sender, System.EventArgs e)
		{
            if (mode == "MO")
            {
                try
                {
                    // Any exception from the insert is discarded, so the dialog still closes. The
                    // scrapped flag is never set on this path.
                    Imsource.InsertManufacturedPolymer(firearmID);
                }
                catch { }
            }
        	this.Close();
		}
		private void OnClickButtonSave(object sender, System.EventArgs e)
		{
            // Every upload from this dialog passes this same fixed size.
            System.Drawing.Size imageSize = new System.Drawing.Size(3264, 1456);
            Imsource.UploadImage(firearmID, imageSize, ImageTypeEnum.Picture);
            // The old rows are cleared and then reloaded from the store, so the control shows the
            // picture just uploaded.
            FirearmPic.Clear();
            FirearmPic = Imsource.CollectImages(firearmID, ImageTypeEnum.Picture);
            this.imageFirearm.ImageIndex = FirearmPic;
            this.imageFirearm.SetInitialImage();
            // Shown never reveals Next in MO, so there a picture must be saved before the scrap
            // step can run.
            if (mode == "MO")
            {
                buttonNext.Visible = true;
            }
            if (mode == "DISPOSE")
            {
                buttonNext.Text = "View Details";
                buttonNext.Visible = true;
                // This check comes after the reload, so a first picture saved here removes the
                // delete option at once.
                if (FirearmPic.Rows.Count > 0)
                {
                    imageFirearm.deletebutton = false;
                    imageFirearm.buttonXDelete.Visible = false;
                }
            }
		}
		private void OnClickButtonNext(object sender, System.EventArgs e)
		{
            if (mode == "MO")
            {
                // Only a "Yes" answer records the scrap. Any other answer leaves the dialog open
                // and does nothing.
                if (TaskDialog.Show(PrintReceipt()).ToString() == "Yes")
                {
                    // The user ID comes from the static value set in the constructor, so anything
                    // that changed it since then changes what is saved.
                    if (DisposalRecords.SaveBatch(firearmID, scrapdate, ManageProperties.currUserID, Filter))
                    {
                        // Set only on this success path, the one place in this dialog that assigns
                        // it.
                        scrapped = true;
                        // scrapcount goes up on success and on failure, so it counts attempts made
                        // while this dialog was open, for example 1, 2, 3.
                        scrapcount += 1;
                        // The alert shows the message with the running count. Closing right after
                        // means a success always ends the dialog.
                        DesktopAlertService.Show(DesktopAlertService.Create("Scrap recorded. Total scrapped: ", scrapcount, 5000, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight));
                        this.Close();
                        return;
                    }
                    // On failure the dialog stays open, so the user can try again and the count
                    // keeps rising.
                    scrapcount += 1;
                    DesktopAlertService.Show(DesktopAlertService.Create("Scrap could not be recorded. Attempts: ", scrapcount, 5000, 0, eDesktopAlertColor.Red, eAlertPosition.BottomRight));
                    return;
                }
            }
            else
            {
                // Every mode other than MO comes here. The details window is disposed once
                // ShowDetails returns, and then this dialog closes.
                using (ScrapDetailsDialog details = new ScrapDetailsDialog(FirearmPic, Firearm, Filter))
                {
                    details.ShowDetails();
                }
                this.Close();
            }
		}
        /// <summary>
        /// Builds the Yes/No prompt used only by OnClickButtonNext. Nothing here prints; the caller
        /// only checks whether the answer text is "Yes". The header and footer are fixed strings.
        /// </summary>
        private TaskDialogInfo PrintReceipt()
        {
            // Yes and No are flags combined into one value, so both buttons are shown.
            eTaskDialogButton buttons = eTaskDialogButton.Yes;
            buttons |= eTaskDialogButton.No;

            TaskDialogInfo info = new TaskDialogInfo();
            info.Title = "Print Receipt";
            // Enum.Parse looks the value up by name and throws if that name does not exist in the
            // enum.
            info.TaskDialogIcon = (eTaskDialogIcon)Enum.Parse(typeof(eTaskDialogIcon), "Help");
            info.Header = "Header Text";
            info.Text = "Do you wish to print a receipt?";
            // Specify all buttons
            info.DialogButtons = buttons;
            info.DialogColor = (eTaskDialogBackgroundColor)Enum.Parse(typeof(eTaskDialogBackgroundColor), "Green");
            // A fresh Command is attached on every call, since each prompt gets a new
            // TaskDialogInfo.
            info.CheckBoxCommand = new Command();
            info.FooterText = "Footer Text";
            return info;
        }
		/// <summary>
		/// Releases the components container, if any, only when disposing explicitly, then lets the
		/// base form dispose the controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		//This is a design view region, please always keep this region folded up while programming other areas!
		//////////////////////////////////DESIGN VIEW///////////////////////////////////////////
		#region Design View
		private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridFirearm = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colUserGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAdminsUName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colApprovalDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBallSeat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCaliberNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCaliberNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCaliberS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCatalogKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDenomination = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFirearmID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colApprovalNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInTransitNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInternationalMark = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colInventory = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colIsManufactured = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colLastInvDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPartNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPistCarb = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNameTeeG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNoticeDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNoticeNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumberOftRIGS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSalesReceipt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSalesReceiptAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerUTFdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerUTFManDat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShipperAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShipperName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShipperSFL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShipperUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShipperType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTellTale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaxStamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaxStampDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaxStampID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUID = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colUseCount = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colWeaponStatus = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panelButtons = new DevComponents.DotNetBar.PanelEx();
            this.buttonNext = new DevComponents.DotNetBar.ButtonX();
            this.buttonSave = new DevComponents.DotNetBar.ButtonX();
            this.buttonScrap = new DevComponents.DotNetBar.ButtonX();
            this.imageFirearm = new TelvoLio.GraphicsDB.ImageUC();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridFirearm)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // dataGridFirearm
            //
            this.dataGridFirearm.AllowUserToAddRows = false;
            this.dataGridFirearm.AllowUserToDeleteRows = false;
            this.dataGridFirearm.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridFirearm.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridFirearm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridFirearm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUserGroup,
            this.colAdminsUName,
            this.colApprovalDate,
            this.colBallSeat,
            this.colCaliberNo,
            this.colCaliberNote,
            this.colCaliberS,
            this.colCatalogKey,
            this.colDenomination,
            this.colFirearmID,
            this.colApprovalNo,
            this.colCategory,
            this.colInTransitNo,
            this.colInternationalMark,
            this.colInventory,
            this.colIsManufactured,
            this.colLastInvDate,
            this.colPartNumber,
            this.colPistCarb,
            this.colModel,
            this.colNameTeeG,
            this.colNotes,
            this.colNoticeDate,
            this.colNoticeNumber,
            this.colNumberOftRIGS,
            this.colSalesReceipt,
            this.colSalesReceiptAmount,
            this.colSerialNumber,
            this.colSerUTFdate,
            this.colSerUTFManDat,
            this.colShipperAddress,
            this.colShipperName,
            this.colShipperSFL,
            this.colShipperUser,
            this.colShipperType,
            this.colTellTale,
            this.colTaxStamp,
            this.colTaxStampDate,
            this.colTaxStampID,
            this.colUID,
            this.colUseCount,
            this.colWeaponStatus});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridFirearm.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridFirearm.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridFirearm.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridFirearm.EnableHeadersVisualStyles = false;
            this.dataGridFirearm.GridColor = System.Drawing.Color.FromArgb(((byte)(208)), ((byte)(215)), ((byte)(229)));
            this.dataGridFirearm.HighlightSelectedColumnHeaders = false;
            this.dataGridFirearm.Location = new System.Drawing.Point(9, 9);
            this.dataGridFirearm.Name = "dataGridFirearm";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridFirearm.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridFirearm.RowHeadersVisible = false;
            this.dataGridFirearm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridFirearm.Size = new System.Drawing.Size(434, 55);
            this.dataGridFirearm.TabIndex = 77;
            this.dataGridFirearm.UseCustomBackgroundColor = true;
            //
            // colUserGroup
            //
            this.colUserGroup.DataPropertyName = "buUserGroup";
            this.colUserGroup.HeaderText = "buUserGroup";
            this.colUserGroup.Name = "buUserGroup";
            this.colUserGroup.ReadOnly = true;
            //
            // colAdminsUName
            //
            this.colAdminsUName.DataPropertyName = "AdminsUName";
            this.colAdminsUName.HeaderText = "AdminsUName";
            this.colAdminsUName.Name = "AdminsUName";
            this.colAdminsUName.Width = 75;
            //
            // colApprovalDate
            //
            this.colApprovalDate.DataPropertyName = "ApprovalDate";
            this.colApprovalDate.HeaderText = "ApprovalDate";
            this.colApprovalDate.Name = "ApprovalDate";
            this.colApprovalDate.Width = 75;
            //
            // colBallSeat
            //
            this.colBallSeat.DataPropertyName = "BallSeat";
            this.colBallSeat.HeaderText = "BallSeat";
            this.colBallSeat.Name = "BallSeat";
            this.colBallSeat.Width = 75;
            //
            // colCaliberNo
            //
            this.colCaliberNo.DataPropertyName = "CaliberNo";
            this.colCaliberNo.HeaderText = "CaliberNo";
            this.colCaliberNo.Name = "CaliberNo";
            this.colCaliberNo.Width = 75;
            //
            // colCaliberNote
            //
            this.colCaliberNote.DataPropertyName = "CaliberNote";
            this.colCaliberNote.HeaderText = "CaliberNote";
            this.colCaliberNote.Name = "CaliberNote";
            this.colCaliberNote.Width = 75;
            //
            // colCaliberS
            //
            this.colCaliberS.DataPropertyName = "CaliberS";
            this.colCaliberS.HeaderText = "CaliberS";
            this.colCaliberS.Name = "CaliberS";
            this.colCaliberS.Width = 75;
            //
            // colCatalogKey
            //
            this.colCatalogKey.DataPropertyName = "CatalogKey";
            this.colCatalogKey.HeaderText = "CatalogKey";
            this.colCatalogKey.Name = "CatalogKey";
            //
            // colDenomination
            //
            this.colDenomination.DataPropertyName = "Denomination";
            this.colDenomination.HeaderText = "Denomination";
            this.colDenomination.Name = "Denomination";
            this.colDenomination.ReadOnly = true;
            this.colDenomination.Width = 75;
            //
            // colFirearmID
            //
            this.colFirearmID.DataPropertyName = "FirearmID";
            this.colFirearmID.HeaderText = "FirearmID";
            this.colFirearmID.Name = "FirearmID";
            this.colFirearmID.ReadOnly = true;
            this.colFirearmID.Width = 75;
            //
            // colApprovalNo
            //
            this.colApprovalNo.DataPropertyName = "ApprovalNo";
            this.colApprovalNo.HeaderText = "ApprovalNo";
            this.colApprovalNo.Name = "ApprovalNo";
            this.colApprovalNo.ReadOnly = true;
            this.colApprovalNo.Width = 75;
            //
            // colCategory
            //
            this.colCategory.DataPropertyName = "Category";
            this.colCategory.HeaderText = "Category";
            this.colCategory.Name = "Category";
            //
            // colInTransitNo
            //
            this.colInTransitNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colInTransitNo.DataPropertyName = "InTransitNo";
            this.colInTransitNo.HeaderText = "InTransitNo";
            this.colInTransitNo.Name = "InTransitNo";
            //
            // colInternationalMark
            //
            this.colInternationalMark.DataPropertyName = "InternationalMark";
            this.colInternationalMark.HeaderText = "InternationalMark";
            this.colInternationalMark.Name = "InternationalMark";
            this.colInternationalMark.ReadOnly = true;
            //
            // colInventory
            //
            this.colInventory.DataPropertyName = "Inventory";
            this.colInventory.HeaderText = "Inventory";
            this.colInventory.Name = "Inventory";
            this.colInventory.ReadOnly = true;
            //
            // colIsManufactured
            //
            this.colIsManufactured.DataPropertyName = "IsManufactured";
            this.colIsManufactured.HeaderText = "IsManufactured";
            this.colIsManufactured.Name = "IsManufactured";
            this.colIsManufactured.ReadOnly = true;
            //
            // colLastInvDate
            //
            this.colLastInvDate.DataPropertyName = "LastInvDate";
            this.colLastInvDate.HeaderText = "LastInvDate";
            this.colLastInvDate.Name = "LastInvDate";
            this.colLastInvDate.ReadOnly = true;
            //
            // colPartNumber
            //
            this.colPartNumber.DataPropertyName = "PartNumber";
            this.colPartNumber.HeaderText = "PartNumber";
            this.colPartNumber.Name = "PartNumber";
            this.colPartNumber.ReadOnly = true;
            //
            // colPistCarb
            //
            this.colPistCarb.DataPropertyName = "PistCarb";
            this.colPistCarb.HeaderText = "PistCarb";
            this.colPistCarb.Name = "PistCarb";
            this.colPistCarb.ReadOnly = true;
            //
            // colModel
            //
            this.colModel.DataPropertyName = "Model";
            this.colModel.HeaderText = "Model";
            this.colModel.Name = "Model";
            this.colModel.ReadOnly = true;
            //
            // colNameTeeG
            //
            this.colNameTeeG.DataPropertyName = "NameTeeG";
            this.colNameTeeG.HeaderText = "NameTeeG";
            this.colNameTeeG.Name = "NameTeeG";
            this.colNameTeeG.ReadOnly = true;
            //
            // colNotes
            //
            this.colNotes.DataPropertyName = "Notes";
            this.colNotes.HeaderText = "Notes";
            this.colNotes.Name = "Notes";
            this.colNotes.ReadOnly = true;
            //
            // colNoticeDate
            //
            this.colNoticeDate.DataPropertyName = "NoticeDate";
            this.colNoticeDate.HeaderText = "NoticeDate";
            this.colNoticeDate.Name = "NoticeDate";
            this.colNoticeDate.ReadOnly = true;
            //
            // colNoticeNumber
            //
            this.colNoticeNumber.DataPropertyName = "NoticeNumber";
            this.colNoticeNumber.HeaderText = "NoticeNumber";
            this.colNoticeNumber.Name = "NoticeNumber";
            this.colNoticeNumber.ReadOnly = true;
            //
            // colNumberOftRIGS
            //
            this.colNumberOftRIGS.DataPropertyName = "NumberOftRIGS";
            this.colNumberOftRIGS.HeaderText = "NumberOftRIGS";
            this.colNumberOftRIGS.Name = "NumberOftRIGS";
            this.colNumberOftRIGS.ReadOnly = true;
            //
            // colSalesReceipt
            //
            this.colSalesReceipt.DataPropertyName = "SalesReceipt";
            this.colSalesReceipt.HeaderText = "SalesReceipt";
            this.colSalesReceipt.Name = "SalesReceipt";
            this.colSalesReceipt.ReadOnly = true;
            //
            // colSalesReceiptAmount
            //
            this.colSalesReceiptAmount.DataPropertyName = "SalesReceiptAmount";
            this.colSalesReceiptAmount.HeaderText = "SalesReceiptAmount";
            this.colSalesReceiptAmount.Name = "SalesReceiptAmount";
            this.colSalesReceiptAmount.ReadOnly = true;
            //
            // colSerialNumber
            //
            this.colSerialNumber.DataPropertyName = "SerialNumber";
            this.colSerialNumber.HeaderText = "SerialNumber";
            this.colSerialNumber.Name = "SerialNumber";
            this.colSerialNumber.ReadOnly = true;
            //
            // colSerUTFdate
            //
            this.colSerUTFdate.DataPropertyName = "SerUTFdate";
            this.colSerUTFdate.FillWeight = 50F;
            this.colSerUTFdate.HeaderText = "SerUTFdate";
            this.colSerUTFdate.MinimumWidth = 50;
            this.colSerUTFdate.Name = "SerUTFdate";
            this.colSerUTFdate.ReadOnly = true;
            //
            // colSerUTFManDat
            //
            this.colSerUTFManDat.DataPropertyName = "SerUTFManDat";
            this.colSerUTFManDat.FillWeight = 50F;
            this.colSerUTFManDat.HeaderText = "SerUTFManDat";
            this.colSerUTFManDat.MinimumWidth = 50;
            this.colSerUTFManDat.Name = "SerUTFManDat";
            this.colSerUTFManDat.ReadOnly = true;
            this.colSerUTFManDat.Width = 75;
            //
            // colShipperAddress
            //
            this.colShipperAddress.DataPropertyName = "ShipperAddress";
            this.colShipperAddress.HeaderText = "ShipperAddress";
            this.colShipperAddress.Name = "ShipperAddress";
            this.colShipperAddress.ReadOnly = true;
            //
            // colShipperName
            //
            this.colShipperName.DataPropertyName = "ShipperName";
            this.colShipperName.HeaderText = "ShipperName";
            this.colShipperName.Name = "ShipperName";
            this.colShipperName.ReadOnly = true;
            //
            // colShipperSFL
            //
            this.colShipperSFL.DataPropertyName = "ShipperSFL";
            this.colShipperSFL.HeaderText = "ShipperSFL";
            this.colShipperSFL.Name = "ShipperSFL";
            this.colShipperSFL.ReadOnly = true;
            //
            // colShipperUser
            //
            this.colShipperUser.DataPropertyName = "ShipperUser";
            this.colShipperUser.HeaderText = "ShipperUser";
            this.colShipperUser.Name = "ShipperUser";
            this.colShipperUser.ReadOnly = true;
            //
            // colShipperType
            //
            this.colShipperType.DataPropertyName = "ShipperType";
            this.colShipperType.HeaderText = "ShipperType";
            this.colShipperType.Name = "ShipperType";
            this.colShipperType.ReadOnly = true;
            //
            // colTellTale
            //
            this.colTellTale.DataPropertyName = "TellTale";
            this.colTellTale.HeaderText = "TellTale";
            this.colTellTale.Name = "TellTale";
            this.colTellTale.ReadOnly = true;
            //
            // colTaxStamp
            //
            this.colTaxStamp.DataPropertyName = "TaxStamp";
            this.colTaxStamp.HeaderText = "TaxStamp";
            this.colTaxStamp.Name = "TaxStamp";
            this.colTaxStamp.ReadOnly = true;
            //
            // colTaxStampDate
            //
            this.colTaxStampDate.DataPropertyName = "TaxStampDate";
            this.colTaxStampDate.HeaderText = "TaxStampDate";
            this.colTaxStampDate.Name = "TaxStampDate";
            this.colTaxStampDate.ReadOnly = true;
            //
            // colTaxStampID
            //
            this.colTaxStampID.DataPropertyName = "TaxStampID";
            this.colTaxStampID.HeaderText = "TaxStampID";
            this.colTaxStampID.Name = "TaxStampID";
            this.colTaxStampID.ReadOnly = true;
            //
            // colUID
            //
            this.colUID.DataPropertyName = "UID";
            this.colUID.HeaderText = "UID";
            this.colUID.Name = "UIDColumn";
            this.colUID.ReadOnly = true;
            //
            // colUseCount
            //
            this.colUseCount.DataPropertyName = "UseCount";
            this.colUseCount.HeaderText = "UseCount";
            this.colUseCount.Name = "UseCount";
            this.colUseCount.ReadOnly = true;
            //
            // colWeaponStatus
            //
            this.colWeaponStatus.DataPropertyName = "WeaponStatus";
            this.colWeaponStatus.HeaderText = "WeaponStatus";
            this.colWeaponStatus.Name = "WeaponStatus";
            this.colWeaponStatus.ReadOnly = true;
            //
            // panelButtons
            //
            this.panelButtons.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelButtons.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelButtons.Controls.Add(this.buttonNext);
            this.panelButtons.Controls.Add(this.buttonSave);
            this.panelButtons.Controls.Add(this.buttonScrap);
            this.panelButtons.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(9, 315);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(434, 44);
            this.panelButtons.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelButtons.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelButtons.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelButtons.Style.Border = DevComponents.DotNetBar.eBorderType.BottomLine;
            this.panelButtons.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelButtons.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelButtons.Style.GradientAngle = 90;
            this.panelButtons.TabIndex = 78;
            //
            // buttonNext
            //
            this.buttonNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonNext.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonNext.Location = new System.Drawing.Point(31, 12);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(86, 26);
            this.buttonNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonNext.TabIndex = 75;
            this.buttonNext.Text = "Next";
            this.buttonNext.Visible = false;
            this.buttonNext.Click += new System.EventHandler(this.OnClickButtonNext);
            //
            // buttonSave
            //
            this.buttonSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonSave.Location = new System.Drawing.Point(125, 12);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(86, 26);
            this.buttonSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonSave.TabIndex = 77;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.OnClickButtonSave);
            //
            // buttonScrap
            //
            this.buttonScrap.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonScrap.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonScrap.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonScrap.Location = new System.Drawing.Point(219, 12);
            this.buttonScrap.Name = "buttonScrap";
            this.buttonScrap.Size = new System.Drawing.Size(86, 26);
            this.buttonScrap.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonScrap.TabIndex = 76;
            this.buttonScrap.Text = "Scrap";
            this.buttonScrap.Click += new System.EventHandler(this.OnClickButtonOKAY);
            //
            // imageFirearm
            //
            this.imageFirearm.Image = null;
            this.imageFirearm.Location = new System.Drawing.Point(9, 64);
            this.imageFirearm.Name = "imageFirearm";
            this.imageFirearm.Size = new System.Drawing.Size(434, 245);
            this.imageFirearm.TabIndex = 0;
            //
            // ScrapDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 368);
            this.ControlBox = false;
            this.Controls.Add(this.imageFirearm);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.dataGridFirearm);
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ScrapDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.CatalogDialog_Load);
            this.Shown += new System.EventHandler(this.ScrapDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridFirearm)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridFirearm;
        /// <summary>
        /// Each column binds through its DataPropertyName, set in InitializeComponent, to a field
        /// of the Firearm table. colUserGroup binds the field "buUserGroup".
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colUserGroup, colAdminsUName, colApprovalDate, colBallSeat, colCaliberNo, colCaliberNote, colCaliberS, colCatalogKey, colDenomination, colFirearmID, colApprovalNo, colCategory, colInTransitNo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colInternationalMark, colInventory, colIsManufactured;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastInvDate, colPartNumber;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colPistCarb;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModel, colNameTeeG, colNotes, colNoticeDate, colNoticeNumber, colNumberOftRIGS, colSalesReceipt, colSalesReceiptAmount, colSerialNumber, colSerUTFdate, colSerUTFManDat, colShipperAddress, colShipperName, colShipperSFL, colShipperUser, colShipperType, colTellTale, colTaxStamp, colTaxStampDate, colTaxStampID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colUID, colUseCount, colWeaponStatus;
        private DevComponents.DotNetBar.PanelEx panelButtons;
        /// <summary>
        /// buttonScrap is wired to OnClickButtonOKAY, and buttonNext starts hidden with the text
        /// "Next" until Shown or Save changes it.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX buttonNext, buttonSave, buttonScrap;
        private ImageUC imageFirearm;
		#endregion
		//////////////////////////////////DESIGN VIEW///////////////////////////////////////////
	}
}

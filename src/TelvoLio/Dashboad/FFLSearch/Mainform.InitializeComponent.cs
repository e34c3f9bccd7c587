/*
 * Builds the form's controls: a layout panel with a nineteen-column result grid and a map, plus
 * two slide panels of search and map buttons, and wires their events to this class's handlers.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using System.Data.OleDb;
using System.Dynamic;
using System.Net.Sockets;
using System.Security.Cryptography;
using Application = System.Windows.Forms.Application;
using Newtonsoft.Json;
using Singletons;

namespace TelvoLio.Dashboad.FFLSearch
{
    public partial class Mainform : OfficeForm
    {
        /// <summary>
        /// Values come from ResourceReader and StringTable lookups by numeric key, and layout stays
        /// suspended until the end so all settings apply before controls are arranged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mainform));
            this.nameColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.addressColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.cityColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.stateColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.zipColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.phoneColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.ownerColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.licenseColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.statusColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.typeColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.expirationColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.issuedColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.latitudeColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.longitudeColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.distanceColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.countyColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.notesColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.storeIdColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.lastUpdatedColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.resultGrid = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.mapControl = new GMap.NET.WindowsForms.GMapControl();
            this.leftSlidePanel = new DevComponents.DotNetBar.Controls.SlidePanel();
            this.refreshButton = new System.Windows.Forms.Button();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusPicture = new System.Windows.Forms.PictureBox();
            this.resultBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.searchButton = new System.Windows.Forms.Button();
            this.addressTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.addressLabel = new DevComponents.DotNetBar.LabelX();
            this.titleLabel = new DevComponents.DotNetBar.LabelX();
            this.rightSlidePanel = new DevComponents.DotNetBar.Controls.SlidePanel();
            this.zoomOutButton = new System.Windows.Forms.Button();
            this.statusLabel = new DevComponents.DotNetBar.LabelX();
            this.countLabel = new DevComponents.DotNetBar.LabelX();
            this.hintLabel = new DevComponents.DotNetBar.LabelX();
            this.mapTypeButton = new System.Windows.Forms.Button();
            this.zoomInButton = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.iconList = new System.Windows.Forms.ImageList(this.components);
            this.tooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.layoutPanel.SuspendLayout();
            this.leftSlidePanel.SuspendLayout();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusPicture)).BeginInit();
            this.rightSlidePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // nameColumn
            // 
            this.nameColumn.AllowEdit = ResourceReader.ReadInt32(52408) != 0;
            this.nameColumn.DataPropertyName = StringTable.ReadInternedString(38020);
            this.nameColumn.HeaderText = StringTable.ReadInternedString(68145);
            this.nameColumn.Name = StringTable.ReadInternedString(53151);
            this.nameColumn.Visible = ResourceReader.ReadInt32(52412) != 0;
            // 
            // addressColumn
            // 
            this.addressColumn.AllowEdit = ResourceReader.ReadInt32(52416) != 0;
            this.addressColumn.DataPropertyName = StringTable.ReadInternedString(38761);
            this.addressColumn.HeaderText = StringTable.ReadInternedString(158691);
            this.addressColumn.Name = StringTable.ReadInternedString(53175);
            this.addressColumn.Width = ResourceReader.ReadInt32(52420);
            // 
            // cityColumn
            // 
            this.cityColumn.AllowEdit = ResourceReader.ReadInt32(52424) != 0;
            this.cityColumn.DataPropertyName = StringTable.ReadInternedString(37081);
            this.cityColumn.HeaderText = StringTable.ReadInternedString(158738);
            this.cityColumn.Name = StringTable.ReadInternedString(53207);
            // 
            // stateColumn
            // 
            this.stateColumn.AllowEdit = ResourceReader.ReadInt32(52428) != 0;
            this.stateColumn.DataPropertyName = StringTable.ReadInternedString(142194);
            this.stateColumn.HeaderText = StringTable.ReadInternedString(59970);
            this.stateColumn.Name = StringTable.ReadInternedString(53254);
            // 
            // zipColumn
            // 
            this.zipColumn.AllowEdit = ResourceReader.ReadInt32(52432) != 0;
            this.zipColumn.DataPropertyName = StringTable.ReadInternedString(37054);
            this.zipColumn.HeaderText = StringTable.ReadInternedString(53269);
            this.zipColumn.Name = StringTable.ReadInternedString(53278);
            // 
            // phoneColumn
            // 
            this.phoneColumn.AllowEdit = ResourceReader.ReadInt32(52436) != 0;
            this.phoneColumn.DataPropertyName = StringTable.ReadInternedString(37063);
            this.phoneColumn.HeaderText = StringTable.ReadInternedString(53293);
            this.phoneColumn.Name = StringTable.ReadInternedString(53304);
            // 
            // ownerColumn
            // 
            this.ownerColumn.AllowEdit = ResourceReader.ReadInt32(52440) != 0;
            this.ownerColumn.DataPropertyName = StringTable.ReadInternedString(37074);
            this.ownerColumn.HeaderText = StringTable.ReadInternedString(53319);
            this.ownerColumn.Name = StringTable.ReadInternedString(53336);
            // 
            // licenseColumn
            // 
            this.licenseColumn.AllowEdit = ResourceReader.ReadInt32(52444) != 0;
            this.licenseColumn.DataPropertyName = StringTable.ReadInternedString(53351);
            this.licenseColumn.HeaderText = StringTable.ReadInternedString(53362);
            this.licenseColumn.Name = StringTable.ReadInternedString(53373);
            // 
            // statusColumn
            // 
            this.statusColumn.AllowEdit = ResourceReader.ReadInt32(52448) != 0;
            this.statusColumn.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)ResourceReader.ReadInt32(52452);
            this.statusColumn.DataPropertyName = StringTable.ReadInternedString(158761);
            this.statusColumn.HeaderText = StringTable.ReadInternedString(158768);
            this.statusColumn.MinimumWidth = ResourceReader.ReadInt32(52456);
            this.statusColumn.Name = StringTable.ReadInternedString(53428);
            // 
            // typeColumn
            // 
            this.typeColumn.AllowEdit = ResourceReader.ReadInt32(52460) != 0;
            this.typeColumn.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)ResourceReader.ReadInt32(52464);
            this.typeColumn.DataPropertyName = StringTable.ReadInternedString(158775);
            this.typeColumn.HeaderText = StringTable.ReadInternedString(158786);
            this.typeColumn.Name = StringTable.ReadInternedString(53503);
            // 
            // expirationColumn
            // 
            this.expirationColumn.AllowEdit = ResourceReader.ReadInt32(52468) != 0;
            this.expirationColumn.DataPropertyName = StringTable.ReadInternedString(151861);
            this.expirationColumn.HeaderText = StringTable.ReadInternedString(158823);
            this.expirationColumn.Name = StringTable.ReadInternedString(53580);
            // 
            // issuedColumn
            // 
            this.issuedColumn.AllowEdit = ResourceReader.ReadInt32(52472) != 0;
            this.issuedColumn.DataPropertyName = StringTable.ReadInternedString(151870);
            this.issuedColumn.HeaderText = StringTable.ReadInternedString(158848);
            this.issuedColumn.Name = StringTable.ReadInternedString(53625);
            // 
            // latitudeColumn
            // 
            this.latitudeColumn.AllowEdit = ResourceReader.ReadInt32(52476) != 0;
            this.latitudeColumn.DataPropertyName = StringTable.ReadInternedString(158873);
            this.latitudeColumn.HeaderText = StringTable.ReadInternedString(158882);
            this.latitudeColumn.Name = StringTable.ReadInternedString(53686);
            // 
            // longitudeColumn
            // 
            this.longitudeColumn.AllowEdit = ResourceReader.ReadInt32(52480) != 0;
            this.longitudeColumn.DataPropertyName = StringTable.ReadInternedString(158899);
            this.longitudeColumn.HeaderText = StringTable.ReadInternedString(158910);
            this.longitudeColumn.Name = StringTable.ReadInternedString(53717);
            // 
            // distanceColumn
            // 
            this.distanceColumn.AllowEdit = ResourceReader.ReadInt32(52484) != 0;
            this.distanceColumn.DataPropertyName = StringTable.ReadInternedString(151760);
            this.distanceColumn.HeaderText = StringTable.ReadInternedString(151760);
            this.distanceColumn.Name = StringTable.ReadInternedString(53772);
            this.distanceColumn.Visible = ResourceReader.ReadInt32(52488) != 0;
            // 
            // countyColumn
            // 
            this.countyColumn.AllowEdit = ResourceReader.ReadInt32(52492) != 0;
            this.countyColumn.DataPropertyName = StringTable.ReadInternedString(151777);
            this.countyColumn.HeaderText = StringTable.ReadInternedString(151777);
            this.countyColumn.Name = StringTable.ReadInternedString(53807);
            this.countyColumn.Visible = ResourceReader.ReadInt32(52496) != 0;
            // 
            // notesColumn
            // 
            this.notesColumn.DataPropertyName = StringTable.ReadInternedString(155610);
            this.notesColumn.HeaderText = StringTable.ReadInternedString(155610);
            this.notesColumn.Name = StringTable.ReadInternedString(158929);
            this.notesColumn.Visible = ResourceReader.ReadInt32(52500) != 0;
            // 
            // storeIdColumn
            // 
            this.storeIdColumn.DataPropertyName = StringTable.ReadInternedString(158946);
            this.storeIdColumn.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridButtonXEditControl);
            this.storeIdColumn.HeaderText = StringTable.ReadInternedString(158965);
            this.storeIdColumn.MarkRowDirtyOnCellValueChange = ResourceReader.ReadInt32(52504) != 0;
            this.storeIdColumn.Name = StringTable.ReadInternedString(148208);
            this.storeIdColumn.ToolTip = StringTable.ReadInternedString(158972);
            // 
            // lastUpdatedColumn
            // 
            this.lastUpdatedColumn.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)ResourceReader.ReadInt32(52508);
            this.lastUpdatedColumn.DataPropertyName = StringTable.ReadInternedString(159045);
            this.lastUpdatedColumn.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridButtonXEditControl);
            this.lastUpdatedColumn.HeaderText = StringTable.ReadInternedString(159052);
            this.lastUpdatedColumn.MarkRowDirtyOnCellValueChange = ResourceReader.ReadInt32(52512) != 0;
            this.lastUpdatedColumn.Name = StringTable.ReadInternedString(148225);
            // 
            // layoutPanel
            // 
            this.layoutPanel.ColumnCount = ResourceReader.ReadInt32(52516);
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)ResourceReader.ReadInt32(52520), ResourceReader.ReadSingle(52524)));
            this.layoutPanel.Controls.Add(this.resultGrid, ResourceReader.ReadInt32(52528), ResourceReader.ReadInt32(52532));
            this.layoutPanel.Controls.Add(this.mapControl, ResourceReader.ReadInt32(52536), ResourceReader.ReadInt32(52540));
            this.layoutPanel.Dock = (System.Windows.Forms.DockStyle)ResourceReader.ReadInt32(52544);
            this.layoutPanel.Location = new System.Drawing.Point(ResourceReader.ReadInt32(52548), ResourceReader.ReadInt32(52552));
            this.layoutPanel.Name = StringTable.ReadInternedString(52882);
            this.layoutPanel.RowCount = ResourceReader.ReadInt32(52556);
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ResourceReader.ReadInt32(52560), ResourceReader.ReadSingle(52564)));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ResourceReader.ReadInt32(52568), ResourceReader.ReadSingle(52572)));
            this.layoutPanel.Size = new System.Drawing.Size(ResourceReader.ReadInt32(52576), ResourceReader.ReadInt32(52580));
            this.layoutPanel.TabIndex = ResourceReader.ReadInt32(52584);
            // 
            // resultGrid
            // 
            this.resultGrid.Dock = (System.Windows.Forms.DockStyle)ResourceReader.ReadInt32(52588);
            this.resultGrid.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.resultGrid.LicenseKey = StringTable.ReadInternedString(52996);
            this.resultGrid.Location = new System.Drawing.Point(ResourceReader.ReadInt32(52592), ResourceReader.ReadInt32(52596));
            this.resultGrid.Name = StringTable.ReadInternedString(159059);
            this.resultGrid.PrimaryGrid.ColumnAutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)ResourceReader.ReadInt32(52600);
            this.resultGrid.PrimaryGrid.Columns.Add(this.nameColumn);
            this.resultGrid.PrimaryGrid.Columns.Add(this.addressColumn);
            this.resultGrid.PrimaryGrid.Columns.Add(this.cityColumn);
            this.resultGrid.PrimaryGrid.Columns.Add(this.stateColumn);
            this.resultGrid.PrimaryGrid.Columns.Add(this.zipColumn);
            this.resultGrid.PrimaryGrid.Columns.Add(this.phoneColumn);
            this.resultGrid.PrimaryGrid.Columns.Add(this.ownerColumn);
            this.resultGrid.PrimaryGrid.Columns.Add(this.licenseColumn);
            this.resultGrid.PrimaryGrid.Columns.Add(this.statusColumn);
            this.resultGrid.PrimaryGrid.Columns.Add(this.typeColumn);
            this.resultGrid.PrimaryGrid.Columns.Add(this.expirationColumn);
            this.resultGrid.PrimaryGrid.Columns.Add(this.issuedColumn);
            this.resultGrid.PrimaryGrid.Columns.Add(this.latitudeColumn);
            this.resultGrid.PrimaryGrid.Columns.Add(this.longitudeColumn);
            this.resultGrid.PrimaryGrid.Columns.Add(this.distanceColumn);
            this.resultGrid.PrimaryGrid.Columns.Add(this.countyColumn);
            this.resultGrid.PrimaryGrid.Columns.Add(this.notesColumn);
            this.resultGrid.PrimaryGrid.Columns.Add(this.storeIdColumn);
            this.resultGrid.PrimaryGrid.Columns.Add(this.lastUpdatedColumn);
            this.resultGrid.PrimaryGrid.MultiSelect = ResourceReader.ReadInt32(52604) != 0;
            this.resultGrid.Size = new System.Drawing.Size(ResourceReader.ReadInt32(52608), ResourceReader.ReadInt32(52612));
            this.resultGrid.TabIndex = ResourceReader.ReadInt32(52616);
            this.resultGrid.Text = StringTable.ReadInternedString(53116);
            this.resultGrid.CellDoubleClick += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellDoubleClickEventArgs>(this.ResultGridCellDoubleClick);
            // 
            // mapControl
            // 
            this.mapControl.Bearing = ResourceReader.ReadSingle(52620);
            this.mapControl.CanDragMap = ResourceReader.ReadInt32(52624) != 0;
            this.mapControl.Dock = (System.Windows.Forms.DockStyle)ResourceReader.ReadInt32(52628);
            this.mapControl.EmptyTileColor = System.Drawing.Color.Navy;
            this.mapControl.GrayScaleMode = ResourceReader.ReadInt32(52632) != 0;
            this.mapControl.HelperLineOption = (GMap.NET.WindowsForms.HelperLineOptions)ResourceReader.ReadInt32(52636);
            this.mapControl.LevelsKeepInMemory = ResourceReader.ReadInt32(52640);
            this.mapControl.Location = new System.Drawing.Point(ResourceReader.ReadInt32(52644), ResourceReader.ReadInt32(52648));
            this.mapControl.MarkersEnabled = ResourceReader.ReadInt32(52652) != 0;
            this.mapControl.MaxZoom = ResourceReader.ReadInt32(52656);
            this.mapControl.MinZoom = ResourceReader.ReadInt32(52660);
            this.mapControl.MouseWheelZoomType = (GMap.NET.MouseWheelZoomType)ResourceReader.ReadInt32(52664);
            this.mapControl.Name = StringTable.ReadInternedString(159100);
            this.mapControl.NegativeMode = ResourceReader.ReadInt32(52668) != 0;
            this.mapControl.PolygonsEnabled = ResourceReader.ReadInt32(52672) != 0;
            this.mapControl.RetryLoadTile = ResourceReader.ReadInt32(52676);
            this.mapControl.RoutesEnabled = ResourceReader.ReadInt32(52680) != 0;
            this.mapControl.ScaleMode = (GMap.NET.WindowsForms.ScaleModes)ResourceReader.ReadInt32(52684);
            this.mapControl.SelectedAreaFillColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(52688), ResourceReader.ReadInt32(52692), ResourceReader.ReadInt32(52696), ResourceReader.ReadInt32(52700));
            this.mapControl.ShowTileGridLines = ResourceReader.ReadInt32(52704) != 0;
            this.mapControl.Size = new System.Drawing.Size(ResourceReader.ReadInt32(52708), ResourceReader.ReadInt32(52712));
            this.mapControl.TabIndex = ResourceReader.ReadInt32(52716);
            this.mapControl.Zoom = ResourceReader.ReadDouble(52720);
            this.mapControl.OnMarkerClick += new GMap.NET.WindowsForms.MarkerClick(this.MarkerMouseClick);
            // 
            // leftSlidePanel
            // 
            this.leftSlidePanel.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(52728);
            this.leftSlidePanel.BackColor = System.Drawing.Color.White;
            this.leftSlidePanel.BackgroundImage = (System.Drawing.Image)resources.GetObject(StringTable.ReadInternedString(159113));
            this.leftSlidePanel.Controls.Add(this.refreshButton);
            this.leftSlidePanel.Controls.Add(this.statusPicture);
            this.leftSlidePanel.Controls.Add(this.resultBox);
            this.leftSlidePanel.Controls.Add(this.searchButton);
            this.leftSlidePanel.Controls.Add(this.addressTextBox);
            this.leftSlidePanel.Controls.Add(this.addressLabel);
            this.leftSlidePanel.Controls.Add(this.titleLabel);
            this.leftSlidePanel.ForeColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(52732), ResourceReader.ReadInt32(52736), ResourceReader.ReadInt32(52740));
            this.leftSlidePanel.Location = new System.Drawing.Point(ResourceReader.ReadInt32(52744), ResourceReader.ReadInt32(52748));
            this.leftSlidePanel.Name = StringTable.ReadInternedString(159178);
            this.leftSlidePanel.Size = new System.Drawing.Size(ResourceReader.ReadInt32(52752), ResourceReader.ReadInt32(52756));
            this.leftSlidePanel.TabIndex = ResourceReader.ReadInt32(52760);
            this.leftSlidePanel.TabStop = ResourceReader.ReadInt32(52764) != 0;
            this.leftSlidePanel.Visible = ResourceReader.ReadInt32(52768) != 0;
            this.leftSlidePanel.Leave += new System.EventHandler(this.ResetSearchBox);
            // 
            // refreshButton
            // 
            this.refreshButton.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)ResourceReader.ReadInt32(52772);
            this.refreshButton.ContextMenuStrip = this.gridContextMenu;
            this.refreshButton.FlatAppearance.BorderSize = ResourceReader.ReadInt32(52776);
            this.refreshButton.FlatStyle = (System.Windows.Forms.FlatStyle)ResourceReader.ReadInt32(52780);
            this.refreshButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ReadInternedString(159211));
            this.refreshButton.Location = new System.Drawing.Point(ResourceReader.ReadInt32(52784), ResourceReader.ReadInt32(52788));
            this.refreshButton.Name = StringTable.ReadInternedString(159244);
            this.refreshButton.Size = new System.Drawing.Size(ResourceReader.ReadInt32(52792), ResourceReader.ReadInt32(52796));
            this.tooltip.SetSuperTooltip(this.refreshButton, new DevComponents.DotNetBar.SuperTooltipInfo(StringTable.ReadInternedString(159265), "", resources.GetString(StringTable.ReadInternedString(159296)), null, null, (DevComponents.DotNetBar.eTooltipColor)ResourceReader.ReadInt32(52800), ResourceReader.ReadInt32(52804) != 0, ResourceReader.ReadInt32(52808) != 0, new System.Drawing.Size(ResourceReader.ReadInt32(52812), ResourceReader.ReadInt32(52816))));
            this.refreshButton.TabIndex = ResourceReader.ReadInt32(52820);
            this.refreshButton.UseVisualStyleBackColor = ResourceReader.ReadInt32(52824) != 0;
            this.refreshButton.Click += new System.EventHandler(this.OnRefreshClick);
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItem});
            this.gridContextMenu.Name = StringTable.ReadInternedString(159343);
            this.gridContextMenu.Size = new System.Drawing.Size(ResourceReader.ReadInt32(52836), ResourceReader.ReadInt32(52840));
            // 
            // contextMenuItem
            // 
            this.contextMenuItem.CheckOnClick = ResourceReader.ReadInt32(52844) != 0;
            this.contextMenuItem.Image = (System.Drawing.Image)resources.GetObject(StringTable.ReadInternedString(159384));
            this.contextMenuItem.Name = StringTable.ReadInternedString(159455);
            this.contextMenuItem.Size = new System.Drawing.Size(ResourceReader.ReadInt32(52848), ResourceReader.ReadInt32(52852));
            this.contextMenuItem.Text = StringTable.ReadInternedString(159514);
            this.contextMenuItem.Click += new System.EventHandler(this.CheckForUpdates);
            // 
            // statusPicture
            // 
            this.statusPicture.BackColor = System.Drawing.Color.Transparent;
            this.statusPicture.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)ResourceReader.ReadInt32(52856);
            this.statusPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.statusPicture.Location = new System.Drawing.Point(ResourceReader.ReadInt32(52860), ResourceReader.ReadInt32(52864));
            this.statusPicture.Name = StringTable.ReadInternedString(159543);
            this.statusPicture.Size = new System.Drawing.Size(ResourceReader.ReadInt32(52868), ResourceReader.ReadInt32(52872));
            this.statusPicture.TabIndex = ResourceReader.ReadInt32(52876);
            this.statusPicture.TabStop = ResourceReader.ReadInt32(52880) != 0;
            this.statusPicture.Tag = StringTable.ReadInternedString(148194);
            this.statusPicture.Click += new System.EventHandler(this.LoadPictureSettings);
            // 
            // resultBox
            // 
            this.resultBox.Border.BorderBottom = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(52884);
            this.resultBox.Border.BorderBottomWidth = ResourceReader.ReadInt32(52888);
            this.resultBox.Border.BorderColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(52892), ResourceReader.ReadInt32(52896), ResourceReader.ReadInt32(52900));
            this.resultBox.Border.BorderRight = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(52904);
            this.resultBox.Border.BorderRightWidth = ResourceReader.ReadInt32(52908);
            this.resultBox.Border.BorderTop = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(52912);
            this.resultBox.Border.BorderTopWidth = ResourceReader.ReadInt32(52916);
            this.resultBox.Border.Class = StringTable.ReadInternedString(55820);
            this.resultBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(52920);
            this.resultBox.ForeColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(52924), ResourceReader.ReadInt32(52928), ResourceReader.ReadInt32(52932));
            this.resultBox.Location = new System.Drawing.Point(ResourceReader.ReadInt32(52936), ResourceReader.ReadInt32(52940));
            this.resultBox.MaxLength = ResourceReader.ReadInt32(52944);
            this.resultBox.Name = StringTable.ReadInternedString(159574);
            this.resultBox.PreventEnterBeep = ResourceReader.ReadInt32(52948) != 0;
            this.resultBox.Size = new System.Drawing.Size(ResourceReader.ReadInt32(52952), ResourceReader.ReadInt32(52956));
            this.resultBox.TabIndex = ResourceReader.ReadInt32(52960);
            this.resultBox.TextChanged += new System.EventHandler(this.AutoCompleteSearch);
            this.resultBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleSearchKeyDown);
            // 
            // searchButton
            // 
            this.searchButton.BackgroundImage = (System.Drawing.Image)resources.GetObject(StringTable.ReadInternedString(159603));
            this.searchButton.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)ResourceReader.ReadInt32(52964);
            this.searchButton.FlatStyle = (System.Windows.Forms.FlatStyle)ResourceReader.ReadInt32(52968);
            this.searchButton.Location = new System.Drawing.Point(ResourceReader.ReadInt32(52972), ResourceReader.ReadInt32(52976));
            this.searchButton.Name = StringTable.ReadInternedString(159660);
            this.searchButton.Size = new System.Drawing.Size(ResourceReader.ReadInt32(52980), ResourceReader.ReadInt32(52984));
            this.tooltip.SetSuperTooltip(this.searchButton, new DevComponents.DotNetBar.SuperTooltipInfo(StringTable.ReadInternedString(159685), "", StringTable.ReadInternedString(159710), null, null, (DevComponents.DotNetBar.eTooltipColor)ResourceReader.ReadInt32(52988)));
            this.searchButton.TabIndex = ResourceReader.ReadInt32(52992);
            this.searchButton.UseVisualStyleBackColor = ResourceReader.ReadInt32(52996) != 0;
            this.searchButton.Click += new System.EventHandler(this.OnToolbarRefresh);
            // 
            // addressTextBox
            // 
            this.addressTextBox.Border.BorderBottom = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(53000);
            this.addressTextBox.Border.BorderBottomWidth = ResourceReader.ReadInt32(53004);
            this.addressTextBox.Border.BorderColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(53008), ResourceReader.ReadInt32(53012), ResourceReader.ReadInt32(53016));
            this.addressTextBox.Border.BorderRight = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(53020);
            this.addressTextBox.Border.BorderRightWidth = ResourceReader.ReadInt32(53024);
            this.addressTextBox.Border.BorderTop = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(53028);
            this.addressTextBox.Border.BorderTopWidth = ResourceReader.ReadInt32(53032);
            this.addressTextBox.Border.Class = StringTable.ReadInternedString(55820);
            this.addressTextBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(53036);
            this.addressTextBox.ForeColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(53040), ResourceReader.ReadInt32(53044), ResourceReader.ReadInt32(53048));
            this.addressTextBox.Location = new System.Drawing.Point(ResourceReader.ReadInt32(53052), ResourceReader.ReadInt32(53056));
            this.addressTextBox.MaxLength = ResourceReader.ReadInt32(53060);
            this.addressTextBox.Name = StringTable.ReadInternedString(159880);
            this.addressTextBox.PreventEnterBeep = ResourceReader.ReadInt32(53064) != 0;
            this.addressTextBox.Size = new System.Drawing.Size(ResourceReader.ReadInt32(53068), ResourceReader.ReadInt32(53072));
            this.addressTextBox.TabIndex = ResourceReader.ReadInt32(53076);
            this.addressTextBox.TextChanged += new System.EventHandler(this.AutoCompleteSearch);
            this.addressTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleSearchKeyUp);
            // 
            // addressLabel
            // 
            this.addressLabel.BackgroundStyle.BorderBottom = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(53080);
            this.addressLabel.BackgroundStyle.BorderBottomWidth = ResourceReader.ReadInt32(53084);
            this.addressLabel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(53088), ResourceReader.ReadInt32(53092), ResourceReader.ReadInt32(53096));
            this.addressLabel.BackgroundStyle.BorderLeft = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(53100);
            this.addressLabel.BackgroundStyle.BorderLeftWidth = ResourceReader.ReadInt32(53104);
            this.addressLabel.BackgroundStyle.BorderRightWidth = ResourceReader.ReadInt32(53108);
            this.addressLabel.BackgroundStyle.BorderTop = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(53112);
            this.addressLabel.BackgroundStyle.BorderTopWidth = ResourceReader.ReadInt32(53116);
            this.addressLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(53120);
            this.addressLabel.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(53124), (System.Drawing.FontStyle)ResourceReader.ReadInt32(53128), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(53132), (byte)ResourceReader.ReadInt32(53136));
            this.addressLabel.Location = new System.Drawing.Point(ResourceReader.ReadInt32(53140), ResourceReader.ReadInt32(53144));
            this.addressLabel.Name = StringTable.ReadInternedString(52958);
            this.addressLabel.Size = new System.Drawing.Size(ResourceReader.ReadInt32(53148), ResourceReader.ReadInt32(53152));
            this.addressLabel.TabIndex = ResourceReader.ReadInt32(53156);
            this.addressLabel.Text = StringTable.ReadInternedString(121104);
            this.addressLabel.TextAlignment = (System.Drawing.StringAlignment)ResourceReader.ReadInt32(53160);
            // 
            // titleLabel
            // 
            this.titleLabel.BackgroundStyle.BorderBottom = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(53164);
            this.titleLabel.BackgroundStyle.BorderBottomWidth = ResourceReader.ReadInt32(53168);
            this.titleLabel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(53172), ResourceReader.ReadInt32(53176), ResourceReader.ReadInt32(53180));
            this.titleLabel.BackgroundStyle.BorderLeft = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(53184);
            this.titleLabel.BackgroundStyle.BorderLeftWidth = ResourceReader.ReadInt32(53188);
            this.titleLabel.BackgroundStyle.BorderRightWidth = ResourceReader.ReadInt32(53192);
            this.titleLabel.BackgroundStyle.BorderTop = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(53196);
            this.titleLabel.BackgroundStyle.BorderTopWidth = ResourceReader.ReadInt32(53200);
            this.titleLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(53204);
            this.titleLabel.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(53208), (System.Drawing.FontStyle)ResourceReader.ReadInt32(53212), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(53216), (byte)ResourceReader.ReadInt32(53220));
            this.titleLabel.Location = new System.Drawing.Point(ResourceReader.ReadInt32(53224), ResourceReader.ReadInt32(53228));
            this.titleLabel.Name = StringTable.ReadInternedString(69827);
            this.titleLabel.Size = new System.Drawing.Size(ResourceReader.ReadInt32(53232), ResourceReader.ReadInt32(53236));
            this.titleLabel.TabIndex = ResourceReader.ReadInt32(53240);
            this.titleLabel.Text = StringTable.ReadInternedString(159907);
            this.titleLabel.TextAlignment = (System.Drawing.StringAlignment)ResourceReader.ReadInt32(53244);
            // 
            // rightSlidePanel
            // 
            this.rightSlidePanel.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(53248);
            this.rightSlidePanel.BackColor = System.Drawing.Color.Transparent;
            this.rightSlidePanel.BackgroundImage = (System.Drawing.Image)resources.GetObject(StringTable.ReadInternedString(159922));
            this.rightSlidePanel.Controls.Add(this.zoomOutButton);
            this.rightSlidePanel.Controls.Add(this.statusLabel);
            this.rightSlidePanel.Controls.Add(this.countLabel);
            this.rightSlidePanel.Controls.Add(this.hintLabel);
            this.rightSlidePanel.Controls.Add(this.mapTypeButton);
            this.rightSlidePanel.Controls.Add(this.zoomInButton);
            this.rightSlidePanel.Controls.Add(this.printButton);
            this.rightSlidePanel.Location = new System.Drawing.Point(ResourceReader.ReadInt32(53252), ResourceReader.ReadInt32(53256));
            this.rightSlidePanel.Name = StringTable.ReadInternedString(159993);
            this.rightSlidePanel.Size = new System.Drawing.Size(ResourceReader.ReadInt32(53260), ResourceReader.ReadInt32(53264));
            this.rightSlidePanel.SlideSide = (DevComponents.DotNetBar.Controls.eSlideSide)ResourceReader.ReadInt32(53268);
            this.rightSlidePanel.TabIndex = ResourceReader.ReadInt32(53272);
            this.rightSlidePanel.TabStop = ResourceReader.ReadInt32(53276) != 0;
            this.rightSlidePanel.Visible = ResourceReader.ReadInt32(53280) != 0;
            // 
            // zoomOutButton
            // 
            this.zoomOutButton.BackgroundImage = (System.Drawing.Image)resources.GetObject(StringTable.ReadInternedString(160032));
            this.zoomOutButton.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)ResourceReader.ReadInt32(53284);
            this.zoomOutButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zoomOutButton.FlatAppearance.BorderSize = ResourceReader.ReadInt32(53288);
            this.zoomOutButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.zoomOutButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.zoomOutButton.FlatStyle = (System.Windows.Forms.FlatStyle)ResourceReader.ReadInt32(53292);
            this.zoomOutButton.Location = new System.Drawing.Point(ResourceReader.ReadInt32(53296), ResourceReader.ReadInt32(53300));
            this.zoomOutButton.Name = StringTable.ReadInternedString(160103);
            this.zoomOutButton.Size = new System.Drawing.Size(ResourceReader.ReadInt32(53304), ResourceReader.ReadInt32(53308));
            this.zoomOutButton.TabIndex = ResourceReader.ReadInt32(53312);
            this.zoomOutButton.Tag = StringTable.ReadInternedString(148142);
            this.zoomOutButton.UseVisualStyleBackColor = ResourceReader.ReadInt32(53316) != 0;
            this.zoomOutButton.Click += new System.EventHandler(this.OnMapButtonClick);
            // 
            // statusLabel
            // 
            this.statusLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(53320);
            this.statusLabel.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(53324), (System.Drawing.FontStyle)ResourceReader.ReadInt32(53328), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(53332), (byte)ResourceReader.ReadInt32(53336));
            this.statusLabel.ForeColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(53340), ResourceReader.ReadInt32(53344), ResourceReader.ReadInt32(53348));
            this.statusLabel.Location = new System.Drawing.Point(ResourceReader.ReadInt32(53352), ResourceReader.ReadInt32(53356));
            this.statusLabel.Name = StringTable.ReadInternedString(122011);
            this.statusLabel.Size = new System.Drawing.Size(ResourceReader.ReadInt32(53360), ResourceReader.ReadInt32(53364));
            this.statusLabel.TabIndex = ResourceReader.ReadInt32(53368);
            this.statusLabel.Text = StringTable.ReadInternedString(160142);
            // 
            // countLabel
            // 
            this.countLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(53372);
            this.countLabel.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(53376), (System.Drawing.FontStyle)ResourceReader.ReadInt32(53380), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(53384), (byte)ResourceReader.ReadInt32(53388));
            this.countLabel.ForeColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(53392), ResourceReader.ReadInt32(53396), ResourceReader.ReadInt32(53400));
            this.countLabel.Location = new System.Drawing.Point(ResourceReader.ReadInt32(53404), ResourceReader.ReadInt32(53408));
            this.countLabel.Name = StringTable.ReadInternedString(70001);
            this.countLabel.Size = new System.Drawing.Size(ResourceReader.ReadInt32(53412), ResourceReader.ReadInt32(53416));
            this.countLabel.TabIndex = ResourceReader.ReadInt32(53420);
            this.countLabel.Text = StringTable.ReadInternedString(160173);
            // 
            // hintLabel
            // 
            this.hintLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(53424);
            this.hintLabel.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(53428), (System.Drawing.FontStyle)ResourceReader.ReadInt32(53432), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(53436), (byte)ResourceReader.ReadInt32(53440));
            this.hintLabel.ForeColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(53444), ResourceReader.ReadInt32(53448), ResourceReader.ReadInt32(53452));
            this.hintLabel.Location = new System.Drawing.Point(ResourceReader.ReadInt32(53456), ResourceReader.ReadInt32(53460));
            this.hintLabel.Name = StringTable.ReadInternedString(69912);
            this.hintLabel.Size = new System.Drawing.Size(ResourceReader.ReadInt32(53464), ResourceReader.ReadInt32(53468));
            this.hintLabel.TabIndex = ResourceReader.ReadInt32(53472);
            this.hintLabel.Text = StringTable.ReadInternedString(160204);
            // 
            // mapTypeButton
            // 
            this.mapTypeButton.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)ResourceReader.ReadInt32(53476);
            this.mapTypeButton.FlatAppearance.BorderSize = ResourceReader.ReadInt32(53480);
            this.mapTypeButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.mapTypeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.mapTypeButton.FlatStyle = (System.Windows.Forms.FlatStyle)ResourceReader.ReadInt32(53484);
            this.mapTypeButton.Location = new System.Drawing.Point(ResourceReader.ReadInt32(53488), ResourceReader.ReadInt32(53492));
            this.mapTypeButton.Name = StringTable.ReadInternedString(160239);
            this.mapTypeButton.Size = new System.Drawing.Size(ResourceReader.ReadInt32(53496), ResourceReader.ReadInt32(53500));
            this.mapTypeButton.TabIndex = ResourceReader.ReadInt32(53504);
            this.mapTypeButton.Tag = StringTable.ReadInternedString(160278);
            this.mapTypeButton.UseVisualStyleBackColor = ResourceReader.ReadInt32(53508) != 0;
            this.mapTypeButton.Click += new System.EventHandler(this.OnMapButtonClick);
            // 
            // zoomInButton
            // 
            this.zoomInButton.BackgroundImage = (System.Drawing.Image)resources.GetObject(StringTable.ReadInternedString(160305));
            this.zoomInButton.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)ResourceReader.ReadInt32(53512);
            this.zoomInButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zoomInButton.FlatAppearance.BorderSize = ResourceReader.ReadInt32(53516);
            this.zoomInButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.zoomInButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.zoomInButton.FlatStyle = (System.Windows.Forms.FlatStyle)ResourceReader.ReadInt32(53520);
            this.zoomInButton.Location = new System.Drawing.Point(ResourceReader.ReadInt32(53524), ResourceReader.ReadInt32(53528));
            this.zoomInButton.Name = StringTable.ReadInternedString(160364);
            this.zoomInButton.Size = new System.Drawing.Size(ResourceReader.ReadInt32(53532), ResourceReader.ReadInt32(53536));
            this.zoomInButton.TabIndex = ResourceReader.ReadInt32(53540);
            this.zoomInButton.Tag = StringTable.ReadInternedString(148127);
            this.zoomInButton.UseVisualStyleBackColor = ResourceReader.ReadInt32(53544) != 0;
            this.zoomInButton.Click += new System.EventHandler(this.OnMapButtonClick);
            // 
            // printButton
            // 
            this.printButton.BackgroundImage = (System.Drawing.Image)resources.GetObject(StringTable.ReadInternedString(160391));
            this.printButton.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)ResourceReader.ReadInt32(53548);
            this.printButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.printButton.FlatAppearance.BorderSize = ResourceReader.ReadInt32(53552);
            this.printButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.printButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.printButton.FlatStyle = (System.Windows.Forms.FlatStyle)ResourceReader.ReadInt32(53556);
            this.printButton.Location = new System.Drawing.Point(ResourceReader.ReadInt32(53560), ResourceReader.ReadInt32(53564));
            this.printButton.Name = StringTable.ReadInternedString(160454);
            this.printButton.Size = new System.Drawing.Size(ResourceReader.ReadInt32(53568), ResourceReader.ReadInt32(53572));
            this.printButton.TabIndex = ResourceReader.ReadInt32(53576);
            this.printButton.Tag = StringTable.ReadInternedString(148078);
            this.printButton.UseVisualStyleBackColor = ResourceReader.ReadInt32(53580) != 0;
            this.printButton.Click += new System.EventHandler(this.OnMapButtonClick);
            // 
            // iconList
            // 
            this.iconList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(StringTable.ReadInternedString(110753));
            this.iconList.TransparentColor = System.Drawing.Color.Transparent;
            this.iconList.Images.SetKeyName(ResourceReader.ReadInt32(53584), StringTable.ReadInternedString(160485));
            this.iconList.Images.SetKeyName(ResourceReader.ReadInt32(53588), StringTable.ReadInternedString(160520));
            this.iconList.Images.SetKeyName(ResourceReader.ReadInt32(53592), StringTable.ReadInternedString(160557));
            this.iconList.Images.SetKeyName(ResourceReader.ReadInt32(53596), StringTable.ReadInternedString(160594));
            // 
            // tooltip
            // 
            this.tooltip.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, (DevComponents.DotNetBar.eTooltipColor)ResourceReader.ReadInt32(53600));
            this.tooltip.LicenseKey = StringTable.ReadInternedString(52996);
            // 
            // Mainform
            // 
            this.ClientSize = new System.Drawing.Size(ResourceReader.ReadInt32(53604), ResourceReader.ReadInt32(53608));
            this.Controls.Add(this.rightSlidePanel);
            this.Controls.Add(this.leftSlidePanel);
            this.Controls.Add(this.layoutPanel);
            this.DoubleBuffered = ResourceReader.ReadInt32(53612) != 0;
            this.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.ReadInternedString(52645));
            this.Name = StringTable.ReadInternedString(48359);
            this.ShowIcon = ResourceReader.ReadInt32(53616) != 0;
            this.Tag = StringTable.ReadInternedString(160619);
            this.Text = StringTable.ReadInternedString(160638);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnMainFormLoad);
            this.Resize += new System.EventHandler(this.OnPanelsToggle);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.layoutPanel.ResumeLayout(ResourceReader.ReadInt32(53620) != 0);
            this.leftSlidePanel.ResumeLayout(ResourceReader.ReadInt32(53624) != 0);
            this.gridContextMenu.ResumeLayout(ResourceReader.ReadInt32(53628) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.statusPicture)).EndInit();
            this.rightSlidePanel.ResumeLayout(ResourceReader.ReadInt32(53632) != 0);
            this.ResumeLayout(ResourceReader.ReadInt32(53636) != 0);
        }
    }
}

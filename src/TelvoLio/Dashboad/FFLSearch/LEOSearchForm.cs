/*
 * A Windows Forms search window that sends a target code and radius to alertService, binds the
 * returned rows to a grid and pins each row on a map. On load it restores the map's start view
 * and, if the app config table has a stored code, runs a first search at once. SearchDots takes
 * the target point from the first row of the lookup result, has alertService.Parse build the
 * result table, binds it to the grid and fills pinOverlay. Double-clicking a grid row copies the
 * matching pin's tooltip onto a single highlight marker in selectionOverlay. dtMain is shared
 * between search and export, and alertId is one counter for every alert the form raises.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;

using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Singletons;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.Dashboad.FFLSearch
{
    /// <summary>
    /// Search window that geocodes a target code, asks alertService for dealers within a radius,
    /// binds them to the grid and pins each one on the map.
    /// </summary>
    public class LEOSearchForm : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Last table put behind the grid; SearchDots replaces it on each search, and
        /// btnExport_Click reloads it from the grid's DataSource before exporting.
        /// </summary>
        private DataTable dtMain;

        /// <summary>
        /// Set in Load and cleared in Shown, so it holds a mask only between those two events.
        /// </summary>
        private FMask fMask;

        /// <summary>
        /// Running alert id; SearchDots and txtNumeric_TextChanged both add to it before creating
        /// an Alert, so the two paths draw from one sequence.
        /// </summary>
        private long alertId;

        /// <summary>
        /// Designer container; Dispose releases it, and with it imgMain, which was created inside
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel layoutMain;

        private DevComponents.DotNetBar.SuperGrid.SuperGridControl sugSearch;

        private GMap.NET.WindowsForms.GMapControl mapSearch;

        private DevComponents.DotNetBar.Controls.SlidePanel slideSearch;

        private DevComponents.DotNetBar.Controls.TextBoxX txtRadius;

        private DevComponents.DotNetBar.LabelX lblOne;

        private DevComponents.DotNetBar.LabelX lblThree;

        private System.Windows.Forms.Button btnSearch;

        private DevComponents.DotNetBar.Controls.TextBoxX txtTarget;

        private DevComponents.DotNetBar.Controls.SlidePanel slideMap;

        /// <summary>
        /// btng, btnh, btnsatv and btnm all send their Tag to SetMapProvider through button2_Click.
        /// btnm's Tag comes from a different string entry than the three keys SetMapProvider tests,
        /// so unless it matches one of them it gets the GoogleMap fallback.
        /// </summary>
        private System.Windows.Forms.Button btng;

        private System.Windows.Forms.Button btnm;

        private System.Windows.Forms.Button btnh;

        private System.Windows.Forms.Button btnsatv;

        private DevComponents.DotNetBar.LabelX lbltip3;

        private DevComponents.DotNetBar.LabelX lbltip2;

        private DevComponents.DotNetBar.LabelX lbltip1;

        private System.Windows.Forms.ImageList imgMain;

        private DevComponents.DotNetBar.SuperTooltip toolTipMain;

        private GridColumn colRecord;

        private GridColumn colLicenseName;

        private GridColumn colBusinessName;

        private GridColumn colStreet;

        private GridColumn colCity;

        private GridColumn colState;

        private GridColumn colZip;

        private GridColumn colPhone;

        private GridColumn colLicenseNumber;

        /// <summary>
        /// colLatitude and colLongitude bind to the same keys SearchDots reads pin coordinates
        /// from; DataGrid_DoubleClick looks these cells up by their Name.
        /// </summary>
        private GridColumn colLatitude;

        private GridColumn colLongitude;

        /// <summary>
        /// Created after sugSearch in InitializeComponent but added last to PrimaryGrid.Columns, so
        /// it is the final grid column.
        /// </summary>
        private GridColumn colDistance;

        private DevComponents.DotNetBar.ButtonX btnExport;

        /// <summary>
        /// The id string of this overlay is also passed to ZoomAndCenterMarkers in SearchDots, so
        /// the two must stay identical or zooming to the pins finds no overlay.
        /// </summary>
        internal readonly GMapOverlay pinOverlay = new GMapOverlay(StringTable.ReadInternedString(151916));

        /// <summary>
        /// Holds only the one marker for the dealer last double-clicked in the grid; it is cleared
        /// before every new highlight.
        /// </summary>
        internal readonly GMapOverlay selectionOverlay = new GMapOverlay(StringTable.ReadInternedString(44509));

        /// <summary>
        /// One instance serves the lookup, the Parse step and the Excel export, so all three calls
        /// go through the same service object.
        /// </summary>
        private readonly AlertService alertService = new AlertService();

        /// <summary>
        /// The connection helper is set up before InitializeComponent, so it runs before any
        /// control or handler exists.
        /// </summary>
        public LEOSearchForm(bool Connected)
        {
            SQLConnectedHelper.Connect(Connected);

            InitializeComponent();
        }

        /// <summary>
        /// The mask covers the form while the map and grid are prepared; LEOSearchForm_Shown closes
        /// it and drops the reference.
        /// </summary>
        private void LEOSearchForm_Load(object sender, EventArgs e)
        {
            // The form is passed both to the FMask constructor and to Show as owner, so the mask
            // is tied to this window while it covers it.
            fMask = new FMask(this);

            fMask.Show(this);

            slideSearch.IsOpen = ResourceReader.ReadInt32(54924) != 0;

            slideMap.IsOpen = ResourceReader.ReadInt32(54928) != 0;

            mapSearch.SetPositionByKeywords(StringTable.ReadInternedString(148040));

            // This is the same key btng carries in its Tag, so the start style matches what that
            // button selects.
            SetMapProvider(StringTable.ReadInternedString(148078));

            // MinZoom and MaxZoom are set before Zoom so the zoom is applied inside the new range;
            // these replace the limits InitializeComponent set.
            mapSearch.MinZoom = ResourceReader.ReadInt32(54932);

            mapSearch.MaxZoom = ResourceReader.ReadInt32(54936);

            mapSearch.Zoom = ResourceReader.ReadDouble(54940);

            // The radius is filled before the config lookup, so the automatic first search below
            // has a radius to parse.
            txtRadius.Text = StringTable.ReadInternedString(161263);

            // The column key read here is the same one bound to colZip, so the stored code fills
            // the target box and the first search can run with no typing.
            DataTable searchTable = DBCommon.GetAppConfig();

            // The row count check guards the row index read on the next line; when the table has
            // too few rows, the target stays blank and no search runs.
            if (searchTable.Rows.Count > ResourceReader.ReadInt32(54948))
            {
                txtTarget.Text = searchTable.Rows[ResourceReader.ReadInt32(54952)][StringTable.ReadInternedString(37074)].ToString();

                // This first search runs during Load while the mask is still up; assigning
                // txtTarget.Text has already passed the text through the TextChanged filter.
                SearchDots();
            }
        }

        private void LEOSearchForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpLauncher.Show(this);
        }

        /// <summary>
        /// The tags on btng, btnh and btnsatv carry these same keys, so one handler serves every
        /// style button. An unrecognised key falls back to GoogleMap instead of leaving the
        /// provider unchanged.
        /// </summary>
        private void SetMapProvider(string mapType)
        {
            // Keys are compared with ordinal string equality, so any difference in case or spacing
            // falls through to the GoogleMap default.
            if (mapType == StringTable.ReadInternedString(148078))
            {
                mapSearch.MapProvider = GMapProviders.GoogleMap;
                return;
            }

            if (mapType == StringTable.ReadInternedString(148127))
            {
                mapSearch.MapProvider = GMapProviders.BingMap;
                return;
            }

            if (mapType == StringTable.ReadInternedString(148142))
            {
                mapSearch.MapProvider = GMapProviders.BingHybridMap;
                return;
            }

            mapSearch.MapProvider = GMapProviders.GoogleMap;
        }

        /// <summary>
        /// The map control is disposed while the form is closing, before the designer container
        /// disposes the rest of the form.
        /// </summary>
        private void LEOSearchForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            mapSearch.Dispose();
        }

        /// <summary>
        /// The slide panels are shown only after the form first paints, and the load mask is
        /// released here so it is closed once.
        /// </summary>
        private void LEOSearchForm_Shown(object sender, EventArgs e)
        {
            // Both panels get their visibility before the mask closes, so they are in place when
            // the form is uncovered.
            slideSearch.Visible = ResourceReader.ReadInt32(54956) != 0;

            slideMap.Visible = ResourceReader.ReadInt32(54960) != 0;

            fMask.Close();

            fMask = null;
        }

        /// <summary>
        /// This handler is shared by the style buttons. It relies on the sender being a Button
        /// whose Tag holds a provider key; a null Tag would throw.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Button button = sender as System.Windows.Forms.Button;

            SetMapProvider(button.Tag.ToString());

            // After each style choice the map panel's open state is reset from a stored value.
            slideMap.IsOpen = ResourceReader.ReadInt32(54964) != 0;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchDots();
        }

        /// <summary>
        /// The search runs only when the target text has the required length and the radius is
        /// above the configured floor. Otherwise it falls through to the warning alert. Any
        /// exception, including int.Parse on an empty radius, is absorbed by the catch, and no
        /// alert is shown then.
        /// </summary>
        private void SearchDots()
        {
            try
            {
                // The length test is exact equality, so a target that is shorter or longer than
                // the stored length skips straight to the warning alert.
                if (txtTarget.Text.Length == ResourceReader.ReadInt32(54968))
                {
                    if (int.Parse(txtRadius.Text) > ResourceReader.ReadInt32(54972))
                    {
                        // The lookup result supplies only the target coordinates; the grid rows
                        // come from Parse, which receives the stored message, that point and the
                        // radius.
                        DataTable searchTable = alertService.GetExcelFromAPI(StringTable.ReadInternedString(161268), ResourceReader.ReadInt32(54976), ResourceReader.ReadInt32(54980), txtTarget.Text, "");

                        string message = StringTable.ReadInternedString(161393);

                        // The target's coordinates come from the first geocode row; an empty
                        // result throws here and ends the search silently.
                        double targetLatitude = Convert.ToDouble(searchTable.Rows[ResourceReader.ReadInt32(54984)][StringTable.ReadInternedString(155574)]);

                        double targetLongitude = Convert.ToDouble(searchTable.Rows[ResourceReader.ReadInt32(54988)][StringTable.ReadInternedString(155591)]);

                        dtMain = alertService.Parse(message, targetLatitude, targetLongitude, int.Parse(txtRadius.Text));

                        // The grid is bound before the pins are rebuilt, so it shows the new rows
                        // even if building the pins later throws.
                        sugSearch.PrimaryGrid.DataSource = dtMain;

                        // Both overlays are emptied before new pins are added, so pins and
                        // highlights from an earlier search do not remain.
                        selectionOverlay.Markers.Clear();

                        pinOverlay.Markers.Clear();

                        if (dtMain.Rows.Count > ResourceReader.ReadInt32(54992))
                        {
                            for (int i = ResourceReader.ReadInt32(54996); i < dtMain.Rows.Count; i += ResourceReader.ReadInt32(55068))
                            {
                                DataRow row = dtMain.Rows[i];

                                double latitude = Convert.ToDouble(row[StringTable.ReadInternedString(155574)]);

                                double longitude = Convert.ToDouble(row[StringTable.ReadInternedString(155591)]);

                                // The tooltip is built from the same column keys the grid binds
                                // to, so renaming a DataPropertyName also requires changing it
                                // here.
                                string detail = row[StringTable.ReadInternedString(163161)].ToString()
                                    + Environment.NewLine
                                    + row[StringTable.ReadInternedString(163174)].ToString()
                                    + StringTable.ReadInternedString(36997)
                                    + row[StringTable.ReadInternedString(163191)].ToString()
                                    + Environment.NewLine
                                    + row[StringTable.ReadInternedString(142194)].ToString()
                                    + Environment.NewLine
                                    + row[StringTable.ReadInternedString(37054)].ToString()
                                    + StringTable.ReadInternedString(37000)
                                    + row[StringTable.ReadInternedString(37063)].ToString()
                                    + StringTable.ReadInternedString(36997)
                                    + row[StringTable.ReadInternedString(37074)].ToString()
                                    + Environment.NewLine
                                    + row[StringTable.ReadInternedString(137058)].ToString()
                                    + StringTable.ReadInternedString(163206);

                                // Pins go only into pinOverlay; the overlay is attached to the map
                                // once, after the loop.
                                Map_MarkerAdd(latitude, longitude, detail);
                            }
                            mapSearch.Overlays.Add(pinOverlay);

                            // Fits the view around the pins just added.
                            mapSearch.ZoomAndCenterMarkers(StringTable.ReadInternedString(151916));

                            // Returning here skips the warning alert, so a search that finds
                            // results shows no message.
                            return;
                        }

                        // When nothing matched, the map returns to the default keyword position
                        // and zoom instead of keeping the previous view.
                        mapSearch.SetPositionByKeywords(StringTable.ReadInternedString(148040));

                        mapSearch.Zoom = ResourceReader.ReadDouble(55072);

                        // An empty result also returns before the alert; the alert below is
                        // reached only when the target length or the radius check fails.
                        return;
                    }
                }
                // Each alert gets a new id, so consecutive alerts do not reuse one another's id.
                alertId += ResourceReader.ReadInt32(55080);

                // A new Alert is built and shown each time, with its text and display settings
                // read from stored values and the freshly advanced alertId.
                new Alert(StringTable.ReadInternedString(155627), alertId, ResourceReader.ReadInt32(55084), ResourceReader.ReadInt32(55088), (eDesktopAlertColor)ResourceReader.ReadInt32(55092), (eAlertPosition)ResourceReader.ReadInt32(55096)).Show();
            }
            catch
            {
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The table is read back from the grid's binding rather than taken from dtMain, so the
            // export follows what the grid currently shows. The table name is set because the
            // export writer uses it.
            dtMain = (DataTable)sugSearch.PrimaryGrid.DataSource;

            // Until a search binds data the grid has no DataSource, so the cast yields null and
            // the export does nothing.
            if (dtMain == null)
            {
                return;
            }

            dtMain.TableName = StringTable.ReadInternedString(163221);

            alertService.ExportExcel2007AutoSize(dtMain);
        }

        private void txtTarget_KeyDown(object sender, KeyEventArgs e)
        {
            // Either of two stored key codes moves focus on to the radius box; the two flags set
            // next decide whether the key is still passed to the text box.
            if ((int)e.KeyCode == ResourceReader.ReadInt32(55100) || (int)e.KeyCode == ResourceReader.ReadInt32(55104))
            {
                e.Handled = ResourceReader.ReadInt32(55108) != 0;

                e.SuppressKeyPress = ResourceReader.ReadInt32(55112) != 0;

                txtRadius.Focus();
            }
        }

        /// <summary>
        /// Both the target box and the radius box share this filter. Assigning Text inside it
        /// raises TextChanged again, and the method returns after the first rejected character, so
        /// each pass scans fresh text. Replace removes every copy of that character at once.
        /// </summary>
        private void txtNumeric_TextChanged(object sender, EventArgs e)
        {
            TextBoxX textBox = sender as TextBoxX;

            // selectionStart counts the accepted characters before the rejected one, and the caret
            // is put back there after removal.
            int selectionStart = ResourceReader.ReadInt32(55116);

            string text = textBox.Text;

            for (int i = ResourceReader.ReadInt32(55120); i < text.Length; i += ResourceReader.ReadInt32(55156))
            {
                char c = text[i];

                // A character is removed when its IndexOf result in the stored character list
                // equals the stored comparison value.
                if (StringTable.ReadInternedString(158602).IndexOf(c) == ResourceReader.ReadInt32(55124))
                {
                    // Assigning Text re-enters this handler before the caret lines below run. The
                    // nested pass scans the already cleaned text, removes any further rejected
                    // characters and can raise its own alert.
                    textBox.Text = textBox.Text.Replace(c.ToString(), "");

                    // If the caret index equals the new text length, the caret goes to that index
                    // plus a stored offset; otherwise it returns to selectionStart.
                    if (selectionStart == textBox.Text.Length)
                    {
                        textBox.SelectionStart = selectionStart + ResourceReader.ReadInt32(55128);
                    }
                    else
                    {
                        textBox.SelectionStart = selectionStart;
                    }
                    // Shares the counter with SearchDots, so filter alerts and search alerts never
                    // get the same id.
                    alertId += ResourceReader.ReadInt32(55132);

                    new Alert(StringTable.ReadInternedString(158623), alertId, ResourceReader.ReadInt32(55136), ResourceReader.ReadInt32(55140), (eDesktopAlertColor)ResourceReader.ReadInt32(55144), (eAlertPosition)ResourceReader.ReadInt32(55148)).Show();

                    return;
                }
                selectionStart += ResourceReader.ReadInt32(55152);
            }
        }

        private void txtRadius_KeyDown(object sender, KeyEventArgs e)
        {
            // Same key handling as txtTarget_KeyDown, moving focus to the search button and so
            // completing the target, radius, button chain.
            if ((int)e.KeyCode == ResourceReader.ReadInt32(55160) || (int)e.KeyCode == ResourceReader.ReadInt32(55164))
            {
                e.Handled = ResourceReader.ReadInt32(55168) != 0;

                e.SuppressKeyPress = ResourceReader.ReadInt32(55172) != 0;

                btnSearch.Focus();
            }
        }

        /// <summary>
        /// Opening the search panel clears the target box and focuses it for new input.
        /// </summary>
        private void slideSearch_IsOpenChanged(object sender, EventArgs e)
        {
            // IsOpenChanged fires on both opening and closing; only opening resets the box.
            // Clearing Text runs the numeric filter on empty text, which removes nothing.
            if (slideSearch.IsOpen)
            {
                txtTarget.Text = string.Empty;

                txtTarget.Focus();
            }
        }

        private void DataGrid_DoubleClick(object sender, GridCellDoubleClickEventArgs e)
        {
            // The row index from the active cell is compared against a stored sentinel before any
            // cell is read.
            int rowIndex = e.GridPanel.ActiveCell.RowIndex;

            if (rowIndex != ResourceReader.ReadInt32(55176))
            {
                // The tooltip lookup uses the row of the double-clicked cell, while the position
                // below uses the active row index.
                GridRow gridRow = e.GridCell.GridRow;

                string detail = string.Empty;

                // The pin's tooltip is found by exact double equality between marker coordinates
                // and the grid cells in the hidden colLatitude and colLongitude columns. It stays
                // empty when no marker matches.
                foreach (GMapMarker marker in pinOverlay.Markers)
                {
                    if (marker.Position.Lat == Convert.ToDouble(gridRow.Cells[StringTable.ReadInternedString(53503)].Value))
                    {
                        if (marker.Position.Lng == Convert.ToDouble(gridRow.Cells[StringTable.ReadInternedString(53580)].Value))
                        {
                            detail = marker.ToolTipText;

                            break;
                        }
                    }
                }

                selectionOverlay.Markers.Clear();

                // The coordinates are read by column index, so reordering the Columns.Add calls in
                // InitializeComponent changes which cells are read here.
                double latitude = Convert.ToDouble(sugSearch.PrimaryGrid.GetCell(rowIndex, ResourceReader.ReadInt32(55180)).Value.ToString());

                double longitude = Convert.ToDouble(sugSearch.PrimaryGrid.GetCell(rowIndex, ResourceReader.ReadInt32(55184)).Value.ToString());

                // The map is centered first and the marker is built from mapSearch.Position, so
                // the highlight sits exactly at the new center.
                mapSearch.Position = new PointLatLng(latitude, longitude);

                // The highlight is drawn with a built-in marker type read from a stored value, not
                // the resource image used for the search pins.
                GMarkerGoogle markerMap = new GMarkerGoogle(mapSearch.Position, (GMarkerGoogleType)ResourceReader.ReadInt32(55188));

                markerMap.ToolTipText = detail;

                selectionOverlay.Markers.Add(markerMap);

                mapSearch.Overlays.Add(selectionOverlay);
            }
        }

        private void grid_PlayingSound(object sender, GridPlayingSoundEventArgs e)
        {
            // e.Cancel is set from a stored flag, which decides whether the grid plays its sound.
            e.Cancel = ResourceReader.ReadInt32(55192) != 0;
        }

        /// <summary>
        /// Pin failures are absorbed by the catch, so one bad row does not stop the other pins from
        /// being added.
        /// </summary>
        private void Map_MarkerAdd(double Latitude, double Longitude, string marker)
        {
            try
            {
                // Every pin uses the same marker image from the project's resources.
                GMarkerGoogle gMarker = new GMarkerGoogle(new PointLatLng(Latitude, Longitude), Properties.Resources.marker);

                gMarker.ToolTipText = marker;

                GMarkerGoogle marker2 = gMarker;

                pinOverlay.Markers.Add(marker2);
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on the disposing path, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, reads their sizes, flags and texts from the stored tables, and
        /// wires the event handlers. The Columns.Add order fixes the column indexes
        /// DataGrid_DoubleClick reads; colLicenseNumber is added third although it is declared
        /// later.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LEOSearchForm));
            colRecord = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            colLicenseName = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            colBusinessName = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            colStreet = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            colCity = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            colState = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            colZip = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            colPhone = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            colLicenseNumber = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            colLatitude = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            colLongitude = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            layoutMain = new System.Windows.Forms.TableLayoutPanel();
            sugSearch = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            colDistance = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            mapSearch = new GMap.NET.WindowsForms.GMapControl();
            btnExport = new DevComponents.DotNetBar.ButtonX();
            slideSearch = new DevComponents.DotNetBar.Controls.SlidePanel();
            txtTarget = new DevComponents.DotNetBar.Controls.TextBoxX();
            btnSearch = new System.Windows.Forms.Button();
            txtRadius = new DevComponents.DotNetBar.Controls.TextBoxX();
            lblOne = new DevComponents.DotNetBar.LabelX();
            lblThree = new DevComponents.DotNetBar.LabelX();
            slideMap = new DevComponents.DotNetBar.Controls.SlidePanel();
            btnsatv = new System.Windows.Forms.Button();
            lbltip3 = new DevComponents.DotNetBar.LabelX();
            lbltip2 = new DevComponents.DotNetBar.LabelX();
            lbltip1 = new DevComponents.DotNetBar.LabelX();
            btnm = new System.Windows.Forms.Button();
            btnh = new System.Windows.Forms.Button();
            btng = new System.Windows.Forms.Button();
            imgMain = new System.Windows.Forms.ImageList(components);
            toolTipMain = new DevComponents.DotNetBar.SuperTooltip();
            layoutMain.SuspendLayout();
            slideSearch.SuspendLayout();
            slideMap.SuspendLayout();
            SuspendLayout();
            // 
            // colRecord
            // 
            colRecord.AllowEdit = ResourceReader.ReadInt32(55196) != 0;
            colRecord.DataPropertyName = StringTable.ReadInternedString(163230);
            colRecord.HeaderText = StringTable.ReadInternedString(68145);
            colRecord.Name = StringTable.ReadInternedString(53151);
            colRecord.Visible = ResourceReader.ReadInt32(55200) != 0;
            // 
            // colLicenseName
            // 
            colLicenseName.AllowEdit = ResourceReader.ReadInt32(55204) != 0;
            colLicenseName.DataPropertyName = StringTable.ReadInternedString(163161);
            colLicenseName.HeaderText = StringTable.ReadInternedString(163243);
            colLicenseName.Name = StringTable.ReadInternedString(53175);
            colLicenseName.Width = ResourceReader.ReadInt32(55208);
            // 
            // colBusinessName
            // 
            colBusinessName.DataPropertyName = StringTable.ReadInternedString(163191);
            colBusinessName.HeaderText = StringTable.ReadInternedString(163282);
            colBusinessName.Name = StringTable.ReadInternedString(53207);
            // 
            // colStreet
            // 
            colStreet.AllowEdit = ResourceReader.ReadInt32(55212) != 0;
            colStreet.DataPropertyName = StringTable.ReadInternedString(142194);
            colStreet.HeaderText = StringTable.ReadInternedString(59970);
            colStreet.Name = StringTable.ReadInternedString(53254);
            // 
            // colCity
            // 
            colCity.AllowEdit = ResourceReader.ReadInt32(55216) != 0;
            colCity.DataPropertyName = StringTable.ReadInternedString(37054);
            colCity.HeaderText = StringTable.ReadInternedString(53269);
            colCity.Name = StringTable.ReadInternedString(53278);
            // 
            // colState
            // 
            colState.AllowEdit = ResourceReader.ReadInt32(55220) != 0;
            colState.DataPropertyName = StringTable.ReadInternedString(37063);
            colState.HeaderText = StringTable.ReadInternedString(53293);
            colState.Name = StringTable.ReadInternedString(53304);
            // 
            // colZip
            // 
            colZip.AllowEdit = ResourceReader.ReadInt32(55224) != 0;
            colZip.DataPropertyName = StringTable.ReadInternedString(37074);
            colZip.HeaderText = StringTable.ReadInternedString(53319);
            colZip.Name = StringTable.ReadInternedString(53336);
            // 
            // colPhone
            // 
            colPhone.AllowEdit = ResourceReader.ReadInt32(55228) != 0;
            colPhone.DataPropertyName = StringTable.ReadInternedString(137058);
            colPhone.HeaderText = StringTable.ReadInternedString(77643);
            colPhone.Name = StringTable.ReadInternedString(53373);
            // 
            // colLicenseNumber
            // 
            colLicenseNumber.DataPropertyName = StringTable.ReadInternedString(163174);
            colLicenseNumber.HeaderText = StringTable.ReadInternedString(163299);
            colLicenseNumber.MinimumWidth = ResourceReader.ReadInt32(55232);
            colLicenseNumber.Name = StringTable.ReadInternedString(53428);
            // 
            // colLatitude
            // 
            colLatitude.AllowEdit = ResourceReader.ReadInt32(55236) != 0;
            colLatitude.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)ResourceReader.ReadInt32(55240);
            colLatitude.DataPropertyName = StringTable.ReadInternedString(155574);
            colLatitude.HeaderText = StringTable.ReadInternedString(151760);
            colLatitude.Name = StringTable.ReadInternedString(53503);
            colLatitude.Visible = ResourceReader.ReadInt32(55244) != 0;
            // 
            // colLongitude
            // 
            colLongitude.AllowEdit = ResourceReader.ReadInt32(55248) != 0;
            colLongitude.DataPropertyName = StringTable.ReadInternedString(155591);
            colLongitude.HeaderText = StringTable.ReadInternedString(151777);
            colLongitude.Name = StringTable.ReadInternedString(53580);
            colLongitude.Visible = ResourceReader.ReadInt32(55252) != 0;
            // 
            // layoutMain
            // 
            layoutMain.ColumnCount = ResourceReader.ReadInt32(55256);
            layoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)ResourceReader.ReadInt32(55260), ResourceReader.ReadSingle(55264)));
            layoutMain.Controls.Add(sugSearch, ResourceReader.ReadInt32(55268), ResourceReader.ReadInt32(55272));
            layoutMain.Controls.Add(mapSearch, ResourceReader.ReadInt32(55276), ResourceReader.ReadInt32(55280));
            layoutMain.Controls.Add(btnExport, ResourceReader.ReadInt32(55284), ResourceReader.ReadInt32(55288));
            layoutMain.Dock = (System.Windows.Forms.DockStyle)ResourceReader.ReadInt32(55292);
            layoutMain.Location = new System.Drawing.Point(ResourceReader.ReadInt32(55296), ResourceReader.ReadInt32(55300));
            layoutMain.Name = StringTable.ReadInternedString(52882);
            layoutMain.RowCount = ResourceReader.ReadInt32(55304);
            layoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ResourceReader.ReadInt32(55308), ResourceReader.ReadSingle(55312)));
            layoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ResourceReader.ReadInt32(55316), ResourceReader.ReadSingle(55320)));
            layoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ResourceReader.ReadInt32(55324), ResourceReader.ReadSingle(55328)));
            layoutMain.Size = new System.Drawing.Size(ResourceReader.ReadInt32(55332), ResourceReader.ReadInt32(55336));
            layoutMain.TabIndex = ResourceReader.ReadInt32(55340);
            // 
            // sugSearch
            // 
            sugSearch.Dock = (System.Windows.Forms.DockStyle)ResourceReader.ReadInt32(55344);
            sugSearch.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            sugSearch.LicenseKey = StringTable.ReadInternedString(52996);
            sugSearch.Location = new System.Drawing.Point(ResourceReader.ReadInt32(55348), ResourceReader.ReadInt32(55352));
            sugSearch.Name = StringTable.ReadInternedString(163318);
            // 
            // 
            // 
            sugSearch.PrimaryGrid.ColumnAutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)ResourceReader.ReadInt32(55356);
            sugSearch.PrimaryGrid.Columns.Add(colRecord);
            sugSearch.PrimaryGrid.Columns.Add(colLicenseName);
            sugSearch.PrimaryGrid.Columns.Add(colLicenseNumber);
            sugSearch.PrimaryGrid.Columns.Add(colBusinessName);
            sugSearch.PrimaryGrid.Columns.Add(colStreet);
            sugSearch.PrimaryGrid.Columns.Add(colCity);
            sugSearch.PrimaryGrid.Columns.Add(colState);
            sugSearch.PrimaryGrid.Columns.Add(colZip);
            sugSearch.PrimaryGrid.Columns.Add(colPhone);
            sugSearch.PrimaryGrid.Columns.Add(colLatitude);
            sugSearch.PrimaryGrid.Columns.Add(colLongitude);
            sugSearch.PrimaryGrid.Columns.Add(colDistance);
            sugSearch.PrimaryGrid.ReadOnly = ResourceReader.ReadInt32(55360) != 0;
            sugSearch.Size = new System.Drawing.Size(ResourceReader.ReadInt32(55364), ResourceReader.ReadInt32(55368));
            sugSearch.TabIndex = ResourceReader.ReadInt32(55372);
            sugSearch.Text = StringTable.ReadInternedString(53116);
            sugSearch.CellDoubleClick += DataGrid_DoubleClick;
            sugSearch.PlayingSound += grid_PlayingSound;
            // 
            // colDistance
            // 
            colDistance.DataPropertyName = StringTable.ReadInternedString(163359);
            colDistance.HeaderText = StringTable.ReadInternedString(163376);
            colDistance.Name = StringTable.ReadInternedString(53625);
            // 
            // mapSearch
            // 
            mapSearch.Bearing = ResourceReader.ReadSingle(55376);
            mapSearch.CanDragMap = ResourceReader.ReadInt32(55380) != 0;
            mapSearch.Dock = (System.Windows.Forms.DockStyle)ResourceReader.ReadInt32(55384);
            mapSearch.EmptyTileColor = System.Drawing.Color.Navy;
            mapSearch.GrayScaleMode = ResourceReader.ReadInt32(55388) != 0;
            mapSearch.HelperLineOption = (GMap.NET.WindowsForms.HelperLineOptions)ResourceReader.ReadInt32(55392);
            mapSearch.LevelsKeepInMemory = ResourceReader.ReadInt32(55396);
            mapSearch.Location = new System.Drawing.Point(ResourceReader.ReadInt32(55400), ResourceReader.ReadInt32(55404));
            mapSearch.MarkersEnabled = ResourceReader.ReadInt32(55408) != 0;
            mapSearch.MaxZoom = ResourceReader.ReadInt32(55412);
            mapSearch.MinZoom = ResourceReader.ReadInt32(55416);
            mapSearch.MouseWheelZoomType = (GMap.NET.MouseWheelZoomType)ResourceReader.ReadInt32(55420);
            mapSearch.Name = StringTable.ReadInternedString(163393);
            mapSearch.NegativeMode = ResourceReader.ReadInt32(55424) != 0;
            mapSearch.PolygonsEnabled = ResourceReader.ReadInt32(55428) != 0;
            mapSearch.RetryLoadTile = ResourceReader.ReadInt32(55432);
            mapSearch.RoutesEnabled = ResourceReader.ReadInt32(55436) != 0;
            mapSearch.ScaleMode = (GMap.NET.WindowsForms.ScaleModes)ResourceReader.ReadInt32(55440);
            mapSearch.SelectedAreaFillColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(55444), ResourceReader.ReadInt32(55448), ResourceReader.ReadInt32(55452), ResourceReader.ReadInt32(55456));
            mapSearch.ShowTileGridLines = ResourceReader.ReadInt32(55460) != 0;
            mapSearch.Size = new System.Drawing.Size(ResourceReader.ReadInt32(55464), ResourceReader.ReadInt32(55468));
            mapSearch.TabIndex = ResourceReader.ReadInt32(55472);
            mapSearch.Zoom = ResourceReader.ReadDouble(55476);
            // 
            // btnExport
            // 
            btnExport.AccessibleRole = (System.Windows.Forms.AccessibleRole)ResourceReader.ReadInt32(55484);
            btnExport.ColorTable = (DevComponents.DotNetBar.eButtonColor)ResourceReader.ReadInt32(55488);
            btnExport.Dock = (System.Windows.Forms.DockStyle)ResourceReader.ReadInt32(55492);
            btnExport.Location = new System.Drawing.Point(ResourceReader.ReadInt32(55496), ResourceReader.ReadInt32(55500));
            btnExport.Name = StringTable.ReadInternedString(163406);
            btnExport.Size = new System.Drawing.Size(ResourceReader.ReadInt32(55504), ResourceReader.ReadInt32(55508));
            btnExport.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceReader.ReadInt32(55512);
            btnExport.TabIndex = ResourceReader.ReadInt32(55516);
            btnExport.Text = StringTable.ReadInternedString(163437);
            btnExport.Click += btnExport_Click;
            // 
            // slideSearch
            // 
            slideSearch.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(55520);
            slideSearch.BackColor = System.Drawing.Color.White;
            slideSearch.BackgroundImage = (System.Drawing.Image)resources.GetObject(StringTable.ReadInternedString(159113));
            slideSearch.Controls.Add(txtTarget);
            slideSearch.Controls.Add(btnSearch);
            slideSearch.Controls.Add(txtRadius);
            slideSearch.Controls.Add(lblOne);
            slideSearch.Controls.Add(lblThree);
            slideSearch.ForeColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(55524), ResourceReader.ReadInt32(55528), ResourceReader.ReadInt32(55532));
            slideSearch.Location = new System.Drawing.Point(ResourceReader.ReadInt32(55536), ResourceReader.ReadInt32(55540));
            slideSearch.Name = StringTable.ReadInternedString(159178);
            slideSearch.Size = new System.Drawing.Size(ResourceReader.ReadInt32(55544), ResourceReader.ReadInt32(55548));
            slideSearch.TabIndex = ResourceReader.ReadInt32(55552);
            slideSearch.UsesBlockingAnimation = ResourceReader.ReadInt32(55556) != 0;
            slideSearch.Visible = ResourceReader.ReadInt32(55560) != 0;
            slideSearch.IsOpenChanged += slideSearch_IsOpenChanged;
            // 
            // txtTarget
            // 
            // 
            // 
            // 
            txtTarget.Border.BorderBottom = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(55564);
            txtTarget.Border.BorderBottomWidth = ResourceReader.ReadInt32(55568);
            txtTarget.Border.BorderColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(55572), ResourceReader.ReadInt32(55576), ResourceReader.ReadInt32(55580));
            txtTarget.Border.BorderRight = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(55584);
            txtTarget.Border.BorderRightWidth = ResourceReader.ReadInt32(55588);
            txtTarget.Border.BorderTop = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(55592);
            txtTarget.Border.BorderTopWidth = ResourceReader.ReadInt32(55596);
            txtTarget.Border.Class = StringTable.ReadInternedString(55820);
            txtTarget.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(55600);
            txtTarget.ForeColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(55604), ResourceReader.ReadInt32(55608), ResourceReader.ReadInt32(55612));
            txtTarget.Location = new System.Drawing.Point(ResourceReader.ReadInt32(55616), ResourceReader.ReadInt32(55620));
            txtTarget.MaxLength = ResourceReader.ReadInt32(55624);
            txtTarget.Name = StringTable.ReadInternedString(159574);
            txtTarget.PreventEnterBeep = ResourceReader.ReadInt32(55628) != 0;
            txtTarget.Size = new System.Drawing.Size(ResourceReader.ReadInt32(55632), ResourceReader.ReadInt32(55636));
            txtTarget.TabIndex = ResourceReader.ReadInt32(55640);
            txtTarget.TextChanged += txtNumeric_TextChanged;
            txtTarget.KeyDown += txtTarget_KeyDown;
            // 
            // btnSearch
            // 
            btnSearch.BackgroundImage = (System.Drawing.Image)resources.GetObject(StringTable.ReadInternedString(159603));
            btnSearch.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)ResourceReader.ReadInt32(55644);
            btnSearch.FlatStyle = (System.Windows.Forms.FlatStyle)ResourceReader.ReadInt32(55648);
            btnSearch.Location = new System.Drawing.Point(ResourceReader.ReadInt32(55652), ResourceReader.ReadInt32(55656));
            btnSearch.Name = StringTable.ReadInternedString(159660);
            btnSearch.Size = new System.Drawing.Size(ResourceReader.ReadInt32(55660), ResourceReader.ReadInt32(55664));
            toolTipMain.SetSuperTooltip(btnSearch, new DevComponents.DotNetBar.SuperTooltipInfo(StringTable.ReadInternedString(159685), "", StringTable.ReadInternedString(159710), null, null, (DevComponents.DotNetBar.eTooltipColor)ResourceReader.ReadInt32(55668)));
            btnSearch.TabIndex = ResourceReader.ReadInt32(55672);
            btnSearch.UseVisualStyleBackColor = ResourceReader.ReadInt32(55676) != 0;
            btnSearch.Click += btnSearch_Click;
            // 
            // txtRadius
            // 
            // 
            // 
            // 
            txtRadius.Border.BorderBottom = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(55680);
            txtRadius.Border.BorderBottomWidth = ResourceReader.ReadInt32(55684);
            txtRadius.Border.BorderColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(55688), ResourceReader.ReadInt32(55692), ResourceReader.ReadInt32(55696));
            txtRadius.Border.BorderRight = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(55700);
            txtRadius.Border.BorderRightWidth = ResourceReader.ReadInt32(55704);
            txtRadius.Border.BorderTop = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(55708);
            txtRadius.Border.BorderTopWidth = ResourceReader.ReadInt32(55712);
            txtRadius.Border.Class = StringTable.ReadInternedString(55820);
            txtRadius.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(55716);
            txtRadius.ForeColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(55720), ResourceReader.ReadInt32(55724), ResourceReader.ReadInt32(55728));
            txtRadius.Location = new System.Drawing.Point(ResourceReader.ReadInt32(55732), ResourceReader.ReadInt32(55736));
            txtRadius.MaxLength = ResourceReader.ReadInt32(55740);
            txtRadius.Name = StringTable.ReadInternedString(159880);
            txtRadius.PreventEnterBeep = ResourceReader.ReadInt32(55744) != 0;
            txtRadius.Size = new System.Drawing.Size(ResourceReader.ReadInt32(55748), ResourceReader.ReadInt32(55752));
            txtRadius.TabIndex = ResourceReader.ReadInt32(55756);
            txtRadius.TextChanged += txtNumeric_TextChanged;
            txtRadius.KeyDown += txtRadius_KeyDown;
            // 
            // lblOne
            // 
            // 
            // 
            // 
            lblOne.BackgroundStyle.BorderBottom = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(55760);
            lblOne.BackgroundStyle.BorderBottomWidth = ResourceReader.ReadInt32(55764);
            lblOne.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(55768), ResourceReader.ReadInt32(55772), ResourceReader.ReadInt32(55776));
            lblOne.BackgroundStyle.BorderLeft = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(55780);
            lblOne.BackgroundStyle.BorderLeftWidth = ResourceReader.ReadInt32(55784);
            lblOne.BackgroundStyle.BorderRightWidth = ResourceReader.ReadInt32(55788);
            lblOne.BackgroundStyle.BorderTop = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(55792);
            lblOne.BackgroundStyle.BorderTopWidth = ResourceReader.ReadInt32(55796);
            lblOne.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(55800);
            lblOne.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(55804), (System.Drawing.FontStyle)ResourceReader.ReadInt32(55808), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(55812), (byte)ResourceReader.ReadInt32(55816));
            lblOne.Location = new System.Drawing.Point(ResourceReader.ReadInt32(55820), ResourceReader.ReadInt32(55824));
            lblOne.Name = StringTable.ReadInternedString(52958);
            lblOne.Size = new System.Drawing.Size(ResourceReader.ReadInt32(55828), ResourceReader.ReadInt32(55832));
            lblOne.TabIndex = ResourceReader.ReadInt32(55836);
            lblOne.Text = StringTable.ReadInternedString(121104);
            lblOne.TextAlignment = (System.Drawing.StringAlignment)ResourceReader.ReadInt32(55840);
            // 
            // lblThree
            // 
            // 
            // 
            // 
            lblThree.BackgroundStyle.BorderBottom = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(55844);
            lblThree.BackgroundStyle.BorderBottomWidth = ResourceReader.ReadInt32(55848);
            lblThree.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(55852), ResourceReader.ReadInt32(55856), ResourceReader.ReadInt32(55860));
            lblThree.BackgroundStyle.BorderLeft = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(55864);
            lblThree.BackgroundStyle.BorderLeftWidth = ResourceReader.ReadInt32(55868);
            lblThree.BackgroundStyle.BorderRightWidth = ResourceReader.ReadInt32(55872);
            lblThree.BackgroundStyle.BorderTop = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(55876);
            lblThree.BackgroundStyle.BorderTopWidth = ResourceReader.ReadInt32(55880);
            lblThree.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(55884);
            lblThree.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(55888), (System.Drawing.FontStyle)ResourceReader.ReadInt32(55892), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(55896), (byte)ResourceReader.ReadInt32(55900));
            lblThree.Location = new System.Drawing.Point(ResourceReader.ReadInt32(55904), ResourceReader.ReadInt32(55908));
            lblThree.Name = StringTable.ReadInternedString(69827);
            lblThree.Size = new System.Drawing.Size(ResourceReader.ReadInt32(55912), ResourceReader.ReadInt32(55916));
            lblThree.TabIndex = ResourceReader.ReadInt32(55920);
            lblThree.Text = StringTable.ReadInternedString(159907);
            lblThree.TextAlignment = (System.Drawing.StringAlignment)ResourceReader.ReadInt32(55924);
            // 
            // slideMap
            // 
            slideMap.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(55928);
            slideMap.BackColor = System.Drawing.Color.Transparent;
            slideMap.BackgroundImage = (System.Drawing.Image)resources.GetObject(StringTable.ReadInternedString(159922));
            slideMap.Controls.Add(btnsatv);
            slideMap.Controls.Add(lbltip3);
            slideMap.Controls.Add(lbltip2);
            slideMap.Controls.Add(lbltip1);
            slideMap.Controls.Add(btnm);
            slideMap.Controls.Add(btnh);
            slideMap.Controls.Add(btng);
            slideMap.Location = new System.Drawing.Point(ResourceReader.ReadInt32(55932), ResourceReader.ReadInt32(55936));
            slideMap.Name = StringTable.ReadInternedString(159993);
            slideMap.Size = new System.Drawing.Size(ResourceReader.ReadInt32(55940), ResourceReader.ReadInt32(55944));
            slideMap.SlideSide = (DevComponents.DotNetBar.Controls.eSlideSide)ResourceReader.ReadInt32(55948);
            slideMap.TabIndex = ResourceReader.ReadInt32(55952);
            slideMap.UsesBlockingAnimation = ResourceReader.ReadInt32(55956) != 0;
            slideMap.Visible = ResourceReader.ReadInt32(55960) != 0;
            // 
            // btnsatv
            // 
            btnsatv.BackgroundImage = (System.Drawing.Image)resources.GetObject(StringTable.ReadInternedString(160032));
            btnsatv.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)ResourceReader.ReadInt32(55964);
            btnsatv.Cursor = System.Windows.Forms.Cursors.Hand;
            btnsatv.FlatAppearance.BorderSize = ResourceReader.ReadInt32(55968);
            btnsatv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnsatv.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnsatv.FlatStyle = (System.Windows.Forms.FlatStyle)ResourceReader.ReadInt32(55972);
            btnsatv.Location = new System.Drawing.Point(ResourceReader.ReadInt32(55976), ResourceReader.ReadInt32(55980));
            btnsatv.Name = StringTable.ReadInternedString(160103);
            btnsatv.Size = new System.Drawing.Size(ResourceReader.ReadInt32(55984), ResourceReader.ReadInt32(55988));
            btnsatv.TabIndex = ResourceReader.ReadInt32(55992);
            btnsatv.Tag = StringTable.ReadInternedString(148142);
            btnsatv.UseVisualStyleBackColor = ResourceReader.ReadInt32(55996) != 0;
            btnsatv.Click += button2_Click;
            // 
            // lbltip3
            // 
            // 
            // 
            // 
            lbltip3.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(56000);
            lbltip3.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(56004), (System.Drawing.FontStyle)ResourceReader.ReadInt32(56008), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(56012), (byte)ResourceReader.ReadInt32(56016));
            lbltip3.ForeColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(56020), ResourceReader.ReadInt32(56024), ResourceReader.ReadInt32(56028));
            lbltip3.Location = new System.Drawing.Point(ResourceReader.ReadInt32(56032), ResourceReader.ReadInt32(56036));
            lbltip3.Name = StringTable.ReadInternedString(122011);
            lbltip3.Size = new System.Drawing.Size(ResourceReader.ReadInt32(56040), ResourceReader.ReadInt32(56044));
            lbltip3.TabIndex = ResourceReader.ReadInt32(56048);
            lbltip3.Text = StringTable.ReadInternedString(160142);
            // 
            // lbltip2
            // 
            // 
            // 
            // 
            lbltip2.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(56052);
            lbltip2.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(56056), (System.Drawing.FontStyle)ResourceReader.ReadInt32(56060), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(56064), (byte)ResourceReader.ReadInt32(56068));
            lbltip2.ForeColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(56072), ResourceReader.ReadInt32(56076), ResourceReader.ReadInt32(56080));
            lbltip2.Location = new System.Drawing.Point(ResourceReader.ReadInt32(56084), ResourceReader.ReadInt32(56088));
            lbltip2.Name = StringTable.ReadInternedString(70001);
            lbltip2.Size = new System.Drawing.Size(ResourceReader.ReadInt32(56092), ResourceReader.ReadInt32(56096));
            lbltip2.TabIndex = ResourceReader.ReadInt32(56100);
            lbltip2.Text = StringTable.ReadInternedString(160173);
            // 
            // lbltip1
            // 
            // 
            // 
            // 
            lbltip1.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(56104);
            lbltip1.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(56108), (System.Drawing.FontStyle)ResourceReader.ReadInt32(56112), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(56116), (byte)ResourceReader.ReadInt32(56120));
            lbltip1.ForeColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(56124), ResourceReader.ReadInt32(56128), ResourceReader.ReadInt32(56132));
            lbltip1.Location = new System.Drawing.Point(ResourceReader.ReadInt32(56136), ResourceReader.ReadInt32(56140));
            lbltip1.Name = StringTable.ReadInternedString(69912);
            lbltip1.Size = new System.Drawing.Size(ResourceReader.ReadInt32(56144), ResourceReader.ReadInt32(56148));
            lbltip1.TabIndex = ResourceReader.ReadInt32(56152);
            lbltip1.Text = StringTable.ReadInternedString(160204);
            // 
            // btnm
            // 
            btnm.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)ResourceReader.ReadInt32(56156);
            btnm.FlatAppearance.BorderSize = ResourceReader.ReadInt32(56160);
            btnm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnm.FlatStyle = (System.Windows.Forms.FlatStyle)ResourceReader.ReadInt32(56164);
            btnm.Location = new System.Drawing.Point(ResourceReader.ReadInt32(56168), ResourceReader.ReadInt32(56172));
            btnm.Name = StringTable.ReadInternedString(160239);
            btnm.Size = new System.Drawing.Size(ResourceReader.ReadInt32(56176), ResourceReader.ReadInt32(56180));
            btnm.TabIndex = ResourceReader.ReadInt32(56184);
            btnm.Tag = StringTable.ReadInternedString(160278);
            btnm.UseVisualStyleBackColor = ResourceReader.ReadInt32(56188) != 0;
            btnm.Click += button2_Click;
            // 
            // btnh
            // 
            btnh.BackgroundImage = (System.Drawing.Image)resources.GetObject(StringTable.ReadInternedString(160305));
            btnh.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)ResourceReader.ReadInt32(56192);
            btnh.Cursor = System.Windows.Forms.Cursors.Hand;
            btnh.FlatAppearance.BorderSize = ResourceReader.ReadInt32(56196);
            btnh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnh.FlatStyle = (System.Windows.Forms.FlatStyle)ResourceReader.ReadInt32(56200);
            btnh.Location = new System.Drawing.Point(ResourceReader.ReadInt32(56204), ResourceReader.ReadInt32(56208));
            btnh.Name = StringTable.ReadInternedString(160364);
            btnh.Size = new System.Drawing.Size(ResourceReader.ReadInt32(56212), ResourceReader.ReadInt32(56216));
            btnh.TabIndex = ResourceReader.ReadInt32(56220);
            btnh.Tag = StringTable.ReadInternedString(148127);
            btnh.UseVisualStyleBackColor = ResourceReader.ReadInt32(56224) != 0;
            btnh.Click += button2_Click;
            // 
            // btng
            // 
            btng.BackgroundImage = (System.Drawing.Image)resources.GetObject(StringTable.ReadInternedString(160391));
            btng.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)ResourceReader.ReadInt32(56228);
            btng.Cursor = System.Windows.Forms.Cursors.Hand;
            btng.FlatAppearance.BorderSize = ResourceReader.ReadInt32(56232);
            btng.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btng.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btng.FlatStyle = (System.Windows.Forms.FlatStyle)ResourceReader.ReadInt32(56236);
            btng.Location = new System.Drawing.Point(ResourceReader.ReadInt32(56240), ResourceReader.ReadInt32(56244));
            btng.Name = StringTable.ReadInternedString(160454);
            btng.Size = new System.Drawing.Size(ResourceReader.ReadInt32(56248), ResourceReader.ReadInt32(56252));
            btng.TabIndex = ResourceReader.ReadInt32(56256);
            btng.Tag = StringTable.ReadInternedString(148078);
            btng.UseVisualStyleBackColor = ResourceReader.ReadInt32(56260) != 0;
            btng.Click += button2_Click;
            // 
            // imgMain
            // 
            imgMain.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(StringTable.ReadInternedString(110753));
            imgMain.TransparentColor = System.Drawing.Color.Transparent;
            imgMain.Images.SetKeyName(ResourceReader.ReadInt32(56264), StringTable.ReadInternedString(160485));
            imgMain.Images.SetKeyName(ResourceReader.ReadInt32(56268), StringTable.ReadInternedString(160520));
            imgMain.Images.SetKeyName(ResourceReader.ReadInt32(56272), StringTable.ReadInternedString(160557));
            imgMain.Images.SetKeyName(ResourceReader.ReadInt32(56276), StringTable.ReadInternedString(160594));
            // 
            // toolTipMain
            // 
            toolTipMain.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, (DevComponents.DotNetBar.eTooltipColor)ResourceReader.ReadInt32(56280));
            toolTipMain.LicenseKey = StringTable.ReadInternedString(52996);
            // 
            // LEOSearchForm
            // 
            ClientSize = new System.Drawing.Size(ResourceReader.ReadInt32(56284), ResourceReader.ReadInt32(56288));
            Controls.Add(slideMap);
            Controls.Add(slideSearch);
            Controls.Add(layoutMain);
            Icon = (System.Drawing.Icon)resources.GetObject(StringTable.ReadInternedString(52645));
            Name = StringTable.ReadInternedString(163478);
            ShowInTaskbar = ResourceReader.ReadInt32(56292) != 0;
            Tag = StringTable.ReadInternedString(163505);
            Text = StringTable.ReadInternedString(163524);
            FormClosing += LEOSearchForm_FormClosing;
            Load += LEOSearchForm_Load;
            Shown += LEOSearchForm_Shown;
            HelpRequested += LEOSearchForm_HelpRequested;
            layoutMain.ResumeLayout(ResourceReader.ReadInt32(56296) != 0);
            slideSearch.ResumeLayout(ResourceReader.ReadInt32(56300) != 0);
            slideMap.ResumeLayout(ResourceReader.ReadInt32(56304) != 0);
            ResumeLayout(ResourceReader.ReadInt32(56308) != 0);
        }
    }
}

/*
 * Shows one record from the FFLData table, found by the caller's existingFFL or, failing that, by
 * tradename, and hands the chosen number back through public fields. On Load the whole table is
 * read through DBConnect into search and filtered in memory with DataTable.Select into result. The
 * first matching row is then copied into the licensee, select, address and cfl boxes, and into
 * phone when its field has the expected length. When a trade-name search matches several rows,
 * Previous and Next move rowcount around result and wrap at either end. The caller must set
 * existingFFL and tradename before the form loads and reads foundFFL, phone or result after it
 * closes; an empty existingFFL closes the form before any search.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using GenericParsing;
using Singletons;


namespace TelvoLio.ATF
{
	/// <summary>
	/// Summary description for FFLSearch.
	/// </summary>
    
	public class FFLSearch : OfficeForm
    {

        /// <summary>
        /// Index into result of the row now on screen. It starts at 0, which is the row Load
        /// displays, and only Previous and Next move it, always wrapping it back into 0 to
        /// result.Length - 1.
        /// </summary>
        public int rowcount;
        /// <summary>
        /// Rows of search matched by the last filter in Load. Previous and Next index into it, and
        /// they are made visible only when it holds more than one row.
        /// </summary>
        public DataRow[] result;
        private IContainer components;
        private LabelX labelX1;
        private TextBoxX select;
        private ButtonX FFLSearchOkButton;
        private ButtonX button1;
        private TextBoxX cfl;
        private LabelX labelX3;
        private TextBoxX texLicensee;
        private LabelX labelX4;
        private TextBoxX tbAddress;
        private LabelX labelX5;
        private LabelX labelX7;
        private ButtonX FFLSearch_Previous;
        private ButtonX FFLSearch_Next;
        /// <summary>
        /// Holds the whole FFLData table once Load has read it. Every lookup filters this in-memory
        /// copy instead of querying the database again.
        /// </summary>
        private DataTable search = new DataTable();
        /// <summary>
        /// Input set by the caller before the form loads: a dash-separated number that Load splits,
        /// and searches on only when it yields exactly three parts. Empty makes Load close the
        /// form.
        /// </summary>
        public string existingFFL = string.Empty;
        /// <summary>
        /// Fallback input, used when existingFFL does not split into three parts or its filter
        /// matches nothing. Empty means no fallback search.
        /// </summary>
        public string tradename = string.Empty;
        /// <summary>
        /// Output that stays empty unless the user presses button1, which copies the cfl box into
        /// it.
        /// </summary>
        public string foundFFL = string.Empty;
        /// <summary>
        /// Output rebuilt from the displayed row only when that row's field has the expected
        /// trimmed length. Otherwise it keeps its earlier value, so after Next or Previous it can
        /// still describe a row shown before.
        /// </summary>
        public string phone = string.Empty;
        /// <summary>
        /// Connection created together with the form and used by Load for the table check and the
        /// full read.
        /// </summary>
        DBConnect db = new DBConnect(StringTable.ReadInternedString(53955));

		public FFLSearch()
		{
			InitializeComponent();
            // Runs after InitializeComponent so that the controls passed to it already exist.
            Utility.SetEnterToTabAndCollecAll(this, Utility.GetAllControls(this));
        }

        /// <summary>
        /// Doubles single quotes so the value stays one literal inside a quoted DataTable.Select
        /// filter; for example ab'c becomes ab''c. A null value is returned unchanged as null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Chooses the search from existingFFL and tradename, loads and filters the table, and
        /// shows the first match. A missing table, an empty existingFFL, or a failed number search
        /// with no trade name each ends by closing the form.
        /// </summary>
        private void FFLSearch_Load(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(existingFFL))
            {
                // For example, 1-23-456 splits into 1, 23 and 456. Any other number of parts falls
                // through to the trade-name branch further down.
                string[] ffl = existingFFL.Split(new Char[] { '-' });
                if (ffl.Length == 3)
                {
                    // Without the table there is nothing to search, so the matching else branch
                    // closes the form.
                    if (db.CheckForTable("FFLData"))
                    {                      
                        // Reads the whole table on every form load; all filtering after this
                        // happens in memory.
                        search = db.Select("SELECT * FROM [FFLData]", ResourceReader.ReadInt32(59896), ResourceReader.ReadInt32(59900), "", "", "", ResourceReader.ReadInt32(59904) != 0);
                        // Builds the filter from the three trimmed, escaped parts placed between
                        // fixed fragments read from StringTable.
                        string act = StringTable.ReadInternedString(174800) + EscapeFilterValue(Convert.ToString(ffl[0]).Trim()) + StringTable.ReadInternedString(174825) + EscapeFilterValue(Convert.ToString(ffl[1]).Trim()) + StringTable.ReadInternedString(174862) + EscapeFilterValue(Convert.ToString(ffl[2]).Trim()) + StringTable.ReadInternedString(46264);
                        result = search.Select(act);

                        // On this path only the first match is shown: Previous and Next stay as
                        // the designer set them and rowcount stays at 0, even when several rows
                        // match.
                        if (result.Length > 0)
                        {
                            // Chooses which column to show as licensee. One column is used when a
                            // check column equals a fixed string or another column is empty, and a
                            // different column is used otherwise.
                            if (Convert.ToString(result[0][ResourceReader.ReadInt32(59956)]) == StringTable.ReadInternedString(175985) || Convert.ToString(result[0][ResourceReader.ReadInt32(59964)]) == string.Empty)
                            {
                                texLicensee.Text = Convert.ToString(result[0][ResourceReader.ReadInt32(59972)]);
                            }
                            else
                            {
                                texLicensee.Text = Convert.ToString(result[0][ResourceReader.ReadInt32(59980)]);
                            }
                            select.Text = Convert.ToString(result[0][ResourceReader.ReadInt32(59988)]);
                            // Joins two fields and a Substring of a third with fixed separators.
                            // The Substring call needs the third field to be at least as long as
                            // its start plus its length.
                            tbAddress.Text = Convert.ToString(result[0][ResourceReader.ReadInt32(60004)]) + StringTable.ReadInternedString(37000) + Convert.ToString(result[0][ResourceReader.ReadInt32(60020)]) + StringTable.ReadInternedString(36997) + Convert.ToString(result[0][ResourceReader.ReadInt32(60036)]).Substring(ResourceReader.ReadInt32(60040), ResourceReader.ReadInt32(60044));
                            // Joins six fields with one repeated separator. button1 later hands
                            // this text back as foundFFL.
                            cfl.Text = Convert.ToString(result[0][ResourceReader.ReadInt32(60060)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[0][ResourceReader.ReadInt32(60076)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[0][ResourceReader.ReadInt32(60092)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[0][ResourceReader.ReadInt32(60108)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[0][ResourceReader.ReadInt32(60124)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[0][ResourceReader.ReadInt32(60140)]);
                            // Builds phone only when the trimmed field has exactly the expected
                            // length, which also keeps the three Substring calls inside that
                            // string.
                            if (Convert.ToString(result[0][ResourceReader.ReadInt32(60148)]).Trim().Length == ResourceReader.ReadInt32(60152))
                            {
                                phone = StringTable.ReadInternedString(160675) + Convert.ToString(result[0][ResourceReader.ReadInt32(60172)]).Trim().Substring(ResourceReader.ReadInt32(60176), ResourceReader.ReadInt32(60180)) + StringTable.ReadInternedString(173687) + Convert.ToString(result[0][ResourceReader.ReadInt32(60196)]).Trim().Substring(ResourceReader.ReadInt32(60200), ResourceReader.ReadInt32(60204)) + StringTable.ReadInternedString(54280) + Convert.ToString(result[0][ResourceReader.ReadInt32(60220)]).Trim().Substring(ResourceReader.ReadInt32(60224), ResourceReader.ReadInt32(60228));
                            }
                            // With a single row shown, focus goes straight to button1, the button
                            // that returns the number.
                            button1.Focus();
                        }
                        else if(!string.Equals(tradename, string.Empty))
                        {
                            // Repeats the table check; search already holds the table loaded
                            // above, and this filter reuses it.
                            if (db.CheckForTable("FFLData"))
                            {                                
                                // Trade-name filter. The escaped tradename is inserted at two
                                // positions in the expression, between fixed fragments.
                                act = StringTable.ReadInternedString(175994) + EscapeFilterValue(tradename) + StringTable.ReadInternedString(176027) + EscapeFilterValue(tradename) + StringTable.ReadInternedString(46264);
                                result = search.Select( act);

                                // When this fallback finds nothing, the form stays open with empty
                                // boxes instead of closing.
                                if (result.Length > 0)
                                {
                                    if (Convert.ToString(result[0][ResourceReader.ReadInt32(60260)]) == StringTable.ReadInternedString(175985) || Convert.ToString(result[0][ResourceReader.ReadInt32(60268)]) == string.Empty)
                                    {
                                        texLicensee.Text = Convert.ToString(result[0][ResourceReader.ReadInt32(60276)]);
                                    }
                                    else
                                    {
                                        texLicensee.Text = Convert.ToString(result[0][ResourceReader.ReadInt32(60284)]);
                                    }
                                    
                                    select.Text = Convert.ToString(result[0][ResourceReader.ReadInt32(60292)]);
                                    tbAddress.Text = Convert.ToString(result[0][ResourceReader.ReadInt32(60308)]) + StringTable.ReadInternedString(37000) + Convert.ToString(result[0][ResourceReader.ReadInt32(60324)]) + StringTable.ReadInternedString(36997) + Convert.ToString(result[0][ResourceReader.ReadInt32(60340)]).Substring(ResourceReader.ReadInt32(60344), ResourceReader.ReadInt32(60348));
                                    cfl.Text = Convert.ToString(result[0][ResourceReader.ReadInt32(60364)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[0][ResourceReader.ReadInt32(60380)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[0][ResourceReader.ReadInt32(60396)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[0][ResourceReader.ReadInt32(60412)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[0][ResourceReader.ReadInt32(60428)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[0][ResourceReader.ReadInt32(60444)]);
                                    if (Convert.ToString(result[0][ResourceReader.ReadInt32(60452)]).Trim().Length == ResourceReader.ReadInt32(60456))
                                    {
                                        phone = StringTable.ReadInternedString(160675) + Convert.ToString(result[0][ResourceReader.ReadInt32(60476)]).Trim().Substring(ResourceReader.ReadInt32(60480), ResourceReader.ReadInt32(60484)) + StringTable.ReadInternedString(173687) + Convert.ToString(result[0][ResourceReader.ReadInt32(60500)]).Trim().Substring(ResourceReader.ReadInt32(60504), ResourceReader.ReadInt32(60508)) + StringTable.ReadInternedString(54280) + Convert.ToString(result[0][ResourceReader.ReadInt32(60524)]).Trim().Substring(ResourceReader.ReadInt32(60528), ResourceReader.ReadInt32(60532));
                                    }
                                    // Several matches reveal Previous and Next and put focus on
                                    // Next, so the user can page through result starting from row
                                    // 0.
                                    if (result.Length > 1)
                                    {
                                        FFLSearch_Previous.Visible = true;
                                        FFLSearch_Next.Visible = true;
                                        FFLSearch_Next.Focus();
                                    }
                                    else
                                    {
                                        button1.Focus();
                                    }
                                }
                            }
                            else
                            {
                                this.Close();
                            }
                        }
                        else
                        {
                            // existingFFL matched nothing and no trade name was given, so there is
                            // nothing to show.
                            this.Close();
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                }
                else if(!string.Equals(tradename, string.Empty))
                {
                    // existingFFL did not split into three parts, so the trade name is the only
                    // search. This branch loads the table itself because the load above did not
                    // run.
                    if (db.CheckForTable("FFLData"))
                    {
                        search = db.Select("SELECT * FROM [FFLData]", ResourceReader.ReadInt32(60548), ResourceReader.ReadInt32(60552), "", "", "", ResourceReader.ReadInt32(60556) != 0);
                        string act = StringTable.ReadInternedString(175994) + EscapeFilterValue(tradename) + StringTable.ReadInternedString(176027) + EscapeFilterValue(tradename) + StringTable.ReadInternedString(46264);
                        result = search.Select( act);

                        // A miss here also leaves the form open with empty boxes.
                        if (result.Length > 0)
                        {
                            if (Convert.ToString(result[0][ResourceReader.ReadInt32(60588)]) == StringTable.ReadInternedString(175985) || Convert.ToString(result[0][ResourceReader.ReadInt32(60596)]) == string.Empty)
                            {
                                texLicensee.Text = Convert.ToString(result[0][ResourceReader.ReadInt32(60604)]);
                            }
                            else
                            {
                                texLicensee.Text = Convert.ToString(result[0][ResourceReader.ReadInt32(60612)]);
                            }
                            
                            select.Text = Convert.ToString(result[0][ResourceReader.ReadInt32(60620)]);
                            tbAddress.Text = Convert.ToString(result[0][ResourceReader.ReadInt32(60636)]) + StringTable.ReadInternedString(37000) + Convert.ToString(result[0][ResourceReader.ReadInt32(60652)]) + StringTable.ReadInternedString(36997) + Convert.ToString(result[0][ResourceReader.ReadInt32(60668)]).Substring(ResourceReader.ReadInt32(60672), ResourceReader.ReadInt32(60676));
                            cfl.Text = Convert.ToString(result[0][ResourceReader.ReadInt32(60692)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[0][ResourceReader.ReadInt32(60708)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[0][ResourceReader.ReadInt32(60724)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[0][ResourceReader.ReadInt32(60740)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[0][ResourceReader.ReadInt32(60756)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[0][ResourceReader.ReadInt32(60772)]);
                            if (Convert.ToString(result[0][ResourceReader.ReadInt32(60780)]).Trim().Length == ResourceReader.ReadInt32(60784))
                            {
                                phone = StringTable.ReadInternedString(160675) + Convert.ToString(result[0][ResourceReader.ReadInt32(60804)]).Trim().Substring(ResourceReader.ReadInt32(60808), ResourceReader.ReadInt32(60812)) + StringTable.ReadInternedString(173687) + Convert.ToString(result[0][ResourceReader.ReadInt32(60828)]).Trim().Substring(ResourceReader.ReadInt32(60832), ResourceReader.ReadInt32(60836)) + StringTable.ReadInternedString(54280) + Convert.ToString(result[0][ResourceReader.ReadInt32(60852)]).Trim().Substring(ResourceReader.ReadInt32(60856), ResourceReader.ReadInt32(60860));
                            }
                            if (result.Length > 1)
                            {
                                FFLSearch_Previous.Visible = true;
                                FFLSearch_Next.Visible = true;
                                FFLSearch_Next.Focus();
                            }
                            else
                            {
                                button1.Focus();
                            }
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                }
                else
                {
                    this.Close();
                }
            }
            else
            {
                // An empty existingFFL closes the form before any read, even when tradename is
                // set.
                this.Close();
            }
        }

        private void ReadFile(string loc)
        {
            search.Clear();
            int results = File.ReadAllLines(loc).Length;
            try
            {
                using (GenericParserAdapter sheet = new GenericParserAdapter(loc))
                {
                    #region Try To Parse
                    try
                    {
                        sheet.ColumnDelimiter = '|';
                        sheet.FirstRowHasHeader = false;
                        sheet.MaxRows = results;
                        sheet.TextQualifier = '\"';
                        search = sheet.GetDataTable();
                    }
                    catch
                    {
                    }
                    #endregion
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes without setting foundFFL, so a caller reading it afterwards gets empty on a fresh
        /// form.
        /// </summary>
        private void FFLSearchOkButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Wired to button1: copies the displayed cfl text into foundFFL, then closes the form.
        /// </summary>
        private void download_Click(object sender, EventArgs e)
        {
            foundFFL = cfl.Text;
            this.Close();
        }

        /// <summary>
        /// Advances with wrap-around. With 3 matches, rowcount 2 becomes 3, which exceeds 2, so it
        /// resets to 0. The boxes are then refilled from that row with the same column rules Load
        /// uses.
        /// </summary>
        private void FFLSearch_Next_Click(object sender, EventArgs e)
        {
            rowcount = rowcount + 1;
            if (rowcount > result.Length - 1)
            {
                rowcount = 0;
            }
            if (Convert.ToString(result[rowcount][ResourceReader.ReadInt32(60904)]) == StringTable.ReadInternedString(175985) || Convert.ToString(result[rowcount][ResourceReader.ReadInt32(60908)]) == string.Empty)
            {
                texLicensee.Text = Convert.ToString(result[rowcount][ResourceReader.ReadInt32(60912)]);
            }
            else
            {
                texLicensee.Text = Convert.ToString(result[rowcount][ResourceReader.ReadInt32(60916)]);
            }
            select.Text = Convert.ToString(result[rowcount][ResourceReader.ReadInt32(60920)]);
            tbAddress.Text = Convert.ToString(result[rowcount][ResourceReader.ReadInt32(60932)]) + StringTable.ReadInternedString(37000) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(60944)]) + StringTable.ReadInternedString(36997) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(60956)]).Substring(ResourceReader.ReadInt32(60960), ResourceReader.ReadInt32(60964));
            cfl.Text = Convert.ToString(result[rowcount][ResourceReader.ReadInt32(60976)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(60988)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61000)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61012)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61024)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61036)]);
            if (Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61040)]).Trim().Length == ResourceReader.ReadInt32(61044))
            {
                // phone is reassigned only inside this check, so a row whose field has another
                // length leaves the previous row's phone in place.
                phone = StringTable.ReadInternedString(160675) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61060)]).Trim().Substring(ResourceReader.ReadInt32(61064), ResourceReader.ReadInt32(61068)) + StringTable.ReadInternedString(173687) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61080)]).Trim().Substring(ResourceReader.ReadInt32(61084), ResourceReader.ReadInt32(61088)) + StringTable.ReadInternedString(54280) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61100)]).Trim().Substring(ResourceReader.ReadInt32(61104), ResourceReader.ReadInt32(61108));
            }
        }

        /// <summary>
        /// Steps back with wrap-around. With 3 matches, rowcount 0 becomes -1 and is set to 2, and
        /// then the boxes are refilled from that row exactly as Next does.
        /// </summary>
        private void FFLSearch_Previous_Click(object sender, EventArgs e)
        {
            rowcount = rowcount - 1;
            if (rowcount < 0)
            {
                rowcount = result.Length - 1;
            }
            if (Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61124)]) == StringTable.ReadInternedString(175985) || Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61128)]) == string.Empty)
            {
                texLicensee.Text = Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61132)]);
            }
            else
            {
                texLicensee.Text = Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61136)]);
            }
            select.Text = Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61140)]);
            tbAddress.Text = Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61152)]) + StringTable.ReadInternedString(37000) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61164)]) + StringTable.ReadInternedString(36997) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61176)]).Substring(ResourceReader.ReadInt32(61180), ResourceReader.ReadInt32(61184));
            cfl.Text = Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61196)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61208)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61220)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61232)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61244)]) + StringTable.ReadInternedString(54280) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61256)]);
            if (Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61260)]).Trim().Length == ResourceReader.ReadInt32(61264))
            {
                // Same length guard as in Next: phone changes only when the trimmed field has the
                // expected length.
                phone = StringTable.ReadInternedString(160675) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61280)]).Trim().Substring(ResourceReader.ReadInt32(61284), ResourceReader.ReadInt32(61288)) + StringTable.ReadInternedString(173687) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61300)]).Trim().Substring(ResourceReader.ReadInt32(61304), ResourceReader.ReadInt32(61308)) + StringTable.ReadInternedString(54280) + Convert.ToString(result[rowcount][ResourceReader.ReadInt32(61320)]).Trim().Substring(ResourceReader.ReadInt32(61324), ResourceReader.ReadInt32(61328));
            }
        }

        /// <summary>
        /// When disposing is true, disposes the component container if it exists, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires button1 to download_Click, the OK button,
        /// Previous and Next to their handlers, and Load to FFLSearch_Load. Sizes, positions, flags
        /// and texts are read from ResourceReader and StringTable at run time.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FFLSearch));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.texLicensee = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.FFLSearchOkButton = new DevComponents.DotNetBar.ButtonX();
            this.button1 = new DevComponents.DotNetBar.ButtonX();
            this.select = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.tbAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.cfl = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.FFLSearch_Previous = new DevComponents.DotNetBar.ButtonX();
            this.FFLSearch_Next = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = ResourceReader.ReadInt32(61332) != 0;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(ResourceReader.ReadInt32(61340), ResourceReader.ReadInt32(61344));
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(ResourceReader.ReadInt32(61348), ResourceReader.ReadInt32(61352));
            this.labelX1.TabIndex = ResourceReader.ReadInt32(61356);
            this.labelX1.Text = StringTable.ReadInternedString(176072);
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // texLicensee
            // 
            this.texLicensee.BackColor = System.Drawing.Color.White;
            this.texLicensee.Border.Class = StringTable.ReadInternedString(55820);
            this.texLicensee.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.texLicensee.ButtonCustom.Tooltip = "";
            this.texLicensee.ButtonCustom2.Tooltip = "";
            this.texLicensee.ForeColor = System.Drawing.Color.Black;
            this.texLicensee.Location = new System.Drawing.Point(ResourceReader.ReadInt32(61368), ResourceReader.ReadInt32(61372));
            this.texLicensee.Name = "texLicensee";
            this.texLicensee.PreventEnterBeep = ResourceReader.ReadInt32(61376) != 0;
            this.texLicensee.Size = new System.Drawing.Size(ResourceReader.ReadInt32(61380), ResourceReader.ReadInt32(61384));
            this.texLicensee.TabIndex = ResourceReader.ReadInt32(61388);
            this.texLicensee.TabStop = ResourceReader.ReadInt32(61392) != 0;
            // 
            // FFLSearchOkButton
            // 
            this.FFLSearchOkButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FFLSearchOkButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.FFLSearchOkButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.FFLSearchOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.FFLSearchOkButton.Location = new System.Drawing.Point(ResourceReader.ReadInt32(61412), ResourceReader.ReadInt32(61416));
            this.FFLSearchOkButton.Name = "FFLSearchOkButton";
            this.FFLSearchOkButton.Size = new System.Drawing.Size(ResourceReader.ReadInt32(61420), ResourceReader.ReadInt32(61424));
            this.FFLSearchOkButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.FFLSearchOkButton.TabIndex = ResourceReader.ReadInt32(61432);
            this.FFLSearchOkButton.Text = StringTable.ReadInternedString(176183);
            this.FFLSearchOkButton.Click += new System.EventHandler(this.FFLSearchOkButton_Click);
            // 
            // button1
            // 
            this.button1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.button1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.button1.Location = new System.Drawing.Point(ResourceReader.ReadInt32(61448), ResourceReader.ReadInt32(61452));
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(ResourceReader.ReadInt32(61456), ResourceReader.ReadInt32(61460));
            this.button1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.button1.TabIndex = ResourceReader.ReadInt32(61468);
            this.button1.Text = StringTable.ReadInternedString(161177);
            this.button1.Click += new System.EventHandler(this.download_Click);
            // 
            // select
            // 
            this.select.BackColor = System.Drawing.Color.White;
            this.select.Border.Class = StringTable.ReadInternedString(55820);
            this.select.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.select.ButtonCustom.Tooltip = "";
            this.select.ButtonCustom2.Tooltip = "";
            this.select.ForeColor = System.Drawing.Color.Black;
            this.select.Location = new System.Drawing.Point(ResourceReader.ReadInt32(61476), ResourceReader.ReadInt32(61480));
            this.select.Name = "select";
            this.select.PreventEnterBeep = ResourceReader.ReadInt32(61484) != 0;
            this.select.Size = new System.Drawing.Size(ResourceReader.ReadInt32(61488), ResourceReader.ReadInt32(61492));
            this.select.TabIndex = ResourceReader.ReadInt32(61496);
            this.select.TabStop = ResourceReader.ReadInt32(61500) != 0;
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = ResourceReader.ReadInt32(61504) != 0;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(ResourceReader.ReadInt32(61512), ResourceReader.ReadInt32(61516));
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(ResourceReader.ReadInt32(61520), ResourceReader.ReadInt32(61524));
            this.labelX3.TabIndex = ResourceReader.ReadInt32(61528);
            this.labelX3.Text = StringTable.ReadInternedString(176198);
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tbAddress
            // 
            this.tbAddress.BackColor = System.Drawing.Color.White;
            this.tbAddress.Border.Class = StringTable.ReadInternedString(55820);
            this.tbAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbAddress.ButtonCustom.Tooltip = "";
            this.tbAddress.ButtonCustom2.Tooltip = "";
            this.tbAddress.ForeColor = System.Drawing.Color.Black;
            this.tbAddress.Location = new System.Drawing.Point(ResourceReader.ReadInt32(61540), ResourceReader.ReadInt32(61544));
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.PreventEnterBeep = ResourceReader.ReadInt32(61548) != 0;
            this.tbAddress.Size = new System.Drawing.Size(ResourceReader.ReadInt32(61552), ResourceReader.ReadInt32(61556));
            this.tbAddress.TabIndex = ResourceReader.ReadInt32(61560);
            this.tbAddress.TabStop = ResourceReader.ReadInt32(61564) != 0;
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = ResourceReader.ReadInt32(61568) != 0;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(ResourceReader.ReadInt32(61576), ResourceReader.ReadInt32(61580));
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(ResourceReader.ReadInt32(61584), ResourceReader.ReadInt32(61588));
            this.labelX4.TabIndex = ResourceReader.ReadInt32(61592);
            this.labelX4.Text = StringTable.ReadInternedString(176268);
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cfl
            // 
            this.cfl.BackColor = System.Drawing.Color.White;
            this.cfl.Border.Class = StringTable.ReadInternedString(55820);
            this.cfl.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cfl.ButtonCustom.Tooltip = "";
            this.cfl.ButtonCustom2.Tooltip = "";
            this.cfl.ForeColor = System.Drawing.Color.Black;
            this.cfl.Location = new System.Drawing.Point(ResourceReader.ReadInt32(61604), ResourceReader.ReadInt32(61608));
            this.cfl.Name = "cfl";
            this.cfl.PreventEnterBeep = ResourceReader.ReadInt32(61612) != 0;
            this.cfl.Size = new System.Drawing.Size(ResourceReader.ReadInt32(61616), ResourceReader.ReadInt32(61620));
            this.cfl.TabIndex = ResourceReader.ReadInt32(61624);
            this.cfl.TabStop = ResourceReader.ReadInt32(61628) != 0;
            // 
            // labelX5
            // 
            this.labelX5.AutoSize = ResourceReader.ReadInt32(61632) != 0;
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(ResourceReader.ReadInt32(61640), ResourceReader.ReadInt32(61644));
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(ResourceReader.ReadInt32(61648), ResourceReader.ReadInt32(61652));
            this.labelX5.TabIndex = ResourceReader.ReadInt32(61656);
            this.labelX5.Text = StringTable.ReadInternedString(176303);
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX7.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(61672), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)ResourceReader.ReadInt32(61684));
            this.labelX7.Location = new System.Drawing.Point(ResourceReader.ReadInt32(61688), ResourceReader.ReadInt32(61692));
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(ResourceReader.ReadInt32(61696), ResourceReader.ReadInt32(61700));
            this.labelX7.TabIndex = ResourceReader.ReadInt32(61704);
            this.labelX7.Text = StringTable.ReadInternedString(176326);
            this.labelX7.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // FFLSearch_Previous
            // 
            this.FFLSearch_Previous.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FFLSearch_Previous.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.FFLSearch_Previous.Location = new System.Drawing.Point(ResourceReader.ReadInt32(61720), ResourceReader.ReadInt32(61724));
            this.FFLSearch_Previous.Name = "FFLSearch_Previous";
            this.FFLSearch_Previous.Size = new System.Drawing.Size(ResourceReader.ReadInt32(61728), ResourceReader.ReadInt32(61732));
            this.FFLSearch_Previous.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.FFLSearch_Previous.TabIndex = ResourceReader.ReadInt32(61740);
            this.FFLSearch_Previous.Text = StringTable.ReadInternedString(176384);
            this.FFLSearch_Previous.Visible = ResourceReader.ReadInt32(61744) != 0;
            this.FFLSearch_Previous.Click += new System.EventHandler(this.FFLSearch_Previous_Click);
            // 
            // FFLSearch_Next
            // 
            this.FFLSearch_Next.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FFLSearch_Next.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.FFLSearch_Next.Location = new System.Drawing.Point(ResourceReader.ReadInt32(61756), ResourceReader.ReadInt32(61760));
            this.FFLSearch_Next.Name = "FFLSearch_Next";
            this.FFLSearch_Next.Size = new System.Drawing.Size(ResourceReader.ReadInt32(61764), ResourceReader.ReadInt32(61768));
            this.FFLSearch_Next.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.FFLSearch_Next.TabIndex = ResourceReader.ReadInt32(61776);
            this.FFLSearch_Next.Text = StringTable.ReadInternedString(176428);
            this.FFLSearch_Next.Visible = ResourceReader.ReadInt32(61780) != 0;
            this.FFLSearch_Next.Click += new System.EventHandler(this.FFLSearch_Next_Click);
            // 
            // FFLSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(ResourceReader.ReadSingle(61784), ResourceReader.ReadSingle(61788));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(ResourceReader.ReadInt32(61796), ResourceReader.ReadInt32(61800));
            this.ControlBox = ResourceReader.ReadInt32(61804) != 0;
            this.Controls.Add(this.FFLSearch_Next);
            this.Controls.Add(this.FFLSearch_Previous);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.cfl);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.select);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.FFLSearchOkButton);
            this.Controls.Add(this.texLicensee);
            this.Controls.Add(this.labelX1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ReadInternedString(52645))));
            this.MaximizeBox = ResourceReader.ReadInt32(61812) != 0;
            this.MinimizeBox = ResourceReader.ReadInt32(61816) != 0;
            this.Name = "FFLSearch";
            this.ShowInTaskbar = ResourceReader.ReadInt32(61820) != 0;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringTable.ReadInternedString(176443);
            this.Load += new System.EventHandler(this.FFLSearch_Load);
            this.ResumeLayout(ResourceReader.ReadInt32(61828) != 0);
            this.PerformLayout();
        }
    }
}

/*
 * Builds a one-row summary table for a chosen year and passes it to a PDF exporter. On load, the
 * dialog fills the year list, preselects an entry, and creates the table's columns plus a single
 * row of store and user details taken from the tables the constructor placed in Global. Clicking
 * Run queries records between two dates built from the selected year and skips some rows. It
 * tallies each remaining row into counters by its type text, and for two type groups also buckets
 * a size text through ProcessGroupASize or ProcessGroupBSize. The counters are then copied into
 * the row, the table is exported and the dialog closes. Indexes, thresholds, increments and layout
 * values are read from ConfigValues by number, and names and text from ResourceStrings.
 */
#region Using

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TelvoLio.Utility.Reporting;
using DataAccess;

#endregion

namespace TelvoLio.CreationReports
{
	/// <summary>
	/// The counter fields live as long as the form. They start at zero and are only ever added to,
	/// so each instance yields one report's worth of counts.
	/// </summary>
	public class YearlyReportDialog : DevComponents.DotNetBar.OfficeForm
	{   

		/// <summary>
		/// Holds the report's columns and, after Load, exactly one row. btnRun_Click writes into
		/// rows picked by configured indexes, and each of those indexes must point at an existing
		/// row or Rows[] throws.
		/// </summary>
		private DataTable _ReportDT = new DataTable();
		private PdfExporter _ReportGenerator = new PdfExporter();
		/// <summary>
		/// Used both to fetch the year's records in btnRun_Click and to format one store value
		/// through GetDelimitedValue in SetupReportTable.
		/// </summary>
		private SqlDataAccess DisposalRecords = new SqlDataAccess();
		
		#region report counts
		/// <summary>
		/// The group size counters are filled by ProcessGroupASize and ProcessGroupBSize, and the
		/// totals and type counters directly by btnRun_Click. Each counter is later written to its
		/// own int column in _ReportDT.
		/// </summary>
		private int _GroupASize1;
		private int _GroupASize2;
		private int _GroupASize3;
		private int _GroupASize4;
		private int _GroupASize5;
		private int _GroupASize6;
		private int _GroupATotal;
		private int _GroupBSize1;
		private int _GroupBSize2;
		private int _GroupBSize3;
		private int _GroupBSize4;
		private int _GroupBSize5;
		private int _GroupBSize6;
		private int _GroupBTotal;
		private int _TypeCount1;
		private int _TypeCount2;
		private int _TypeCount3;
		private int _TypeCount4;
		private int _TypeCount5;
		private int _TypeCount6;
		private int _TypeCount7;
		private int _TypeCount8;
		private int _ExtraCount1;
		private int _ExtraCount2;
		private int _ExtraCount3;
		private int _ExtraCount4;
		private int _ExtraCount5;
		private int _ExtraCount6;
		private int _ExtraCount7;
		private int _ExtraCount8;
		private int _ExtraCount9;
		private int _ExtraCount10;
		#endregion

		#region Controls

		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.ButtonX btnRun;
		private DevComponents.DotNetBar.ButtonX btnClose;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbYear;
		private DevComponents.DotNetBar.Controls.ReflectionLabel lblTitle;

		#endregion

		#region Constructor

		/// <summary>
		/// Both tables must contain the rows and columns that SetupReportTable reads by configured
		/// index and resource name, or Load fails.
		/// </summary>
		public YearlyReportDialog(DataTable StoreInfoDT, DataTable UserInfoDT)
		{
			// These values go into shared Core state before the designer code runs, so anything
			// else that reads Global._StoreInfoDT or Global._UserInfoDT afterwards sees this dialog's
			// tables.
			Global._StoreInfoDT = StoreInfoDT;		
			Global._UserInfoDT = UserInfoDT;
			InitializeComponent();
		}

		#endregion

		#region Private Functions

		#region Event Handlers

		/// <summary>
		/// The order matters. The year list is filled before SelectedIndex is set, because setting
		/// an index outside the item count throws ArgumentOutOfRangeException. The table is built
		/// on Load, after the constructor has already set the Global tables it reads.
		/// </summary>
		private void ReportDialog_Load(object sender, EventArgs e)
		{
			setYears(); 
			cmbYear.SelectedIndex = ConfigValues.GetInt32(44940); //set date combo		
			SetupReportTable();
		}

		private void btnRun_Click(object sender, EventArgs e)
		{
			// TopMost is set here, before CreateFormReport, so the dialog's stacking relative to the
			// report window is already settled when the report opens.
			TopMost = ConfigValues.GetInt32(45092) != 0;

			string query = ResourceStrings.GetString(140129);
			// Both dates are made by inserting the combo's text into resource format strings. With
			// no selection the year part of both is empty.
			string startDate = string.Format(ResourceStrings.GetString(140523), cmbYear.Text);
			string endDate = string.Format(ResourceStrings.GetString(140536), cmbYear.Text);

			// The year goes into the same string column that SetupReportTable left empty.
			_ReportDT.Rows[ConfigValues.GetInt32(45096)][ResourceStrings.GetString(31764)] = cmbYear.Text;

			// FillPagedTable receives the query, two configured integers, the date range and a
			// configured flag. The returned table is enumerated once and not kept.
			foreach (DataRow row in DisposalRecords.FillPagedTable(query, ConfigValues.GetInt32(45100), ConfigValues.GetInt32(45104), startDate, endDate, ConfigValues.GetInt32(45108) != 0).Rows)
			{
				// A row is skipped only when its boolean column is false and two of its columns
				// render to the same text. Convert.ToBoolean throws on values it cannot convert,
				// such as DBNull.
				if (!Convert.ToBoolean(row[ResourceStrings.GetString(10069)]) && row[ResourceStrings.GetString(9717)].ToString() == row[ResourceStrings.GetString(20979)].ToString())
				{
					continue;
				}

				// The type text is compared by exact, case-sensitive equality. Extra spaces or
				// different casing fall through every branch, and that row then adds to no
				// counter.
				string type = row[ResourceStrings.GetString(20979)].ToString();

				// The chain is ordered and the first match wins. Each branch adds its own
				// configured increment to one counter.
				if (type == ResourceStrings.GetString(140549) || type == ResourceStrings.GetString(140600) || type == ResourceStrings.GetString(140674)
					|| type == ResourceStrings.GetString(140712) || type == ResourceStrings.GetString(140734) || type == ResourceStrings.GetString(140769))
				{
					_TypeCount8 += ConfigValues.GetInt32(45168);
				}
				else if (type == ResourceStrings.GetString(140723))
				{
					_TypeCount1 += ConfigValues.GetInt32(45172);
				}
				else if (type == ResourceStrings.GetString(140794) || type == ResourceStrings.GetString(140809) || type == ResourceStrings.GetString(140840))
				{
					_TypeCount2 += ConfigValues.GetInt32(45176);
				}
				else if (type == ResourceStrings.GetString(140637))
				{
					_TypeCount5 += ConfigValues.GetInt32(45180);
				}
				else if (type == ResourceStrings.GetString(140879))
				{
					_TypeCount6 += ConfigValues.GetInt32(45184);
				}
				else if (type == ResourceStrings.GetString(140566))
				{
					_TypeCount7 += ConfigValues.GetInt32(45188);
				}
				else if (type == ResourceStrings.GetString(140920))
				{
					_TypeCount3 += ConfigValues.GetInt32(45192);
				}
				else if (type == ResourceStrings.GetString(140943))
				{
					_TypeCount4 += ConfigValues.GetInt32(45196);
				}
				else if (type == ResourceStrings.GetString(140693) || type == ResourceStrings.GetString(140976))
				{
					// Group A and group B rows add to their total before the size is bucketed. A
					// size that matches no bucket is therefore still counted in the total.
					_GroupATotal += ConfigValues.GetInt32(45200);
					ProcessGroupASize(row[ResourceStrings.GetString(9740)].ToString().Trim());
				}
				else if (type == ResourceStrings.GetString(140583))
				{
					_GroupBTotal += ConfigValues.GetInt32(45204);
					ProcessGroupBSize(row[ResourceStrings.GetString(9740)].ToString().Trim());
				}
			}

			#region Set Report Values
			// Each counter is written to the int column added for it in SetupReportTable, so
			// column names here and there must stay in step.
			_ReportDT.Rows[ConfigValues.GetInt32(45208)][ResourceStrings.GetString(32029)] = _GroupASize1;
			_ReportDT.Rows[ConfigValues.GetInt32(45212)][ResourceStrings.GetString(32036)] = _GroupASize2;
			_ReportDT.Rows[ConfigValues.GetInt32(45216)][ResourceStrings.GetString(32043)] = _GroupASize3;
			_ReportDT.Rows[ConfigValues.GetInt32(45220)][ResourceStrings.GetString(32050)] = _GroupASize4;
			_ReportDT.Rows[ConfigValues.GetInt32(45224)][ResourceStrings.GetString(32059)] = _GroupASize5;
			_ReportDT.Rows[ConfigValues.GetInt32(45228)][ResourceStrings.GetString(32064)] = _GroupASize6;
			_ReportDT.Rows[ConfigValues.GetInt32(45232)][ResourceStrings.GetString(32071)] = _GroupATotal;
			_ReportDT.Rows[ConfigValues.GetInt32(45236)][ResourceStrings.GetString(32084)] = _GroupBSize1;
			_ReportDT.Rows[ConfigValues.GetInt32(45240)][ResourceStrings.GetString(32091)] = _GroupBSize2;
			_ReportDT.Rows[ConfigValues.GetInt32(45244)][ResourceStrings.GetString(32098)] = _GroupBSize3;
			_ReportDT.Rows[ConfigValues.GetInt32(45248)][ResourceStrings.GetString(32105)] = _GroupBSize4;
			_ReportDT.Rows[ConfigValues.GetInt32(45252)][ResourceStrings.GetString(32114)] = _GroupBSize5;
			_ReportDT.Rows[ConfigValues.GetInt32(45256)][ResourceStrings.GetString(32121)] = _GroupBSize6;
			_ReportDT.Rows[ConfigValues.GetInt32(45260)][ResourceStrings.GetString(32128)] = _GroupBTotal;
			_ReportDT.Rows[ConfigValues.GetInt32(45264)][ResourceStrings.GetString(32141)] = _TypeCount1;
			_ReportDT.Rows[ConfigValues.GetInt32(45268)][ResourceStrings.GetString(32154)] = _TypeCount2;
			_ReportDT.Rows[ConfigValues.GetInt32(45272)][ResourceStrings.GetString(32171)] = _TypeCount3;
			_ReportDT.Rows[ConfigValues.GetInt32(45276)][ResourceStrings.GetString(32194)] = _TypeCount4;
			_ReportDT.Rows[ConfigValues.GetInt32(45280)][ResourceStrings.GetString(32201)] = _TypeCount5;
			_ReportDT.Rows[ConfigValues.GetInt32(45284)][ResourceStrings.GetString(32208)] = _TypeCount6;
			_ReportDT.Rows[ConfigValues.GetInt32(45288)][ResourceStrings.GetString(32215)] = _TypeCount7;
			_ReportDT.Rows[ConfigValues.GetInt32(45292)][ResourceStrings.GetString(32234)] = _TypeCount8;
			_ReportDT.Rows[ConfigValues.GetInt32(45296)][ResourceStrings.GetString(32261)] = _ExtraCount1;
			_ReportDT.Rows[ConfigValues.GetInt32(45300)][ResourceStrings.GetString(32286)] = _ExtraCount2;
			_ReportDT.Rows[ConfigValues.GetInt32(45304)][ResourceStrings.GetString(32315)] = _ExtraCount3;
			_ReportDT.Rows[ConfigValues.GetInt32(45308)][ResourceStrings.GetString(32338)] = _ExtraCount4;
			_ReportDT.Rows[ConfigValues.GetInt32(45312)][ResourceStrings.GetString(32365)] = _ExtraCount5;
			_ReportDT.Rows[ConfigValues.GetInt32(45316)][ResourceStrings.GetString(32398)] = _ExtraCount6;
			_ReportDT.Rows[ConfigValues.GetInt32(45320)][ResourceStrings.GetString(32415)] = _ExtraCount7;
			_ReportDT.Rows[ConfigValues.GetInt32(45324)][ResourceStrings.GetString(32432)] = _ExtraCount8;
			_ReportDT.Rows[ConfigValues.GetInt32(45328)][ResourceStrings.GetString(32449)] = _ExtraCount9;
			_ReportDT.Rows[ConfigValues.GetInt32(45332)][ResourceStrings.GetString(32478)] = _ExtraCount10;
			#endregion

			_ReportGenerator.ExportReport(_ReportDT);
			// Close runs right after CreateFormReport returns, so the counters are never reused for a
			// second year.
			Close();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
 
		private void frmReport_HelpButtonClicked(object sender, System.Windows.Forms.HelpEventArgs e)
		{
			// The help page is looked up by a resource string passed as the form name, not by the
			// form's Name property.
			FormHelper.OpenHelpPageByFormName(ResourceStrings.GetString(141047)); //Open the correct help page
		}

		#endregion

		#region General

		/// <summary>
		/// Lists years from the current server year downward, stepping by a configured amount and
		/// stopping at the current year minus a configured offset, inclusive. Items are stored as
		/// strings, and btnRun_Click formats that text straight into the date strings.
		/// </summary>
		private void setYears()
		{		 
			int year = 0;

			year = Utility.General.GetCurrentServerDateTime.Year - ConfigValues.GetInt32(44944);

			for (int i = Utility.General.GetCurrentServerDateTime.Year; i >= year; i -= ConfigValues.GetInt32(44948))
			{
                cmbYear.Items.Add(i.ToString());
			}
		}

		/// <summary>
		/// Adds the columns, then one row of store and user details, leaving the year and two other
		/// string columns empty for later. Calling this a second time on the same table would make
		/// Columns.Add throw DuplicateNameException.
		/// </summary>
		private void SetupReportTable()
		{
			string address;

			#region Add Columns
			// The string columns hold header text. The int columns that follow receive the
			// counters in btnRun_Click.
			_ReportDT.Columns.Add(ResourceStrings.GetString(31948), typeof(string));
			_ReportDT.Columns.Add(ResourceStrings.GetString(31965), typeof(string));
			_ReportDT.Columns.Add(ResourceStrings.GetString(31984), typeof(string));
			_ReportDT.Columns.Add(ResourceStrings.GetString(31991), typeof(string));
			_ReportDT.Columns.Add(ResourceStrings.GetString(31998), typeof(string));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32013), typeof(string));
			_ReportDT.Columns.Add(ResourceStrings.GetString(31764), typeof(string));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32022), typeof(string));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32029), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32036), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32043), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32050), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32059), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32064), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32071), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32084), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32091), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32098), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32105), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32114), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32121), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32128), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32141), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32154), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32171), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32194), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32201), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32208), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32215), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32234), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32261), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32286), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32315), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32338), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32365), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32398), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32415), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32432), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32449), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32478), typeof(int));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32515), typeof(string));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32524), typeof(string));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32535), typeof(string));
			_ReportDT.Columns.Add(ResourceStrings.GetString(32546), typeof(string));
			#endregion

			#region Build Address
			// When the value tested here is empty, the else branch builds the address from the
			// other four parts, dropping that part and one separator. The last part is appended
			// untrimmed in both branches. Each configured row index must exist in
			// Global._StoreInfoDT.
			if (!string.IsNullOrEmpty(Global._StoreInfoDT.Rows[ConfigValues.GetInt32(44952)][ResourceStrings.GetString(92332)].ToString()))
			{
				address = Global._StoreInfoDT.Rows[ConfigValues.GetInt32(44964)][ResourceStrings.GetString(92309)].ToString().Trim()
					+ ResourceStrings.GetString(1199)
					+ Global._StoreInfoDT.Rows[ConfigValues.GetInt32(44976)][ResourceStrings.GetString(92332)].ToString().Trim()
					+ ResourceStrings.GetString(1199)
					+ Global._StoreInfoDT.Rows[ConfigValues.GetInt32(44988)][ResourceStrings.GetString(92355)].ToString().Trim()
					+ ResourceStrings.GetString(1199)
					+ Global._StoreInfoDT.Rows[ConfigValues.GetInt32(45000)][ResourceStrings.GetString(92372)].ToString().Trim()
					+ ResourceStrings.GetString(1196)
					+ Global._StoreInfoDT.Rows[ConfigValues.GetInt32(45012)][ResourceStrings.GetString(92391)].ToString();
			}
			else
			{
				address = Global._StoreInfoDT.Rows[ConfigValues.GetInt32(45024)][ResourceStrings.GetString(92309)].ToString().Trim()
					+ ResourceStrings.GetString(1199)
					+ Global._StoreInfoDT.Rows[ConfigValues.GetInt32(45036)][ResourceStrings.GetString(92355)].ToString().Trim()
					+ ResourceStrings.GetString(1199)
					+ Global._StoreInfoDT.Rows[ConfigValues.GetInt32(45048)][ResourceStrings.GetString(92372)].ToString().Trim()
					+ ResourceStrings.GetString(1196)
					+ Global._StoreInfoDT.Rows[ConfigValues.GetInt32(45060)][ResourceStrings.GetString(92391)].ToString();
			}
			#endregion

			DataRow NewRow = _ReportDT.NewRow();

			// Reads the same store column as the third entry, but from its own configured row
			// index and through GetDelimitedValue.
			NewRow[ResourceStrings.GetString(31948)] = DisposalRecords.GetDelimitedValue(Global._StoreInfoDT.Rows[ConfigValues.GetInt32(45064)][ResourceStrings.GetString(30787)].ToString());
			NewRow[ResourceStrings.GetString(31965)] = Global._StoreInfoDT.Rows[ConfigValues.GetInt32(45068)][ResourceStrings.GetString(30760)].ToString();
			NewRow[ResourceStrings.GetString(31984)] = Global._StoreInfoDT.Rows[ConfigValues.GetInt32(45072)][ResourceStrings.GetString(30787)].ToString();
			NewRow[ResourceStrings.GetString(31991)] = Global._StoreInfoDT.Rows[ConfigValues.GetInt32(45076)][ResourceStrings.GetString(34821)].ToString();
			NewRow[ResourceStrings.GetString(31998)] = address;
			NewRow[ResourceStrings.GetString(32013)] = string.Empty;
			NewRow[ResourceStrings.GetString(31764)] = string.Empty;
			NewRow[ResourceStrings.GetString(32022)] = string.Empty;
			// These two values come from the user table, which must hold the configured rows.
			NewRow[ResourceStrings.GetString(32515)] = Global._UserInfoDT.Rows[ConfigValues.GetInt32(45080)][ResourceStrings.GetString(88993)].ToString();
			NewRow[ResourceStrings.GetString(32524)] = Global._UserInfoDT.Rows[ConfigValues.GetInt32(45084)][ResourceStrings.GetString(89027)].ToString();
			NewRow[ResourceStrings.GetString(32535)] = Global._StoreInfoDT.Rows[ConfigValues.GetInt32(45088)][ResourceStrings.GetString(15787)].ToString();
			// ToShortDateString formats the server date using the current culture.
			NewRow[ResourceStrings.GetString(32546)] = Utility.General.GetCurrentServerDateTime.ToShortDateString();

			// This becomes the table's only row, which btnRun_Click later updates in place.
			_ReportDT.Rows.Add(NewRow);
		}

		#region Size Processing

		/// <summary>
		/// At each character that fails char.IsDigit, removes a configured length and steps the
		/// index back before the loop advances it. What remains is then converted to an int and
		/// counted into one group B bucket.
		/// </summary>
		private void ProcessGroupBSize(string size)
		{
			int value;

			for (int i = ConfigValues.GetInt32(45336); i < size.Length; i += ConfigValues.GetInt32(45348))
			{
				if (!char.IsDigit(size, i))
				{
					size = size.Remove(i, ConfigValues.GetInt32(45340));
					i -= ConfigValues.GetInt32(45344);
				}
			}

			// An empty result, for instance a size with no digits, takes a configured default
			// instead of being converted. A digit run too long for int makes Convert.ToInt32 throw
			// OverflowException.
			value = !string.IsNullOrEmpty(size) ? Convert.ToInt32(size) : ConfigValues.GetInt32(45352);

			// These two exact values are checked before any threshold, so they go to bucket 4 even
			// if a threshold below would also cover them.
			if (value == ConfigValues.GetInt32(45356) || value == ConfigValues.GetInt32(45360))
			{
				_GroupBSize4 += ConfigValues.GetInt32(45364);
				return;
			}

			// Thresholds are tested in order, and the first one the value does not exceed picks
			// the bucket. A value above the last threshold adds to no bucket.
			if (value <= ConfigValues.GetInt32(45368))
			{
				_GroupBSize1 += ConfigValues.GetInt32(45372);
				return;
			}

			if (value <= ConfigValues.GetInt32(45376))
			{
				_GroupBSize2 += ConfigValues.GetInt32(45380);
				return;
			}

			if (value <= ConfigValues.GetInt32(45384))
			{
				_GroupBSize3 += ConfigValues.GetInt32(45388);
				return;
			}

			if (value <= ConfigValues.GetInt32(45392))
			{
				_GroupBSize5 += ConfigValues.GetInt32(45396);
				return;
			}

			if (value <= ConfigValues.GetInt32(45400))
			{
				_GroupBSize6 += ConfigValues.GetInt32(45404);
			}
		}

		/// <summary>
		/// Keeps digits and any position where the substring starting there equals one resource
		/// string, and removes the rest. It then classifies the remaining text, first by exact
		/// string matches and otherwise as a number.
		/// </summary>
		private void ProcessGroupASize(string size)
		{
			double value;
			double scaledValue;
			int i = ConfigValues.GetInt32(45424);

			while (i < size.Length)
			{
				if (!char.IsDigit(size, i))
				{
					if (size.Substring(i, ConfigValues.GetInt32(45428)) != ResourceStrings.GetString(140989))
					{
						size = size.Remove(i, ConfigValues.GetInt32(45432));
						i -= ConfigValues.GetInt32(45436);
					}
				}
				i += ConfigValues.GetInt32(45440);
			}

			// String matches come first. Two texts go to bucket 4, one to bucket 5, and the empty
			// string or two others to bucket 3. Bucket 4 is reached only through these matches.
			if (size == ResourceStrings.GetString(140992) || size == ResourceStrings.GetString(141001))
			{
				_GroupASize4 += ConfigValues.GetInt32(45444);
				return;
			}

			if (size == ResourceStrings.GetString(141008))
			{
				_GroupASize5 += ConfigValues.GetInt32(45448);
				return;
			}

			if (size == string.Empty || size == ResourceStrings.GetString(141011) || size == ResourceStrings.GetString(141018))
			{
				_GroupASize3 += ConfigValues.GetInt32(45452);
				return;
			}

			value = Convert.ToDouble(size);

			// Values above a configured cut-off are compared directly against one set of
			// thresholds. Values at or below it are first multiplied by a configured factor and
			// compared against a second set.
			if (value > ConfigValues.GetDouble(45456))
			{
				if (value <= ConfigValues.GetDouble(45464))
				{
					_GroupASize1 += ConfigValues.GetInt32(45472);
					return;
				}

				if (value <= ConfigValues.GetDouble(45476))
				{
					_GroupASize2 += ConfigValues.GetInt32(45484);
					return;
				}

				if (value <= ConfigValues.GetDouble(45488))
				{
					_GroupASize3 += ConfigValues.GetInt32(45496);
					return;
				}

				if (value <= ConfigValues.GetDouble(45500))
				{
					_GroupASize5 += ConfigValues.GetInt32(45508);
					return;
				}

				// A value above the fourth threshold but below this final one adds to no size
				// bucket, though the caller has already counted it in _GroupATotal.
				if (value >= ConfigValues.GetDouble(45512))
				{
					_GroupASize6 += ConfigValues.GetInt32(45520);
				}
			}
			else
			{
				// Because the thresholds below are applied to the product, they are in the scaled
				// unit rather than the unit of value.
				scaledValue = ConfigValues.GetDouble(45524) * value;

				if (scaledValue <= ConfigValues.GetDouble(45532))
				{
					_GroupASize1 += ConfigValues.GetInt32(45540);
					return;
				}

				if (scaledValue <= ConfigValues.GetDouble(45544))
				{
					_GroupASize2 += ConfigValues.GetInt32(45552);
					return;
				}

				if (scaledValue <= ConfigValues.GetDouble(45556))
				{
					_GroupASize3 += ConfigValues.GetInt32(45564);
					return;
				}

				if (scaledValue <= ConfigValues.GetDouble(45568))
				{
					_GroupASize5 += ConfigValues.GetInt32(45576);
					return;
				}

				if (scaledValue >= ConfigValues.GetDouble(45580))
				{
					_GroupASize6 += ConfigValues.GetInt32(45588);
				}
			}
		}

		#endregion
 
		#endregion 

		#endregion

		#region Designer

		/// <summary>
		/// Disposes the component container only during explicit disposal and only if one exists,
		/// then lets the base form release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the four controls, sets each position, size, style and flag from ConfigValues
		/// and each text from ResourceStrings, and wires Click, Load and HelpRequested. The Load
		/// wiring is what makes ReportDialog_Load build the table.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnRun = new DevComponents.DotNetBar.ButtonX();
			this.btnClose = new DevComponents.DotNetBar.ButtonX();
			this.cmbYear = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblTitle = new DevComponents.DotNetBar.Controls.ReflectionLabel();
			this.SuspendLayout();
			// 
			// btnRun
			// 
			this.btnRun.AccessibleRole = (AccessibleRole)ConfigValues.GetInt32(45592);
			this.btnRun.ColorTable = (DevComponents.DotNetBar.eButtonColor)ConfigValues.GetInt32(45596);
			this.btnRun.Location = new Point(ConfigValues.GetInt32(45600), ConfigValues.GetInt32(45604));
			this.btnRun.Name = ResourceStrings.GetString(141177);
			this.btnRun.Size = new Size(ConfigValues.GetInt32(45608), ConfigValues.GetInt32(45612));
			this.btnRun.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConfigValues.GetInt32(45616);
			this.btnRun.TabIndex = ConfigValues.GetInt32(45620);
			this.btnRun.Text = ResourceStrings.GetString(141210);
			this.btnRun.Click += new EventHandler(this.btnRun_Click);
			// 
			// btnClose
			// 
			this.btnClose.AccessibleRole = (AccessibleRole)ConfigValues.GetInt32(45624);
			this.btnClose.ColorTable = (DevComponents.DotNetBar.eButtonColor)ConfigValues.GetInt32(45628);
			this.btnClose.Location = new Point(ConfigValues.GetInt32(45632), ConfigValues.GetInt32(45636));
			this.btnClose.Name = ResourceStrings.GetString(141243);
			this.btnClose.Size = new Size(ConfigValues.GetInt32(45640), ConfigValues.GetInt32(45644));
			this.btnClose.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConfigValues.GetInt32(45648);
			this.btnClose.TabIndex = ConfigValues.GetInt32(45652);
			this.btnClose.Text = ResourceStrings.GetString(141270);
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			// 
			// cmbYear
			// 
			this.cmbYear.DisplayMember = ResourceStrings.GetString(86634);
			this.cmbYear.DrawMode = (DrawMode)ConfigValues.GetInt32(45656);
			this.cmbYear.FormattingEnabled = ConfigValues.GetInt32(45660) != 0;
			this.cmbYear.ItemHeight = ConfigValues.GetInt32(45664);
			this.cmbYear.Location = new Point(ConfigValues.GetInt32(45668), ConfigValues.GetInt32(45672));
			this.cmbYear.Name = ResourceStrings.GetString(141285);
			this.cmbYear.Size = new Size(ConfigValues.GetInt32(45676), ConfigValues.GetInt32(45680));
			this.cmbYear.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConfigValues.GetInt32(45684);
			this.cmbYear.TabIndex = ConfigValues.GetInt32(45688);
			// 
			// lblTitle
			// 
			this.lblTitle.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConfigValues.GetInt32(45692);
			this.lblTitle.Location = new Point(ConfigValues.GetInt32(45696), ConfigValues.GetInt32(45700));
			this.lblTitle.Name = ResourceStrings.GetString(141314);
			this.lblTitle.Size = new Size(ConfigValues.GetInt32(45704), ConfigValues.GetInt32(45708));
			this.lblTitle.TabIndex = ConfigValues.GetInt32(45712);
			this.lblTitle.Text = ResourceStrings.GetString(141347);
			// 
			// YearlyReportDialog
			// 
			this.BackColor = Color.FromArgb(ConfigValues.GetInt32(45716), ConfigValues.GetInt32(45720), ConfigValues.GetInt32(45724));
			this.ClientSize = new Size(ConfigValues.GetInt32(45728), ConfigValues.GetInt32(45732));
			this.ControlBox = ConfigValues.GetInt32(45736) != 0;
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.cmbYear);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnRun);
			this.DoubleBuffered = ConfigValues.GetInt32(45740) != 0;
			this.FormBorderStyle = (FormBorderStyle)ConfigValues.GetInt32(45744);
			this.Name = ResourceStrings.GetString(141450);
			this.ShowIcon = ConfigValues.GetInt32(45748) != 0;
			this.ShowInTaskbar = ConfigValues.GetInt32(45752) != 0;
			this.StartPosition = (FormStartPosition)ConfigValues.GetInt32(45756);
			this.TopMost = ConfigValues.GetInt32(45760) != 0;
			this.Load += new EventHandler(this.ReportDialog_Load);
			this.HelpRequested += new HelpEventHandler(this.frmReport_HelpButtonClicked);
			this.ResumeLayout(ConfigValues.GetInt32(45764) != 0);
		}

		#endregion
    }
}

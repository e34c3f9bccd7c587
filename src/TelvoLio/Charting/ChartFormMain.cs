/*
 * A DotNetBar Office-style form that shows charts and a grid of table data for a date range fixed
 * to the current calendar year. All work happens when the form loads, in this order: every
 * top-level control is enabled, PopulateCharts runs twice, LoadChartData fills ChartData with a
 * page of rows, and the grid is bound to that table. Each grid column then gets a default value
 * for new rows and loses its editor type, and a record count is appended to the auto-refresh
 * option's label. The grid binding depends on ChartData already being loaded, so the order of
 * these steps matters.
 */
using System;
using System.Data;
using System.Text;
using DevComponents.DotNetBar.SuperGrid;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DevComponents.DotNetBar.Rendering;
using Singletons;
namespace TelvoLio.Charting
{
    public partial class ChartFormMain : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Static, so it is computed once, when the type is first used, as January 1 of that year
        /// at midnight. Forms opened later in the same process keep that year, even after the
        /// calendar year has changed.
        /// </summary>
        private static System.DateTime DataStartDate = new System.DateTime(System.DateTime.Now.Year, 1, 1);
        /// <summary>
        /// Also midnight, so the range ends at the start of December 31. A timestamp later that
        /// same day compares greater than this value.
        /// </summary>
        private static System.DateTime DataEndDate = new System.DateTime(System.DateTime.Now.Year, 12, 31);

        /// <summary>
        /// Set in OnFormLoad from ExecuteScalarIntDefault and shown only in the auto-refresh
        /// option's label.
        /// </summary>
        private int RecordCount;
        /// <summary>
        /// Stays null until LoadChartData runs. The grid takes this reference when it is bound, so
        /// assigning a new table here afterwards does not update the grid by itself.
        /// </summary>
        private System.Data.DataTable ChartData;

        private DevComponents.DotNetBar.SuperTabControl mainTabControl;
        private DevComponents.DotNetBar.SuperTabControlPanel mainTabPanel;
        private DevComponents.DotNetBar.SuperTabItem mainTabItem;
        private DevComponents.DotNetBar.PanelEx chartHostPanel;
        private System.Windows.Forms.DataVisualization.Charting.Chart overviewChart;
        private DevComponents.DotNetBar.SuperTabControlPanel secondTabPanel;
        private DevComponents.DotNetBar.SuperTabItem secondTabItem;
        private System.Windows.Forms.ImageList tabImages;
        private DevComponents.DotNetBar.ButtonX fromDateButton;
        private DevComponents.DotNetBar.ButtonX zoomOutButton;
        private DevComponents.DotNetBar.ButtonX primaryEndButton;
        private DevComponents.DotNetBar.PanelEx secondChartPanel;
        private System.Windows.Forms.DataVisualization.Charting.Chart secondChart;
        private DevComponents.DotNetBar.SuperTabControlPanel thirdTabPanel;
        private DevComponents.DotNetBar.SuperTabItem thirdTabItem;
        private DevComponents.DotNetBar.PanelEx thirdChartPanel;
        private System.Windows.Forms.DataVisualization.Charting.Chart dataChart;
        private DevComponents.DotNetBar.ButtonX thirdPrimaryButton;
        private DevComponents.DotNetBar.ButtonX secondaryEndButton;
        private DevComponents.DotNetBar.ButtonX fromTimeButton;
        private DevComponents.DotNetBar.Controls.Slider minimumSlider;
        private DevComponents.DotNetBar.Controls.Slider maximumSlider;
        private DevComponents.DotNetBar.ButtonX rangeApplyButton;
        private DevComponents.DotNetBar.ButtonX buttonMonth;
        private DevComponents.DotNetBar.ButtonX buttonWeek;
        private DevComponents.DotNetBar.SuperTabControlPanel fourthTabPanel;
        private DevComponents.DotNetBar.SuperTabItem fourthTabItem;
        private DevComponents.DotNetBar.PanelEx fourthChartPanel;
        private DevComponents.DotNetBar.ButtonX fourthPrimaryButton;
        private DevComponents.DotNetBar.ButtonX buttonYear;
        private DevComponents.DotNetBar.ButtonX buttonQuarter;
        private System.Windows.Forms.DataVisualization.Charting.Chart fourthChart;
        private DevComponents.DotNetBar.Controls.GroupPanel fourthOptionsGroup;
        private System.Windows.Forms.RadioButton fourthDailyOption;
        private System.Windows.Forms.RadioButton fourthWeeklyOption;
        private DevComponents.DotNetBar.Controls.GroupPanel fifthOptionsGroup;
        private System.Windows.Forms.RadioButton fifthMonthlyOption;
        private System.Windows.Forms.RadioButton fifthYearlyOption;
        private DevComponents.DotNetBar.SuperTabControlPanel fifthTabPanel;
        private DevComponents.DotNetBar.SuperTabItem fifthTabItem;
        private DevComponents.DotNetBar.ExpandableSplitter detailSplitter;
        private DevComponents.DotNetBar.ExpandablePanel detailPanel;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart;
        private DevComponents.DotNetBar.Controls.GroupPanel metricOptionsGroup;
        private System.Windows.Forms.RadioButton metricSalesOption;
        private System.Windows.Forms.RadioButton metricUnitsOption;
        private System.Windows.Forms.RadioButton metricMarginOption;
        private System.Windows.Forms.RadioButton metricCostOption;
        private System.Windows.Forms.RadioButton metricProfitOption;
        private System.Windows.Forms.RadioButton metricVolumeOption;
        private System.Windows.Forms.RadioButton metricCountOption;
        private System.Windows.Forms.RadioButton metricRateOption;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl columnGrid;
        private DevComponents.DotNetBar.PanelEx gridButtonPanel;
        private DevComponents.DotNetBar.ButtonX gridAddButton;
        private DevComponents.DotNetBar.ButtonX gridEditButton;
        private DevComponents.DotNetBar.ButtonX gridRemoveButton;
        private DevComponents.DotNetBar.LabelX gridStatusLabel;
        private System.Windows.Forms.SaveFileDialog exportDialog;
        private System.Windows.Forms.RadioButton autoRefreshOption;
        private DevComponents.DotNetBar.SuperGrid.GridColumn dateColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn nameColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn valueColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn totalColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn averageColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn minimumColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn maximumColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn rateColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn changeColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn percentColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn notesColumn;

        /// <summary>
        /// One database helper per form instance, created by the field initializer before the
        /// constructor body runs.
        /// </summary>
        private SqlDatabase dataSource = new SqlDatabase();

        /// <summary>
        /// Formats the static start date with a format string from StringResources. Static fields
        /// are initialized before instance fields, so the date is ready here.
        /// </summary>
        private string chartTitle = DataStartDate.ToString(StringResources.GetString(26347));
        /// <summary>
        /// Uses the same format string as chartTitle, applied to the end date.
        /// </summary>
        private string chartSubtitle = DataEndDate.ToString(StringResources.GetString(26347));
        private string columnStart = StringResources.GetString(283860);
        private string columnEnd = StringResources.GetString(5634);

        #region Constructors

        /// <summary>
        /// Creates new instance of ChartFormMain
        /// </summary>
        public ChartFormMain()
        {
            // OnFormLoad uses the control fields, so this call has to run before the form is
            // shown.
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Enables only the form's direct children; controls nested inside panels keep their own
        /// Enabled value. It uses the same loop that starts OnFormLoad.
        /// </summary>
        private void RefreshControlStates(object sender, EventArgs e)
        {
            foreach (Control c in this.Controls)
            {
                c.Enabled = true;
            }
        }

        /// <summary>
        /// Loads the chart data and prepares the grid when the form is loaded.
        /// </summary>
        /// 
        /// <param name="sender">
        /// Object that fired this event.
        /// </param>
        /// <param name="e">
        /// Event arguments.
        /// </param>
        private void OnFormLoad(object sender, EventArgs e)
        {
            // Turns on every top-level control before the data loads.
            foreach (Control c in this.Controls)
            {
                c.Enabled = true;
            }

            // PopulateCharts is called twice in a row, each time with a different resource key.
            PopulateCharts(StringResources.GetString(268753));
            PopulateCharts(StringResources.GetString(269502));
            // The start and end row bounds of the page both come from IntConstants.
            LoadChartData(IntConstants.GetFlag(63656), IntConstants.GetFlag(63660));

            // This has to follow LoadChartData; otherwise the grid would be bound to a null table.
            columnGrid.PrimaryGrid.DataSource = this.ChartData;

            // Runs one database query for each column, so five columns mean five
            // ExecuteScalarQuery calls.
            foreach (GridColumn bc in columnGrid.PrimaryGrid.Columns)
            {
                bc.DefaultNewRowCellValue = dataSource.ExecuteScalarQuery();
                // Clearing EditorType removes the cell editor type for every column.
                bc.EditorType = null;
            }

            // The count comes from a separate scalar query, not from the number of rows in
            // ChartData.
            RecordCount = dataSource.ExecuteScalarIntDefault();
            // Plain concatenation: a count of 42 produces the resource prefix followed by "42".
            autoRefreshOption.Text = StringResources.GetString(280798) + RecordCount.ToString();
        }


        #region Private Methods

        /// <summary>
        /// Replaces ChartData with a fresh table on every call; the grid is not rebound here.
        /// </summary>
        private void LoadChartData(int startRow, int endRow)
        {
            string query = StringResources.GetString(280811);
            // The query text comes from a resource, and the three trailing arguments are passed as
            // empty strings.
            ChartData = dataSource.GetPagedTable(query, startRow, endRow, "", "", "");
        }

        #endregion
    }
}

/*
 * Shows a grid of rows loaded from the control database and, for the selected row, a second grid
 * of unit data, next to an embedded web browser. On load it first makes sure a driver executable
 * exists under a Driver folder. If not, it downloads and extracts an archive that matches the
 * installed browser's product version. It then fills both grids, shows any database version
 * message and starts the refresh timer. The browser opens a public site only when a network is
 * available. Closing the form disposes the Selenium driver held in the shared driver field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using App.Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.WebHelp;
using OpenQA.Selenium;
using File = System.IO.File;

namespace TelvoLio.NFA
{
    public partial class eForm4 : OfficeForm
    {
        private int sequenceNumber;
        private DataTable resultTable;
        private DataTable mainTable;
        private DataTable historyTable;
        private DataTable summaryTable;
        private DataTable exportTable;
        private long elapsedTicks;
        private IWebDriver driver;
        private IWebElement currentElement;
        private IList<IWebElement> elementList;
        private IContainer components;
        private NavigationPane navigationPane;
        private NavigationPanePanel navigationPanePanel;
        private ButtonItem menuButton;
        private DataGridViewX filterGrid;
        private System.Windows.Forms.Timer refreshTimer;
        private SuperTooltip superTooltip;
        private TimerControl refreshControl;
        private TableLayoutPanel rootLayout;
        private DataGridViewX resultGrid;
        private DataGridViewTextBoxColumn gridColumn01;
        private DataGridViewTextBoxColumn gridColumn02;
        private DataGridViewTextBoxColumn gridColumn03;
        private DataGridViewTextBoxColumn gridColumn04;
        private DataGridViewTextBoxColumn gridColumn05;
        private DataGridViewTextBoxColumn gridColumn06;
        private DataGridViewTextBoxColumn gridColumn07;
        private DataGridViewTextBoxColumn gridColumn08;
        private DataGridViewTextBoxColumn gridColumn09;
        private DataGridViewTextBoxColumn gridColumn10;
        private DataGridViewTextBoxColumn gridColumn11;
        private DataGridViewTextBoxColumn gridColumn12;
        private DataGridViewTextBoxColumn gridColumn13;
        private DataGridViewTextBoxColumn gridColumn14;
        private DataGridViewTextBoxColumn gridColumn15;
        private DataGridViewTextBoxColumn gridColumn16;
        private DataGridViewTextBoxColumn gridColumn17;
        private DataGridViewTextBoxColumn gridColumn18;
        private DataGridViewTextBoxColumn gridColumn19;
        private DataGridViewTextBoxColumn gridColumn20;
        private DataGridViewTextBoxColumn gridColumn21;
        private DataGridViewTextBoxColumn gridColumn22;
        private DataGridViewTextBoxColumn gridColumn23;
        private DataGridViewTextBoxColumn gridColumn24;
        private DataGridViewTextBoxColumn gridColumn25;
        private DataGridViewTextBoxColumn gridColumn26;
        private DataGridViewTextBoxColumn gridColumn27;
        private DataGridViewTextBoxColumn gridColumn28;
        private WebBrowser browser;
        private Panel browserPanel;
        private LabelX statusLabel;
        private TableLayoutPanel contentLayout;

        /// <summary>
        /// Built once from the program's control connection string and used for the main query, the
        /// version check and the unit-data lookup.
        /// </summary>
        private readonly DBConnect database = new DBConnect(ProgramInfo.strControlDBConnection);

        private readonly LeoService sessionCache = new LeoService();
        int gridRowCount = 0;
        /// <summary>
        /// The user id sets up the system button on refreshControl and is logged as a browse of
        /// this form.
        /// </summary>
        public eForm4(int user_id)
        {
            InitializeComponent();

            FormCustom.SetSystemButton(refreshControl, user_id);
            FormLog.LogBrowse(user_id);
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            DownloadUpdateFile();
            string sqlCommand = ProgramInfo.strNFAFSqlStr;
            // The main table comes from the query text held in ProgramInfo and becomes the data
            // source of filterGrid, whose current row then picks the deal.
            mainTable = DBTool.GetDataTable(database, sqlCommand, 0, 0, "", "", "", false);
            DataModify.SetDataGridViewX(filterGrid, mainTable);

            // A non-blank message is trimmed and shown in refreshControl. A null or whitespace
            // result leaves the control as it was.
            var strDBMSVersion = DBconnect.CheckDBMSVersionWithMessage(database, Application.ProductVersion, "NFA");
            if (!string.IsNullOrWhiteSpace(strDBMSVersion))
            {
                refreshControl.Text = strDBMSVersion.Trim();
                refreshControl.Show();
            }

            refreshTimer.Start();

            // Takes the deal id from the current row of filterGrid. If the main table is empty
            // there is no current row, the lookup throws, and the catch leaves resultTable unset
            // and resultGrid unfilled.
            try
            {
                int iRowIndex = filterGrid.CurrentRow.Index;
                string strDealID = filterGrid.Rows[iRowIndex].Cells[DataGridViewColumnIndex.FFLDealID].Value.ToString();
                resultTable = DBTool.GetNFAUnitData(database, strDealID);
                resultTable.TableName = "NFAUnit";
                DataModify.SetDataGridViewX(resultGrid, resultTable);
            }
            catch
            {
            }

            if (NetworkInterface.GetIsNetworkAvailable())
            {
                browser.Url = new Uri("https://firearms.atf.gov/gunweb-public/public/home", UriKind.Absolute);
                filterGrid.Enabled = true;
                resultGrid.Enabled = true;
                browserPanel.Visible = true;
                // Sets the second row of contentLayout to 100 percent so the now-visible browser
                // panel fills the space. The offline path below changes neither the panel nor the
                // row style.
                contentLayout.RowStyles[1].SizeType = SizeType.Percent;
                contentLayout.RowStyles[1].Height = 100;
                return;
            }

            browser.Url = new Uri("about:blank", UriKind.Absolute);
            filterGrid.Enabled = true;
            resultGrid.Enabled = true;
        }

        private void DownloadUpdateFile()
        {
            // Once the driver file exists, no download is tried again, even if the browser version
            // changes later.
            if (File.Exists("Driver\\driver.exe"))
            {
                return;
            }

            // The product version of the installed browser becomes the folder segment of the
            // download URL. This call is outside the try, so a missing browser file throws into
            // OnFormLoad.
            string strVersion = FileVersionInfo.GetVersionInfo("C:\\Program Files\\Browser\\browser.exe").ProductVersion;
            using (WebClient client = new WebClient())
            {
                try
                {
                    client.Headers.Add("User-Agent: Mozilla/5.0");
                    string strUrl = string.Concat("https://downloads.example/driver/", strVersion, "/driver.zip");
                    client.DownloadFile(strUrl, "driver.zip");
                    // Extraction writes into the Driver folder under the working directory. Any
                    // failure in the download, extraction or delete is swallowed, and driver.zip
                    // may be left behind.
                    ZipFile.ExtractToDirectory("driver.zip", "Driver");
                    File.Delete("driver.zip");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Reuses an already open form named HelpForm so only one help window appears. Otherwise it
        /// shows the newly created one.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            TelvoLio.WebHelp.HelpForm helpForm1 = new TelvoLio.WebHelp.HelpForm();
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == "HelpForm")
                {
                    helpForm1 = f as TelvoLio.WebHelp.HelpForm;
                    break;
                }
            }

            // The window is restored to Normal before Show and BringToFront, so a minimized help
            // form becomes visible again.
            helpForm1.Text = "Help";
            helpForm1.Activate();
            helpForm1.WindowState = FormWindowState.Normal;
            helpForm1.Show();
            helpForm1.Focus();
            helpForm1.BringToFront();
        }

        private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // The driver is disposed before the browser cleanup. If Dispose throws, the catch
                // skips CloseStaleBrowsers and the form still closes.
                driver.Dispose();
                CloseStaleBrowsers();
            }
            catch
            {

            }
            
        }
    }
}

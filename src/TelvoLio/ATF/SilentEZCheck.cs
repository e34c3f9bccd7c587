/*
 * Runs a borderless, minimized form whose WebView2 control loads the public ATF EZ Check page,
 * fills in the licence number parts taken from FFLNumber, submits them, and reads the text of the
 * summary page that follows. Control passes from InitWebView2Async to
 * WebView21_NavigationCompleted, which runs once per finished navigation. The summary text goes
 * through ParseSilentEZCheck into a token list, and its label-value pairs set ExpDate, Expired,
 * FFLNumber and the Vendor fields. They may also start printing. The caller sets FFLNumber and
 * PrintReport before the check navigation finishes and reads the public fields after the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
namespace TelvoLio.ATF
{
    public class SilentEZCheck : OfficeForm
    {
        // Fields
        private IContainer components;
        /// <summary>
        /// Holds the construction time until a summary is parsed. After that it is either one year
        /// in the past (short response) or a date read from the page.
        /// </summary>
        public DateTime ExpDate;
        /// <summary>
        /// Read as comma-separated parts, and the first three are used. After a successful lookup
        /// it is overwritten, either with the page's licence number or with six account codes
        /// joined by hyphens.
        /// </summary>
        public string FFLNumber;
        /// <summary>
        /// Set to true only when the response is short, and never cleared in this class.
        /// </summary>
        public bool Expired;
        public bool NotProcessed;
        /// <summary>
        /// When true, and the default printer name does not contain "WinForm", the page's print
        /// function is called after parsing.
        /// </summary>
        public bool PrintReport;
        public string VendorName;
        public string VendorStreet1;
        public string VendorZip;
        public string VendorCity;
        public string VendorState;
        /// <summary>
        /// Counts the print-failure alerts shown, and each alert receives the running count.
        /// </summary>
        private long NumRuns;
        private WebView2 webView21;

        // Methods
        public SilentEZCheck(bool FullFFL)
        {
            // The vendor strings start empty, so a caller that reads them after a short response
            // gets empty strings, not null.
            this.ExpDate = DateTime.Now;
            this.VendorName = string.Empty;
            this.VendorStreet1 = string.Empty;
            this.VendorZip = string.Empty;
            this.VendorCity = string.Empty;
            this.VendorState = string.Empty;
            this.InitializeComponent();
            // InitWebView2Async is async void, so the constructor returns before the browser is
            // ready. Navigation and parsing happen later, driven by events.
            this.InitWebView2Async();
        }

        /// <summary>
        /// Wired to the form's Shown event. Each showing creates a System.Timers.Timer with a 60000
        /// ms interval, so BreakOut fires about one minute after the form appears, and again every
        /// minute after that while the timer lives.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            System.Timers.Timer aTimer = new System.Timers.Timer();
            aTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.BreakOut);
            aTimer.Interval = 60000;
            aTimer.Enabled = true;
        }

        /// <summary>
        /// Any exception from Close is swallowed, so the timer callback never throws.
        /// </summary>
        public void BreakOut(object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                base.Close();
            }
            catch
            {
            }
        }

        private async void InitWebView2Async()
        {
            // Uses a per-user folder under AppData as the WebView2 user data folder, so browser
            // state is kept between runs.
            if (!Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CacheWindows")))
            {
                Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CacheWindows"));
            }
            // The environment must exist and EnsureCoreWebView2Async must finish before Source is
            // set. Setting Source starts the navigation that later raises NavigationCompleted.
            await this.webView21.EnsureCoreWebView2Async(await CoreWebView2Environment.CreateAsync(null, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CacheWindows"), null));
            this.webView21.Source = new Uri("https://atfonline.atf.gov/atfonline/fflezcheckweb/publicEzCheck", UriKind.Absolute);
        }

        private async void WebView21_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            // The current URL decides which stage runs: the form page gets filled in, and a
            // summary page gets parsed.
            string currentUrl = this.webView21.Source.ToString();
            if (currentUrl == "https://atfonline.atf.gov/atfonline/fflezcheckweb/publicEzCheck")
            {
                // A value such as "A,B,C" fills applicationNbr, applicationNbr2 and
                // applicationNbr3 with A, B and C. With fewer than three parts, the indexing
                // throws before anything is submitted.
                string val = this.FFLNumber;
                char[] @character = new char[] { ',' };
                string[] strArray = val.Split(@character);
                await this.webView21.CoreWebView2.ExecuteScriptAsync("document.getElementById(\"applicationNbr\").value = '" + strArray[0] + "'");
                await this.webView21.CoreWebView2.ExecuteScriptAsync("document.getElementById(\"applicationNbr2\").value = '" + strArray[1] + "'");
                await this.webView21.CoreWebView2.ExecuteScriptAsync("document.getElementById(\"applicationNbr3\").value = '" + strArray[2] + "'");
                // Clicking submit navigates to the results page, which a later call of this
                // handler processes.
                await this.webView21.CoreWebView2.ExecuteScriptAsync("document.getElementById(\"doSubmit\").click()");
            }
            // The first Contains test already matches the EDITED variant.
            if (currentUrl.Contains("EZCHECK_SUMMARY") || currentUrl.Contains("EDITED_EZCHECK_SUMMARY"))
            {
                // ExecuteScriptAsync returns its result JSON-encoded, as a quoted and escaped
                // string literal. DeserializeObject<string> unwraps it into plain text.
                string innerText = await this.webView21.CoreWebView2.ExecuteScriptAsync("document.getElementById('innerText').innerText");
                SilentEZCheck.ResponseRecord root = new SilentEZCheck.ResponseRecord { innerText = JsonConvert.DeserializeObject<string>(innerText) };
                List<string> ezResponse = this.ParseSilentEZCheck(root);
                // Fewer than 10 tokens is treated as no licence found. ExpDate becomes a year ago,
                // Expired is set to true, the vendor fields keep their values, and the form still
                // closes below.
                if (ezResponse.Count < 10)
                {
                    this.ExpDate = DateTime.Now.AddYears(-1);
                    this.Expired = true;
                }
                else
                {
                    string licenseExpirationDate = string.Empty;
                    string businessName = string.Empty;
                    string applicantBusinessName = string.Empty;
                    string zipCode = string.Empty;
                    string extendedExpirationDate = string.Empty;
                    // Tokens come as a label followed by its value or values, so each branch reads
                    // the positions after the label. A label in the last position makes i + 1 go
                    // out of range.
                    for (int i = 0; i < ezResponse.Count; i++)
                    {
                        string val = ezResponse[i];
                        if (val == "LICENSE_EXP_DATE")
                        {
                            licenseExpirationDate = ezResponse[i + 1];
                        }
                        else if (val == "BUSINESS_NAME")
                        {
                            businessName = ezResponse[i + 1];
                        }
                        else if (val == "FFL_LICENSE")
                        {
                            string licenseNumber = ezResponse[i + 1];
                            // For multi-location setups, FFLNumber is replaced by account codes
                            // from the first matching row. Parts A, B and C give the LIKE pattern
                            // A%B%C. Any exception, including no rows, is swallowed and leaves
                            // FFLNumber unchanged.
                            if (Config.IsMultipleLoc())
                            {
                                string txtVal = this.FFLNumber;
                                char[] chArray2 = new char[] { ',' };
                                string[] parts = txtVal.Split(chArray2);
                                try
                                {
                                    using (DBConnect TelvoLioConn = new DBConnect("TELVOLIOData"))
                                    {
                                        string strCommandText = "SELECT ACCT_CODE_1, ACCT_CODE_2, ACCT_CODE_3, ACCT_CODE_4, ACCT_CODE_5, ACCT_CODE_6, Vendor_Name, Vendor_Street_1, Vendor_Zip, Vendor_City, Vendor_State, Addr_Code, Addr_Comment, Addr_Code2, Addr_Comment2 FROM FFL_Number_To_Customer WHERE FFL_Number LIKE @Param1 + '%' + @Param2 + '%' + @Param3";
                                        DataTable QueryTable = TelvoLioConn.Select(strCommandText, 0, 0, parts[0], parts[1], parts[2], false);
                                        SilentEZCheck check1 = this;
                                        // Builds a value such as "c1-c2-c3-c4-c5-c6" from the six
                                        // account code columns.
                                        string[] values = new string[] {
                                            QueryTable.Rows[0]["ACCT_CODE_1"].ToString(),
                                            "-",
                                            QueryTable.Rows[0]["ACCT_CODE_2"].ToString(),
                                            "-",
                                            QueryTable.Rows[0]["ACCT_CODE_3"].ToString(),
                                            "-",
                                            QueryTable.Rows[0]["ACCT_CODE_4"].ToString(),
                                            "-",
                                            QueryTable.Rows[0]["ACCT_CODE_5"].ToString(),
                                            "-",
                                            QueryTable.Rows[0]["ACCT_CODE_6"].ToString()
                                        };
                                        check1.FFLNumber = String.Concat(values);
                                    }
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                this.FFLNumber = licenseNumber;
                            }
                        }
                        else if (val == "APPLICANT_BUSINESS_NM")
                        {
                            // If the next token is itself LOCATION_ADDRESS, the applicant name was
                            // blank on the page. The name then stays empty, so BUSINESS_NAME is
                            // used instead.
                            applicantBusinessName = (ezResponse[i + 1] == "LOCATION_ADDRESS") ? string.Empty : ezResponse[i + 1];
                        }
                        else if (val == "LOCATION_ADDRESS")
                        {
                            // The address takes three tokens: street, city, then a state-and-zip
                            // token. For "TX 123456789", the state is "TX" (the first word) and
                            // the zip is "123456789" (the last word).
                            this.VendorStreet1 = ezResponse[i + 1];
                            this.VendorCity = ezResponse[i + 2];
                            string[] stateZip = ezResponse[i + 3].Split(new char[] { ' ' });
                            this.VendorState = stateZip[0];
                            zipCode = stateZip[stateZip.Length - 1];
                        }
                        else if (val == "LICENSE_EXT_DATE")
                        {
                            // If the next token is LICENSE_EXP_DATE, there was no extension value,
                            // so the extension date stays empty.
                            extendedExpirationDate = (ezResponse[i + 1] == "LICENSE_EXP_DATE") ? string.Empty : ezResponse[i + 1];
                        }
                    }
                    // If the licence date is before today and an extension date exists, the
                    // extension date becomes ExpDate. In every other case the licence date does.
                    if (DateTime.Compare(Convert.ToDateTime(licenseExpirationDate), DateTime.Today) < 0)
                    {
                        if (!string.IsNullOrEmpty(extendedExpirationDate))
                        {
                            this.ExpDate = Convert.ToDateTime(extendedExpirationDate);
                        }
                        else
                        {
                            this.ExpDate = Convert.ToDateTime(licenseExpirationDate);
                        }
                    }
                    else
                    {
                        this.ExpDate = Convert.ToDateTime(licenseExpirationDate);
                    }
                    this.VendorName = !string.IsNullOrEmpty(applicantBusinessName) ? applicantBusinessName : businessName;
                    string st = zipCode;
                    // Nine digits such as 123456789 become 12345-6789. Any other value is cut to
                    // its first five characters, so a value shorter than five characters makes
                    // Substring throw.
                    this.VendorZip = (st.Length == 9) ? (st.Substring(0, 5) + "-" + st.Substring(5, 4)) : st;
                    if (!this.VendorZip.Contains("-"))
                    {
                        this.VendorZip = this.VendorZip.Substring(0, 5);
                    }
                    if (this.PrintReport)
                    {
                        // A new PrinterSettings reports the default printer's name.
                        PrinterSettings printDoc = new PrinterSettings();
                        if (!printDoc.PrinterName.Contains("WinForm"))
                        {
                            try
                            {
                                this.WindowState = FormWindowState.Normal;
                                this.Activate();
                                // The window is restored and activated so the print dialog can be
                                // seen. The script registers an onafterprint handler and then
                                // calls window.print.
                                await this.webView21.CoreWebView2.ExecuteScriptAsync("window.onafterprint = function(e){window.chrome.webview.cancelPrint = true;};window.print();");
                            }
                            catch
                            {
                                // On failure, an alert naming the printer is shown, and NumRuns
                                // counts each failure.
                                this.NumRuns = this.NumRuns + 1;
                                new FFLRichBox("Failed to print AppId: " + printDoc.PrinterName + " printing manually<br />", this.NumRuns, Color.FromArgb(40, 142, 229).ToArgb(), Color.White.ToArgb(), eDesktopAlertColor.Yellow, eAlertPosition.TopRight).Show();
                            }
                        }
                        else
                        {
                            this.NumRuns = this.NumRuns + 1;
                            new FFLRichBox("Failed to print AppId: " + printDoc.PrinterName + " printing manually<br />", this.NumRuns, Color.FromArgb(40, 142, 229).ToArgb(), Color.White.ToArgb(), eDesktopAlertColor.Yellow, eAlertPosition.TopRight).Show();
                        }
                    }
                }
                // Runs for both the short and the full response. FormClosing then disposes the
                // browser.
                this.Close();
            }
        }

        /// <summary>
        /// Returns the summary text as trimmed tokens in page order. The caller relies on that
        /// order to pair each label with its value.
        /// </summary>
        private List<string> ParseSilentEZCheck(SilentEZCheck.ResponseRecord CIN)
        {
            List<string> arrList = new List<string>();
            string[] keyVals = new string[] { "APPLICATION_ID", "APPLICANT_ID", "PERMIT_ID", "LICENSE_NUMBER", "REGN_NUM", "FFL_NUMBER", "BUSINESS_PREMISE_LOCATION", "ADDRESS_LINE1", "CC_CLIENT_ID", "CC_SCREEN_NAME", "CC_APP_TYPE", "CC_APP_CODE", "CC_TEMPLATE_CODE", "OTHER_DIV_LIC_DETAIL_INFO", "SIGNATORY_TITLE_NM", "LOCATION_ZIP" };
            // Splitting on the known field labels drops them and leaves the surrounding text as
            // tokens; repeated values are kept so the label-to-value positions read later hold.
            string[] parts = CIN.innerText.Split(keyVals, StringSplitOptions.RemoveEmptyEntries).ToArray();
            for (int i = 0; i < parts.Length; i++)
            {
                string key = parts[i];
                // Tokens containing "application_id" are dropped. A whitespace-only token passes
                // this check and is added as an empty string after trimming, which still adds to
                // the count checked by the caller.
                if (!string.IsNullOrEmpty(key) && !key.Contains("application_id") && !key.Contains("PERMIT_ID") && !key.StartsWith("OTHER_DIV_LIC_DETAIL_INFO") && !key.Contains("APPLICANT_ID"))
                {
                    // Non-breaking spaces are turned into ordinary spaces first, so that Trim
                    // removes them too.
                    arrList.Add(key.Replace("\u00A0", " ").Trim());
                }
            }
            return arrList;
        }

        /// <summary>
        /// Releases the browser whenever the form closes, whether the timer closed it or it closed
        /// after parsing.
        /// </summary>
        private void SilentEZCheck_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.webView21.Dispose();
        }

        /// <summary>
        /// webView21 is never added to components, so it is released in FormClosing, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form is borderless, hidden from the taskbar and starts minimized. Shown is routed to
        /// timer1_Tick, and NavigationCompleted to the page handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.webView21 = new Microsoft.Web.WebView2.WinForms.WebView2();
            ((System.ComponentModel.ISupportInitialize)(this.webView21)).BeginInit();
            this.SuspendLayout();
            // 
            // webView21
            // 
            this.webView21.AllowExternalDrop = false;
            this.webView21.CreationProperties = null;
            this.webView21.DefaultBackgroundColor = System.Drawing.Color.White;
            this.webView21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webView21.Location = new System.Drawing.Point(0, 0);
            this.webView21.Name = "webView21";
            this.webView21.Size = new System.Drawing.Size(1213, 599);
            this.webView21.TabIndex = 0;
            this.webView21.ZoomFactor = 1D;
            this.webView21.NavigationCompleted += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs>(this.WebView21_NavigationCompleted);
            // 
            // SilentEZCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1213, 599);
            this.Controls.Add(this.webView21);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Name = "silentEZCheck";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Silent EZcheck";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SilentEZCheck_FormClosing);
            this.Shown += new System.EventHandler(this.timer1_Tick);
            ((System.ComponentModel.ISupportInitialize)(this.webView21)).EndInit();
            this.ResumeLayout(false);
        }

        // Nested Types
        private struct ResponseRecord
        {
            /// <summary>
            /// Holds only the decoded page text that is passed to ParseSilentEZCheck.
            /// </summary>
            private string _innerText;
            public string innerText
            {
                get
                {
                    return this._innerText;
                }
                set
                {
                    this._innerText = value;
                }
            }
        }
    }
}

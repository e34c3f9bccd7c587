/*
 * Shows the stored record for a license number that was already acquired. On load, the caller's
 * existingFFL is split on dashes and matched against rows read from dbFFLAcq_Core, and the first
 * match fills the read-only boxes and the phone field. Callers set existingFFL before showing the
 * form and read foundFFL and phone after it closes. The form disposes itself at once when
 * isNullOrEmptyCheck rejects the input, the piece count is not three, or connectionState(true)
 * fails.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GenericParsing;

namespace TelvoLio.Acquire
{
    public partial class FFLSearch : OfficeForm
    {
        /// <summary>
        /// Filled by the load query and replaced by parseDataString; only the load path filters it.
        /// </summary>
        private DataTable dtAcqCore = new DataTable();
        /// <summary>
        /// Input set by the caller before the form loads; it is expected as three dash-separated
        /// pieces.
        /// </summary>
        public string existingFFL = string.Empty;
        /// <summary>
        /// Output: left empty unless the return button copies the displayed license number into it.
        /// </summary>
        public string foundFFL = string.Empty;
        /// <summary>
        /// Output: set only when the stored phone has exactly 10 characters after trimming, so it
        /// stays empty otherwise.
        /// </summary>
        public string phone = string.Empty;

        DataAccess da = new DataAccess();
        public FFLSearch()
        {
            InitializeComponent();
        }

        private void FFLSearch_Load(object sender, EventArgs e)
        {
            TopMost = true;

            if (!convUtils.isNullOrEmptyCheck(existingFFL))
            {
                string s = existingFFL;
                char[] delimiter = new char[] { '-' };
                string[] fflNumberPieces = s.Split(delimiter);
                // Exactly three pieces map to region, district and sequence; "1-23-456" qualifies,
                // while "1-23" or a six-part number disposes the form.
                if (fflNumberPieces.Length == 3)
                {
                    if (da.connectionState(true))
                    {
                        dtAcqCore = da.Select("SELECT * FROM dbFFLAcq_Core WHERE fldLic_RegNum != ''");
                        // Single quotes are doubled so the pieces stay valid string literals in
                        // the DataTable filter expression.
                        string filter = "fldLic_Regn = '" + fflNumberPieces[0].Trim().Replace("'", "''") + "' AND fldLic_Dist = '" + fflNumberPieces[1].Trim().Replace("'", "''") + "' AND fldLic_Seqn = '" + fflNumberPieces[2].Trim().Replace("'", "''") + "'";
                        DataRow[] dr = dtAcqCore.Select(filter);
                        if (dr.Length > 0)
                        {
                            // The DBA name is preferred, with the legal name used when the DBA is
                            // empty.
                            if (!string.IsNullOrEmpty(Convert.ToString(dr[0]["fldCompanyDBA"])))
                                txtFoundName.Text = Convert.ToString(dr[0]["fldCompanyDBA"]);
                            else
                                txtFoundName.Text = Convert.ToString(dr[0]["fldCompanyLegal"]);

                            txtFoundAddress.Text = Convert.ToString(dr[0]["fldPrem_Street"]);
                            // Only the first five characters of the zip are shown; a shorter
                            // zip is shown as it is.
                            string zip = Convert.ToString(dr[0]["fldPrem_Zip"]);
                            txtFoundCityStateZip.Text = Convert.ToString(dr[0]["fldPrem_City"]) + ", " + Convert.ToString(dr[0]["fldPrem_State"]) + " " + (zip.Length > 5 ? zip.Substring(0, 5) : zip);
                            // Six stored parts are joined with dashes, so the displayed number is
                            // longer than the three-piece input.
                            txtLicNum.Text = Convert.ToString(dr[0]["fldLic_Regn"]) + "-" + Convert.ToString(dr[0]["fldLic_Dist"]) + "-" + Convert.ToString(dr[0]["fldLic_Cnty"]) + "-" + Convert.ToString(dr[0]["fldLic_Type"]) + "-" + Convert.ToString(dr[0]["fldLic_Xprdte"]) + "-" + Convert.ToString(dr[0]["fldLic_Seqn"]);

                            string phoneNumber = Convert.ToString(dr[0]["fldPhone"]).Trim();
                            if (phoneNumber.Length == 10)
                                phone = "(" + phoneNumber.Substring(0, 3) + ") " + phoneNumber.Substring(3, 3) + "-" + phoneNumber.Substring(6, 4);

                            // Returning here skips the disposal paths below, so the form stays
                            // open for review.
                            btnReturnToMainMenu.Focus();
                            return;
                        }
                    }
                    else
                    {
                        this.Dispose();
                        return;
                    }
                }
                else
                {
                    this.Dispose();
                    return;
                }
            }
            else
            {
                this.Dispose();
            }
        }
        /// <summary>
        /// Parses pipe-delimited text with double-quote qualifiers into at most five headerless
        /// rows, using a buffer sized to the whole input. Any exception is swallowed, which leaves
        /// dtAcqCore cleared with no columns.
        /// </summary>
        private void parseDataString(string Data)
        {
            dtAcqCore.Clear();
            dtAcqCore.Columns.Clear();
            int dataLength = Data.ToCharArray().Length;
            try
            {
                using (GenericParserAdapter gpaData = new GenericParserAdapter(Data))
                {
                    gpaData.ColumnDelimiter = '|';
                    gpaData.FirstRowHasHeader = false;
                    gpaData.MaxRows = 5;
                    gpaData.MaxBufferSize = dataLength;
                    gpaData.TextQualifier = '"';
                    dtAcqCore = gpaData.GetDataTable();
                }
            }
            catch { }
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            // Closes without setting foundFFL, so the caller sees it empty.
            this.Dispose();
        }

        private void btnReturnToMainMenu_Click(object sender, EventArgs e)
        {
            // Copied before disposal so the caller can still read the value after the form closes.
            foundFFL = txtLicNum.Text;
            this.Dispose();
        }
    }
}

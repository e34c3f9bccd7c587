/*
 * Copies fields of one data row into the text objects of the loaded DYMO label, matching each
 * object by name, so the FRONT and BACK objects of a pair get the same column value.
 */
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using DYMO.Label.Framework;
using TelvoLio.Utility;
using Microsoft.Reporting.WinForms;

namespace TelvoLio.ManDispose
{
    public partial class ManufactureDispose: OfficeForm
    {
        /// <summary>
        /// Does nothing while labelWriter is null. Every column read below
        /// must exist in the row or the indexer throws, and a DBNull value prints as an empty
        /// string.
        /// </summary>
        private void dymoPrint(DataRow dr)
        {
            if (labelWriter != null)
            {
                //设置打印文本框的值
                var names = labelWriter.ObjectNames;
                // Walks the objects the label itself reports, so a column is read only when the
                // label has an object that asks for it; a label without TXT_MADEIN never touches
                // MADE_IN.
                foreach (var name in names)
                {
                    // Blank or whitespace names are skipped before the switch.
                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        // Names not listed match no case and keep whatever text the label already
                        // holds.
                        switch (name)
                        {
                            case "TXT_SN_FRONT":
                            case "TXT_SN_BACK":
                                labelWriter.SetObjectText(name, dr["SERIAL_CODE"].ToString());
                                break;
                            case "TXT_COLOR_FRONT":
                            case "TXT_COLOR_BACK":
                                labelWriter.SetObjectText(name, dr["COLOR"].ToString());
                                break;
                            case "TXT_CODE_FRONT":
                            case "TXT_CODE_BACK":
                                labelWriter.SetObjectText(name, dr["PRODUCT_CODE"].ToString());
                                break;
                            case "TXT_NAME_FRONT":
                            case "TXT_NAME_BACK":
                                labelWriter.SetObjectText(name, dr["PRODUCT_NAME"].ToString());
                                break;
                            case "TXT_PWDID_FRONT":
                            case "TXT_PWDID_BACK":
                                labelWriter.SetObjectText(name, dr["PDA_ID"].ToString());
                                break;
                            // MADE_IN fills a single object rather than a FRONT/BACK pair.
                            case "TXT_MADEIN":
                                labelWriter.SetObjectText(name, dr["MADE_IN"].ToString());
                                break;
                        }
                    }
                }
            }
        }
    }
}

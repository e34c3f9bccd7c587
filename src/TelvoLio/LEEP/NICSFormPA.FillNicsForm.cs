/*
 * Loads the record behind the selected grid row and reflects it in the HTML form shown in the
 * embedded browser, and turns the stored record into a PDF. FillNicsForm stores the record in the
 * shared field currentForm, then calls LoadPendingFirearms. It then blanks every checkbox and
 * radio input and writes checked attributes from the record's fields and from counts of the
 * firearms' transfer types. GeneratePdf reads currentForm.ID, so a record must be loaded first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Models;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using PdfExport;
using static Microsoft.VisualBasic.Conversion;
using static Microsoft.VisualBasic.Interaction;

namespace TelvoLio.LEEP
{
    public partial class NICSFormPA : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Any exception raised while loading or filling is caught and shown in a message box, so
        /// an error can leave the page partly filled.
        /// </summary>
        private void FillNicsForm(object sender, System.EventArgs e)
        {
            try
            {
                // Both the selected-row index and the cell column come from ResourceBlob. No
                // selection or a cell value that is not numeric throws, which ends in the message
                // box.
                int id = Conversions.ToInteger(grid.Rows[grid.SelectedRows[ResourceBlob.ReadInt32(36500)].Index].Cells[ResourceBlob.ReadInt32(36504)].Value);

                // Every later step reads currentForm, so it is assigned before anything else.
                currentForm = dataAccess.GetF4473(id);

                // Runs before the tally below, which reads TempFirearms.
                LoadPendingFirearms();

                // First pass sets the checked attribute of every checkbox and radio input to an
                // empty string before any value is written.
                foreach (HtmlElement ele in browser.Document.GetElementsByTagName("input"))
                {
                    if (object.Equals(ele.GetAttribute("type"), "checkbox"))
                    {
                        ele.SetAttribute("checked", "");
                    }

                    if (object.Equals(ele.GetAttribute("type"), "radio"))
                    {
                        ele.SetAttribute("checked", "");
                    }
                    if (object.Equals(ele.GetAttribute("type"), "radio"))
                    {
                        ele.SetAttribute("checked", "");
                    }
                }

                // A missing element makes GetElementById return null, and the call on it throws
                // into the catch block.
                browser.Document.GetElementById("F10[]").SetAttribute("checked", currentForm.Person_Type);

                // The three counters start from values read from ResourceBlob.
                int x = ResourceBlob.ReadInt32(36508);
                int yes = ResourceBlob.ReadInt32(36512);
                int no = ResourceBlob.ReadInt32(36516);

                // The tally runs only when the firearm count exceeds a threshold from
                // ResourceBlob; otherwise the start values are written unchanged.
                if (TempFirearms.Count > ResourceBlob.ReadInt32(36520))
                {
                    string s = string.Empty;
                    foreach (TempFirearm_Model gun in TempFirearms)
                    {
                        // Get_Value maps each transfer type to text. The comparisons are binary,
                        // so case must match, and text other than "X", "Yes" or "No" leaves all
                        // counters unchanged.
                        s = dataAccess.Get_Value(gun.Transfer_Type);

                        if (Operators.ConditionalCompareObjectEqual(s, "X", false))
                        {
                            x += ResourceBlob.ReadInt32(36524);
                        }
                        else if (Operators.ConditionalCompareObjectEqual(s, "Yes", false))
                        {
                            yes += ResourceBlob.ReadInt32(36528);
                        }
                        else if (Operators.ConditionalCompareObjectEqual(s, "No", false))
                        {
                            no += ResourceBlob.ReadInt32(36532);
                        }
                    }
                }

                // Each count is written as text to a pair of element ids.
                browser.Document.GetElementById("A2x").SetAttribute("checked", x.ToString());
                browser.Document.GetElementById("A2x2").SetAttribute("checked", x.ToString());
                browser.Document.GetElementById("A2yes").SetAttribute("checked", yes.ToString());
                browser.Document.GetElementById("A2yes2").SetAttribute("checked", yes.ToString());
                browser.Document.GetElementById("A2no").SetAttribute("checked", no.ToString());
                browser.Document.GetElementById("A2no2").SetAttribute("checked", no.ToString());

                // Second pass: a radio input goes through three checks in this order, and each
                // check that sets a value replaces the value set before it.
                foreach (HtmlElement ele in browser.Document.GetElementsByTagName("input"))
                {
                    if (object.Equals(ele.GetAttribute("type"), "checkbox"))
                    {
                        if (currentForm.Redemption == ResourceBlob.ReadInt32(36536))
                        {
                            ele.SetAttribute("checked", "False");
                        }
                        else
                        {
                            ele.SetAttribute("checked", "True");
                        }
                    }
                    if (object.Equals(ele.GetAttribute("type"), "radio"))
                    {
                        if (currentForm.Person_State == ResourceBlob.ReadInt32(36540))
                        {
                            ele.SetAttribute("checked", "True");
                        }
                        else
                        {
                            ele.SetAttribute("checked", "False");
                        }
                    }
                    if (object.Equals(ele.GetAttribute("type"), "radio"))
                    {
                        // "True" only when all nine answers equal their ResourceBlob values; a
                        // single mismatch gives "False".
                        if (currentForm.Answer_1 == ResourceBlob.ReadInt32(36544)
                            && currentForm.Answer_2 == ResourceBlob.ReadInt32(36548)
                            && currentForm.Answer_3 == ResourceBlob.ReadInt32(36552)
                            && currentForm.Answer_4 == ResourceBlob.ReadInt32(36556)
                            && currentForm.Answer_5 == ResourceBlob.ReadInt32(36560)
                            && currentForm.Answer_6 == ResourceBlob.ReadInt32(36564)
                            && currentForm.Answer_7 == ResourceBlob.ReadInt32(36568)
                            && currentForm.Answer_8 == ResourceBlob.ReadInt32(36572)
                            && currentForm.Answer_9 == ResourceBlob.ReadInt32(36576))
                        {
                            ele.SetAttribute("checked", "True");
                        }
                        else
                        {
                            ele.SetAttribute("checked", "False");
                        }
                    }
                    if (object.Equals(ele.GetAttribute("type"), "radio"))
                    {
                        // A value other than "N" or "Y" keeps whatever the previous check wrote.
                        if (currentForm.Acquired_Other == "N")
                        {
                            ele.SetAttribute("checked", "False");
                        }
                        if (currentForm.Acquired_Other == "Y")
                        {
                            ele.SetAttribute("checked", "True");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// currentForm must be loaded, since its ID selects the firearms. The using block disposes
        /// the CreatePDF instance after CreatePA4473 returns.
        /// </summary>
        private void GeneratePdf()
        {
            List<TempFirearm_Model> guns = dataAccess.GetTempFirearmsByID(currentForm.ID);
            using (CreatePDF pdf = new CreatePDF())
            {
                pdf.CreatePA4473(currentForm, guns, false, true);
            }
        }
    }
}

/*
 * Builds and outputs a multiple-handgun disposition report for the buyer on the current form. It
 * joins the buyer's address fields into one key and checks the grid for a qualifying firearm type.
 * It then loads handgun sales for a date window, keeps those whose street number matches the form,
 * and lets the user deselect address groups. When more than one sale remains, it shows or prints a
 * PDF and stores each sale.
 */
using DevComponents.DotNetBar;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    public partial class Electronic4473 : UserControl
    {
        #region private_methods

        private void PrintDisposition(string BatchID, F4473 fourForms)
        {
            // The "T/M/" batch limits HasFlaggedRows to pistol, revolver and derringer types, and
            // opens the PDF on screen instead of printing it.
            bool PS_Needed = BatchID == "T/M/";
            string address;

            if (!String.IsNullOrEmpty(fourForms.Buyer_CS_Address_Line_2))
            {
                string[] items = { fourForms.Buyer_CS_Address_Line_1, "{", fourForms.Buyer_CS_Address_City, "{", fourForms.Buyer_CS_Address_State, "}",
                                    fourForms.Buyer_CS_Address_Line_2 };
                address = String.Concat(items);
            }
            else
            {
                string[] items = { fourForms.Buyer_CS_Address_Line_1, "{", fourForms.Buyer_CS_Address_City, "{", fourForms.Buyer_CS_Address_State };
                address = String.Concat(items);
            }

            if (HasFlaggedRows(PS_Needed))
            {
                List<Firearm_Model> handguns;
                List<Firearm_Model> handgunAddress;
                using (DataAccess DB = new DataAccess())
                {
                    handguns = DB.GetHandgunSales(address, AddBusinessDays(dateInput.Value), dateInput.Value, PS_Needed);
                }
                handgunAddress = new List<Firearm_Model>();
                // BuildAddressGroups drops sales first, then the prompt can remove more, and only
                // after both steps are the entries in handgunAddress appended.
                multipleAddresses = BuildAddressGroups(handguns, handgunAddress);
                multipleAddresses = PromptMultiHandgunAddresses(BatchID, handguns, multipleAddresses);
                if (handgunAddress.Count >= 1)
                {
                    foreach (Firearm_Model handgun in handgunAddress)
                    {
                        handguns.Add(handgun);
                    }
                }
                // With a single remaining sale, nothing is shown, printed or stored.
                if (handguns.Count > 1)
                {
                    Boolean LongForm = true;
                    string Date = String.Empty;
                    // The scan sets LongForm and Date and removes later M-type entries before the
                    // report and inserts.
                    FindEarliestPurchaseDate(handguns, ref LongForm, ref Date);
                    using (CreatePDF DemoPDF = new CreatePDF())
                    {
                        if (BatchID == "T/M/")
                        {
                            DemoPDF.ShowPDF(BuildReport(LongForm, Date), handguns,
                                                form4473.Buyer_Name);
                        }
                        else
                        {
                            DemoPDF.PrintPDF(BuildReport(LongForm, Date), handguns,
                                            form4473.Buyer_Name);
                        }
                    }
                    using (DataAccess db = new DataAccess())
                    {
                        foreach (Firearm_Model item in handguns)
                        {
                            db.InsertDocument(item);
                        }
                    }
                }
            }
        }

        private static void FindEarliestPurchaseDate(List<Firearm_Model> handguns, ref bool multi, ref string date)
        {
            foreach (Firearm_Model items in handguns)
            {
                // multi is overwritten on each pass and the loop stops at the first M entry, so
                // Date is that entry's sale date; with no M entry, multi ends false and date keeps
                // its value.
                multi = items.Disposition_Type == "M";
                if (multi)
                {
                    DateTime saleDate = items.SaleDate;
                    date = saleDate.ToString("MM/dd/yyyy");
                    break;
                }
            }
            // Index 0 is never removed, so types M, S, M, M leave M, S.
            for (int i = handguns.Count - 1; i >= 1; i--)
            {
                if (handguns[i].Disposition_Type == "M")
                {
                    handguns.RemoveAt(i);
                }
            }
        }

        private static List<Multiple_Address_Model> PromptMultiHandgunAddresses(string BatchID, List<Firearm_Model> handguns, List<Multiple_Address_Model> addresses)
        {
            if (addresses.Count >= 1)
            {
                using (MultiHandgunPrompt multipleAddress = new MultiHandgunPrompt(addresses, BatchID))
                {
                    multipleAddress.ShowDialog();
                    addresses = multipleAddress.addresses;
                    // The loop runs backwards so RemoveAt does not shift indices still to be
                    // checked; an unselected group at position i removes the sale at position i.
                    for (int i = (addresses.Count - 1); i >= 0; --i)
                    {
                        if (!Convert.ToBoolean(addresses[i].IsSelected))
                        {
                            handguns.RemoveAt(i);
                        }
                    }
                }
            }
            return addresses;
        }

        private List<Multiple_Address_Model> BuildAddressGroups(List<Firearm_Model> handguns, List<Firearm_Model> handgunAddress)
        {
            List<Multiple_Address_Model> groups;
            // Only the first space-separated token is compared, so "120 Oak St" and "120 Elm Ave"
            // match on "120". Each AddressLine1 needs a non-space token because [0] is read
            // directly.
            for (int i = (handguns.Count - 1); i >= 0; i--)
            {
                char[] characters = { ' ' };
                string[] SHG_Address = handguns[i].AddressLine1
                                            .Split(characters, StringSplitOptions.RemoveEmptyEntries);
                string[] Contracted_Address = form4473.AddressLine1
                                            .Split(characters, StringSplitOptions.RemoveEmptyEntries);
                if (SHG_Address[0] != Contracted_Address[0])
                {
                    handguns.RemoveAt(i);
                }
            }
            groups = new List<Multiple_Address_Model>();
            MatchAndAssignAddresses(handguns, handgunAddress, groups);
            return groups;
        }

        private bool HasFlaggedRows(bool sameFirearm)
        {
            bool CheckBox = false;
            foreach (DataGridViewRow row in firearmsGrid.Rows)
            {
                if (sameFirearm)
                {
                    // With the flag set, only a trimmed Type of Pistol, Revolver or Derringer
                    // counts, and the Handgun check below is never reached.
                    if (Convert.ToString(row.Cells["Type"].Value).Trim() != "Pistol" &&
                        Convert.ToString(row.Cells["Type"].Value).Trim() != "Revolver" &&
                        Convert.ToString(row.Cells["Type"].Value).Trim() != "Derringer")
                    {
                        continue;
                    }
                    CheckBox = true;
                    break;
                }
                // Without the flag, only a trimmed Handgun type counts; the first match ends the
                // scan, and an empty grid returns false.
                if (Convert.ToString(row.Cells["Type"].Value).Trim() == "Handgun")
                {
                    CheckBox = true;
                    break;
                }
            }
            return CheckBox;
        }
        #endregion private_methods
    }
}

/*
 * Matches the bill's vendor name against the vendor table, records the match as a cross-reference,
 * then fills the form's vendor name, address memo and terms from the matched row and computes a
 * due date. loadVendor must run before loadClass, because it sets qbVendorID, which loadClass
 * looks up. setDueDate adds the selected terms' DueDays to the bill date and runs both after
 * loading and whenever the terms dropdown closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.QBAcquire
{

  public partial class QBBill : DevComponents.DotNetBar.OfficeForm
  {
    #region Methods

    private bool loadVendor()
    {
      bool success = false;
      //find the vendor
      DataRow[] foundRows;
      // Line feeds in the vendor name become spaces, and single quotes are doubled so the name
      // fits the quoted Select filter. A row matches on either Name or FullName.
      foundRows = VendorTable.Select(string.Format("Name='{0}' OR FullName='{0}'", removeCrLfFromAddress(BillTable.Rows[0]["VendorName"].ToString()).Replace("'", "''")));

      // Only the first match is used. With no match, false is returned and qbVendorID is left
      // unchanged.
      if (foundRows.Length != 0)
      {
        qbVendorID = foundRows[0]["ID"].ToString();
        DbConnection.InsertQBVendorxRef(RecordId, qbVendorID, foundRows[0]["Name"].ToString());
        success = true;
      }
      return success;
    }

    private string removeCrLfFromAddress(string strAddress)
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder(strAddress.Length);

      int i = 0;
      while (i < strAddress.Length)
      {
        char c = strAddress[i];
        // Only line feeds (char 10) are replaced, so carriage returns stay: "A\r\nB" becomes "A\r
        // B".
        if (c.Equals((char)10))
        {
          sb.Append(" ");
        }
        else
        {
          sb.Append(c);
        }
        i++;
      }
      return sb.ToString();
    }

    private void loadClass()
    {
      //detach the handler while the terms are being loaded
      try
      {
        // The handler stays detached while the combo is rebound and preset. It is re-attached at
        // the end, even when no vendor row is found.
        TermsCombo.DropDownClosed -= OnTermsComboClosed;
      }
      catch
      {
      }
      TermsCombo.DataSource = VendorSource;
      TermsCombo.DisplayMember = "Name";
      TermsCombo.ValueMember = "DueDays";
      DataRow[] foundrows = VendorTable.Select(string.Format("ID = '{0}'", qbVendorID));
      if (foundrows.Length > 0)
      {
        textBoxXVendor.Text = foundrows[0]["Name"].ToString();
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        if (!string.IsNullOrEmpty(foundrows[0]["Line1"].ToString()))
        {
          sb.Append(string.Format("{0}{1}", foundrows[0]["Line1"].ToString(), Environment.NewLine));
        }
        if (!string.IsNullOrEmpty(foundrows[0]["Line2"].ToString()))
        {
          sb.Append(string.Format("{0}{1}", foundrows[0]["Line2"].ToString(), Environment.NewLine));
        }
        if (!string.IsNullOrEmpty(foundrows[0]["Line3"].ToString()))
        {
          sb.Append(string.Format("{0}{1}", foundrows[0]["Line3"].ToString(), Environment.NewLine));
        }
        if (!string.IsNullOrEmpty(foundrows[0]["Line4"].ToString()))
        {
          sb.Append(string.Format("{0}{1}", foundrows[0]["Line4"].ToString(), Environment.NewLine));
        }
        if (!string.IsNullOrEmpty(foundrows[0]["Line5"].ToString()))
        {
          sb.Append(string.Format("{0}{1}", foundrows[0]["Line5"].ToString(), Environment.NewLine));
        }
        // City, state and postal code share one line, e.g. "Springfield, IL 62701".
        if (!string.IsNullOrEmpty(foundrows[0]["City"].ToString()))
        {
          sb.Append(string.Format("{0}, ", foundrows[0]["City"].ToString()));
        }
        if (!string.IsNullOrEmpty(foundrows[0]["State"].ToString()))
        {
          sb.Append(string.Format("{0} ", foundrows[0]["State"].ToString()));
        }
        if (!string.IsNullOrEmpty(foundrows[0]["PostalCode"].ToString()))
        {
          sb.Append(string.Format("{0}{1}", foundrows[0]["PostalCode"].ToString(), Environment.NewLine));
        }
        MemoBox.Text = sb.ToString();
        // The bill's own date goes into DueDateInput, while setDueDate writes the computed date
        // into BillDateInput.
        DueDateInput.Text = BillTable.Rows[0]["Date"].ToString();
        try
        {
          // FindString gives -1 when no terms name starts with the vendor's Terms text. Any
          // exception here, including one from setDueDate, leaves no terms selected.
          TermsCombo.SelectedIndex = TermsCombo.FindString(foundrows[0]["Terms"].ToString());
          setDueDate();
        }
        catch
        {
          TermsCombo.SelectedIndex = -1;
        }
      }
      TermsCombo.DropDownClosed += OnTermsComboClosed;
    }

    private void setDueDate()
    {
      // An empty DueDays counts as zero days, so the computed date equals the bill date.
      int days = string.IsNullOrEmpty(TermsCombo.SelectedValue.ToString()) ? 0 : Convert.ToInt32(TermsCombo.SelectedValue.ToString());
      string billDate = BillTable.Rows[0]["Date"].ToString();
      string[] parts = billDate.Split(new char[] { '/' });
      // The bill date must be month/day/year. Only the year's first four characters are read, so a
      // trailing time is ignored: "3/15/2024 12:00:00 AM" gives 15 March 2024.
      DateTime date = new DateTime(Convert.ToInt32(parts[2].Substring(0, 4)), Convert.ToInt32(parts[0]), Convert.ToInt32(parts[1]));
      DateTime dueDate = date.AddDays(days);
      BillDateInput.Text = dueDate.ToShortDateString();
    }

    void OnTermsComboClosed(object Sender, EventArgs e)
    {
      if (TermsCombo.SelectedValue != null)
        setDueDate();
    }
    #endregion 

  }


}

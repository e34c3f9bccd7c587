/*
 * Reloads one record's detail and history data into the form and sets up printing. LoadRecord
 * stores the id, then RegenForm fetches both tables, sets whether printButton2 is enabled, and
 * clears and refills the inputs. PrintPage builds the three text formats used for printing and
 * shows any error in a message box.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TelvoLio.Core;
using DevComponents.DotNetBar;
using DataAccess;
using TelvoLio.Utility;

namespace TelvoLio.ManInquire;

public partial class ManInquiryDetail : OfficeForm
{
	public void RegenForm()
	{
		// The row and column checked below come from configuration, so the table needs at least
		// that many rows or indexing throws.
		detailTable = dataAccessor.FillPagedTable(ResourceStrings.Get(109053), branchId, ConfigValues.GetInt(38220), "", "", ConfigValues.GetInt(38224) != 0);
		// A non-empty value in that cell disables printButton2; an empty one enables it.
		if (!StringChecker.IsEmpty(detailTable.Rows[ConfigValues.GetInt(38228)][ResourceStrings.Get(46983)].ToString()))
		{
			printButton2.Enabled = false;
		}
		else
		{
			printButton2.Enabled = true;
		}
		historyTable = dataAccessor.FillPagedTable(ResourceStrings.Get(109144), branchId, ConfigValues.GetInt(38240), "", "", ConfigValues.GetInt(38244) != 0);
		// Inputs are cleared first so LoadFields starts from blank fields.
		ClearInputs();
		LoadFields();
	}

	/// <summary>Shows the record with the given id (the inquiry window passes the id of its active row).</summary>
	public void LoadRecord(int id)
	{
		// Id is set before the reload, so the reload runs after the id changes.
		Id = id;
		RegenForm();
	}

	private void HandleLoad(object sender, EventArgs e)
	{
		SingletonHolder03.Run(this);
	}

	private void PrintPreviewClick(object sender, EventArgs e)
	{
		PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
		printPreviewDialog.ClientSize = new Size(930, 800);
		printPreviewDialog.Document = printDocument;
		DialogResult dialogResult = printPreviewDialog.ShowDialog();
	}

	private void PrintPage(object sender, PrintEventArgs e)
	{
		try
		{
			SingletonHolder1222.Invoke(PrintDocumentWrapper.Invoke(printDocument), ConfigValues.GetInt(38256) != 0);
			// Header text sits at the left and is centred vertically, body text is centred both
			// ways, and cell text sits at the bottom right; all three end in an ellipsis when
			// trimmed.
			headerStringFormat = new StringFormat();
			headerStringFormat.Alignment = StringAlignment.Near;
			headerStringFormat.LineAlignment = StringAlignment.Center;
			headerStringFormat.Trimming = StringTrimming.EllipsisCharacter;
			bodyFormat = new StringFormat();
			bodyFormat.Alignment = StringAlignment.Center;
			bodyFormat.LineAlignment = StringAlignment.Center;
			bodyFormat.Trimming = StringTrimming.EllipsisCharacter;
			cellStringFormat = new StringFormat();
			cellStringFormat.Alignment = StringAlignment.Far;
			cellStringFormat.LineAlignment = StringAlignment.Far;
			cellStringFormat.Trimming = StringTrimming.EllipsisCharacter;
		}
		catch (Exception ex)
		{
			// A failure appears as an information box showing the full exception text, and the
			// exception does not propagate.
			DialogResult dialogResult = MessageBox.Show(ex.ToString(), ResourceStrings.Get(3466), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}

#pragma warning disable CS8981
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.QBDispose;

public partial class QBFFLInvoice : OfficeForm
{
	private void WriteInvoiceRow(int rowIndex, DataRow sourceRow, string note)
	{
		try
		{
			invoiceGrid.Rows.Add();
			double num;
			if (SlotHolder013.IsEmpty(SlotHolder122.ToText(sourceRow[StringResources.GetString(49236)])))
			{
				num = IntConstants.GetDouble(22136);
			}
			else
			{
				num = SlotHolder087.Parse(sourceRow[StringResources.GetString(49236)]);
			}
			double num3 = num;
			invoiceGrid.Rows[rowIndex].Cells[StringResources.GetString(57696)].Value = SlotHolder122.ToText(sourceRow[SingletonHolder31.GetColumnName()]);
			invoiceGrid.Rows[rowIndex].Cells[StringResources.GetString(57845)].Value = SlotHolder122.ToText(sourceRow[StringResources.GetString(45812)]);
			invoiceGrid.Rows[rowIndex].Cells[StringResources.GetString(58147)].Value = multiplier;
			invoiceGrid.Rows[rowIndex].Cells[StringResources.GetString(58172)].Value = num3;
			invoiceGrid.Rows[rowIndex].Cells[StringResources.GetString(60052)].Value = num3 * multiplier;
			invoiceGrid.Rows[rowIndex].Cells[StringResources.GetString(57711)].Value = SlotHolder122.ToText(sourceRow[StringResources.GetString(49247)]);
			invoiceGrid.Rows[rowIndex].Cells[StringResources.GetString(58134)].Value = SlotHolder122.ToText(sourceRow[StringResources.GetString(8811)]);
			DataRow[] array = ColumnSourceTable.Select(InstanceHolder0082.Create(StringResources.GetString(59985), SlotHolder122.ToText(sourceRow[StringResources.GetString(49247)])));
			if (array.Length != 0)
			{
				invoiceGrid.Rows[rowIndex].Cells[StringResources.GetString(60010)].Value = SlotHolder122.ToText(array[IntConstants.GetIndex(22144)][StringResources.GetString(60033)]);
			}
			invoiceGrid.Rows[rowIndex].Cells[StringResources.GetString(57763)].Value = note;
		}
		catch
		{
		}
	}

	private void OnRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
	{
		invoiceGrid.Rows[currentRowIndex + IntConstants.GetIndex(22148)].Selected = IntConstants.GetIndex(22152) != 0;
		RecalculateTotals();
	}

	private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
	{
		double num = IntConstants.GetDouble(22156);
		int num2 = IntConstants.GetIndex(22164);
		if (e.ColumnIndex != 0 && e.ColumnIndex != IntConstants.GetIndex(22168))
		{
			return;
		}
		try
		{
			double parsedRate = ReadAmount(SlotHolder122.ToText(invoiceGrid.Rows[e.RowIndex].Cells[StringResources.GetString(58172)].Value));
			num = parsedRate == IntConstants.GetDouble(22172) ? IntConstants.GetDouble(22180) : parsedRate;
			num2 = Convert.ToInt32(invoiceGrid.Rows[e.RowIndex].Cells[StringResources.GetString(58147)].Value);
			invoiceGrid.Rows[e.RowIndex].Cells[StringResources.GetString(58172)].Value = num;
			invoiceGrid.Rows[e.RowIndex].Cells[StringResources.GetString(60052)].Value = num * num2;
			RecalculateTotals();
		}
		catch
		{
		}
	}

	private void OnGridRefresh(object sender, EventArgs e)
	{
		try
		{
			if (invoiceGrid.IsCurrentCellDirty)
			{
				_ = invoiceGrid.CommitEdit((DataGridViewDataErrorContexts)IntConstants.GetIndex(22188));
			}
		}
		catch
		{
		}
	}

	private void OnGridMouseDown(object sender, MouseEventArgs e)
	{
		if ((int)e.Button == IntConstants.GetIndex(22192))
		{
			DataGridView.HitTestInfo hit = invoiceGrid.HitTest(e.X, e.Y);
			if ((int)hit.Type == IntConstants.GetIndex(22196))
			{
				invoiceGrid.EndEdit();
				invoiceGrid.Rows[hit.RowIndex].Selected = IntConstants.GetIndex(22200) != 0;
				selectedRow = hit.RowIndex;
				contextMenuItem.Enabled = IntConstants.GetIndex(22204) != 0;
			}
			else
			{
				contextMenuItem.Enabled = IntConstants.GetIndex(22208) != 0;
			}
		}
	}

	private void OnFormLoad(object sender, EventArgs e)
	{
		invoiceGrid.CellValueChanged -= OnCellValueChanged;
		invoiceGrid.CellClick -= OnGridCellClick;
		try
		{
			int[] array = new int[invoiceGrid.Rows.Count];
			int num = IntConstants.GetIndex(22212);
			foreach (DataGridViewRow item in invoiceGrid.Rows)
			{
				array[num] = Convert.ToInt32(item.Cells[StringResources.GetString(58147)].Value);
				num += IntConstants.GetIndex(22216);
			}
			invoiceGrid.Rows.RemoveAt(selectedRow);
			invoiceGrid.Refresh();
			array = RemoveAt(array, selectedRow);
			num = IntConstants.GetIndex(22220);
			foreach (DataGridViewRow item2 in invoiceGrid.Rows)
			{
				_ = item2;
				invoiceGrid.Rows[num].Cells[StringResources.GetString(58147)].Value = array[num];
				num += IntConstants.GetIndex(22224);
			}
			RecalculateTotals();
			currentRowIndex -= IntConstants.GetIndex(22228);
		}
		catch (Exception ex)
		{
			SingletonHolder71.Report(StringResources.GetString(57689), ex);
		}
		invoiceGrid.CellValueChanged += OnCellValueChanged;
		invoiceGrid.CellClick += OnGridCellClick;
	}
}
#pragma warning restore CS8981

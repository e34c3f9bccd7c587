/*
 * Builds a multi-line text block from the form's customerName and cells of customerTable, then
 * shows it in richTextBoxExAddress. GetCellText reads one cell by looked-up row index and column
 * name, and FormatTitle reformats a value before it is appended. BuildAddressText appends each
 * part only when its source is non-empty, so the output skips blank parts rather than leaving
 * gaps.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TelvoLio.QBCustomer
{
	public partial class AddQBInvCustomer : OfficeForm
	{
		private string GetCellText(int rowKey, int columnKey)
		{
			// Both keys are resolved through lookup tables, so the row index and column name come
			// from IntConstants and StringResources rather than the arguments themselves.
			return SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(customerTable), IntConstants.GetIndex(rowKey)), StringResources.GetString(columnKey)));
		}

		private string FormatTitle(string text)
		{
			return InstanceHolder1062.Apply(InstanceHolder053.GetFormat(CurrencyFormatter.Create()), SingletonHolder39.Normalize(text));
		}

		private void BuildAddressText()
		{
			StringBuilder stringBuilder = SlotHolder008.Create();
			// Each block reads a cell once to test for emptiness and again to build its line, so
			// the table is queried twice per part.
			if (!SlotHolder013.IsEmpty(customerName))
			{
				InstanceHolder0492.Append(stringBuilder, InstanceHolder0112.Format(StringResources.GetString(59080), customerName, InstanceHolder0583.Get()));
			}
			if (!SlotHolder013.IsEmpty(GetCellText(37796, 58795)))
			{
				InstanceHolder0492.Append(stringBuilder, InstanceHolder0112.Format(StringResources.GetString(59080), FormatTitle(GetCellText(37800, 58795)), InstanceHolder0583.Get()));
			}
			if (!SlotHolder013.IsEmpty(GetCellText(37804, 59194)))
			{
				InstanceHolder0492.Append(stringBuilder, InstanceHolder0082.Create(StringResources.GetString(59093), FormatTitle(GetCellText(37808, 59194))));
			}
			if (!SlotHolder013.IsEmpty(GetCellText(37812, 59209)))
			{
				InstanceHolder0492.Append(stringBuilder, InstanceHolder0082.Create(StringResources.GetString(59104), GetCellText(37816, 59209)));
			}
			if (!SlotHolder013.IsEmpty(GetCellText(37820, 59226)))
			{
				// This cell's text is converted to a number to choose how it is shown; at or below
				// the first threshold it is appended unchanged.
				if (InstanceHolder111.ToInt(GetCellText(37824, 59226)) > IntConstants.GetIndex(37828))
				{
					string msg = string.Empty;
					if (InstanceHolder111.ToInt(GetCellText(37832, 59226)) < IntConstants.GetIndex(37836))
					{
						msg = SingletonHolder057.Slice(GetCellText(37840, 59226), IntConstants.GetIndex(37844), IntConstants.GetIndex(37848));
					}
					else if (!SingletonHolder54.Matches(SingletonHolder057.Slice(GetCellText(37852, 59226), IntConstants.GetIndex(37856), IntConstants.GetIndex(37860)), StringResources.GetString(17111)))
					{
						msg = InstanceHolder0112.Format(StringResources.GetString(54653), SingletonHolder057.Slice(GetCellText(37864, 59226), IntConstants.GetIndex(37868), IntConstants.GetIndex(37872)), SlotHolder045.SliceFrom(GetCellText(37876, 59226), IntConstants.GetIndex(37880)));
					}
					else
					{
						msg = GetCellText(37884, 59226);
					}
					InstanceHolder0492.Append(stringBuilder, msg);
				}
				else
				{
					InstanceHolder0492.Append(stringBuilder, GetCellText(37888, 59226));
				}
			}
			// Nothing reaches the control until every part has been appended to the builder.
			InstanceHolder0543.SetRtf(richTextBoxExAddress, SlotHolder122.ToText(stringBuilder));
		}
	}
}

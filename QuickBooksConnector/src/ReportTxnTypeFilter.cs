/*
 * Collects TxnTypeFilter values, skipping any that txnTypes.Contains already reports, and in
 * WriteValue passes each one to its WriteTo with the same builder, in the order they were added.
 * The filter counts as enabled only when txnTypes.F() is above zero.
 */
using System;

namespace QuickBooksConnector
{
	internal sealed class ReportTxnTypeFilter : ReportFilterElement
	{
		private ColumnNameList txnTypes = new ColumnNameList();
		public ReportTxnTypeFilter() : base("ReportTxnTypeFilter")
		{
		}

		public void AddTxnType(TxnTypeFilter txnType)
		{
			if (!txnTypes.Contains(txnType))
			{
				txnTypes.Add(txnType);
			}
		}

		protected override void WriteValue(XmlBuilder builder)
		{
			for (int index = 0; index < txnTypes.F(); index++)
			{
				((TxnTypeFilter)txnTypes.F(index)).WriteTo(builder);
			}
		}

		public override bool IsEnabled()
		{
			bool result = txnTypes.F() > 0;
			return result;
		}
	}
}

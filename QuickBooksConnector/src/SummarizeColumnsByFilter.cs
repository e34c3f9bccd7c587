/*
 * Wraps one SummarizeRowsBy choice as the SummarizeColumnsBy element of a report filter. The
 * filter is enabled unless it holds SummarizeRowsBy.None, and WriteValue passes the chosen name to
 * the builder's XI. Parse hands the text matching to SummarizeRowsBy.Parse, so the accepted
 * spellings and the errors are the ones that class defines. GetAllNames assembles a
 * comma-separated upper-case list of names through an XmlBuilder.
 */
using System;

namespace QuickBooksConnector
{
	internal sealed class SummarizeColumnsByFilter : ReportFilterElement
	{
		/// <summary>
		/// Read by IsEnabled, WriteValue and GetSummarizeColumnsBy. The constructor replaces this
		/// default with its argument.
		/// </summary>
		private SummarizeRowsBy summarizeColumnsBy = SummarizeRowsBy.None;
		public SummarizeColumnsByFilter(SummarizeRowsBy summarizeColumnsBy) : base("SummarizeColumnsBy")
		{
			this.summarizeColumnsBy = summarizeColumnsBy;
		}

		public override bool IsEnabled()
		{
			// This is a reference comparison, because SummarizeRowsBy defines no == overload, so
			// only the shared None instance disables the filter. Parse("none") returns that shared
			// instance, but new SummarizeRowsBy("None") would count as enabled.
			bool result = !(summarizeColumnsBy == SummarizeRowsBy.None);
			return result;
		}

		protected override void WriteValue(XmlBuilder builder)
		{
			builder.XI(summarizeColumnsBy.GetValue());
		}

		public SummarizeRowsBy GetSummarizeColumnsBy()
		{
			SummarizeRowsBy result = summarizeColumnsBy;
			return result;
		}

		public static string GetAllNames()
		{
			XmlBuilder builder = new XmlBuilder();
			// Every piece handed to XI except the last ends in ", ". The separators therefore come
			// from these strings themselves, not from the builder.
			builder.XI(SummarizeRowsBy.None.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Account.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.BalanceSheet.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Class.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Customer.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.CustomerType.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Day.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Employee.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.FourWeek.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.HalfMonth.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.IncomeStatement.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.ItemDetail.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.ItemType.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Month.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Payee.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.PaymentMethod.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.PayrollItemDetail.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Quarter.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.SalesRep.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.SalesTaxCode.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.ShipMethod.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Terms.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.TotalOnly.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.TwoWeek.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Vendor.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.VendorType.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Week.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Year.GetValue().ToUpper());
			string result = builder.ToString();
			return result;
		}

		public static SummarizeColumnsByFilter Parse(string text)
		{
			// A null or unknown text throws inside SummarizeRowsBy.Parse before any filter is
			// built.
			SummarizeColumnsByFilter result = new SummarizeColumnsByFilter(SummarizeRowsBy.Parse(text));
			return result;
		}
	}
}
